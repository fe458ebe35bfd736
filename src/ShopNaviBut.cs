/*
 * Clicking this widget sends a request to switch the interface to the shop screen.
 */
using UnityEngine;

public class ShopNaviBut : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendSwitchUI(UINames.Shop);
	}
}
