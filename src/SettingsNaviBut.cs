/*
 * Clicking this widget sends a request to switch the interface to the settings screen.
 */
using UnityEngine;

public class SettingsNaviBut : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendSwitchUI(UINames.Settings);
	}
}
