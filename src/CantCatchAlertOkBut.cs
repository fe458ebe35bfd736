/*
 * Hides the parent alert by scaling it to zero and reports that no alert is shown.
 */
using UnityEngine;

public class CantCatchAlertOkBut : MonoBehaviour 
{
	void OnClick()
	{
		transform.parent.localScale = Vector3.zero;
		GameEventManager.SendNoAlert();
	}
}
