/*
 * Opens the weapons screen and pushes data for the equipped weapon.
 */
using UnityEngine;

public class WeaponNaviBut : MonoBehaviour {

	void OnClick () {
		GameEventManager.SendSwitchUI(UINames.Weapons);
		GameEventManager.SendWeaponDataUpdate(PlayerPrefs.GetInt("CurrentWeapon", 0));
	}
}
