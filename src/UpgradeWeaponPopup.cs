using UnityEngine;

/// <summary>
/// The popup that upgrades the shown weapon.
/// </summary>
public class UpgradeWeaponPopup : ScaleAlert 
{
	void OnEnable()
	{
		GameEventManager.showUpgradeWeapon += Show;
		GameEventManager.closeUpgradeWeapon += Close;
	}

	void OnDisable()
	{
		GameEventManager.showUpgradeWeapon -= Show;
		GameEventManager.closeUpgradeWeapon -= Close;
	}
}
