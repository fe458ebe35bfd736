/*
 * Clicking this widget sends a request to switch the interface to the bestiary screen.
 */
using UnityEngine;

public class BestiaryNaviBut : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendSwitchUI(UINames.Bestiary);
	}
}
