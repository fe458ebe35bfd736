/*
 * Hides the parent alert, switches to the weapons screen and reports that no alert is shown.
 */
using UnityEngine;

public class CantCatchAlertToShopBut : MonoBehaviour 
{
	void OnClick()
	{
		transform.parent.localScale = Vector3.zero;
		GameEventManager.SendSwitchUI(UINames.Weapons);
		GameEventManager.SendNoAlert();
	}
}
