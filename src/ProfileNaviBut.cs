/*
 * Clicking this widget sends a request to switch the interface to the profile screen.
 */
using UnityEngine;

public class ProfileNaviBut : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendSwitchUI(UINames.Profile);
	}
}
