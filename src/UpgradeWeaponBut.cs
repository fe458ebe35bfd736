using UnityEngine;

public class UpgradeWeaponBut : MonoBehaviour 
{
	void OnClick()
	{
		// The popup covers the gun model, so its camera goes off while the popup is open.
		GameEventManager.SendShowUpgradeWeapon();
		GameEventManager.SendDisableGunModelsCamera();
	}
}
