/*
 * Sends press and release as shoot events, so firing lasts while the button is held.
 */
using UnityEngine;

public class WeaponBut : MonoBehaviour {

	void OnPress (bool isPressed) {
		GameEventManager.SendShoot(isPressed);
	}
}
