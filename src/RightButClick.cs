/*
 * Clicking sends the event that changes the weapon to the right.
 */
using UnityEngine;

public class RightButClick : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendWpnChangeRight();
	}
}
