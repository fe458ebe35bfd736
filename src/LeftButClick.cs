/*
 * Clicking sends the event that changes the weapon to the left.
 */
using UnityEngine;

public class LeftButClick : MonoBehaviour 
{
	void OnClick()
	{
		GameEventManager.SendWpnChangeLeft();
	}
}
