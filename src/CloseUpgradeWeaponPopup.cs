/*
 * On click, sends the close-upgrade-weapon event and then the event that turns the gun models
 * camera back on.
 */
using UnityEngine;

public class CloseUpgradeWeaponPopup : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	private void OnClick()
	{
		GameEventManager.SendCloseUpgradeWeapon();
		GameEventManager.SendEnableGunModelsCamera();
	}
	#endregion
}
