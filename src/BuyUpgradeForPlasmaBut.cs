/*
 * Turns a click on its object into the buy-upgrade-for-plasma game event.
 */
using UnityEngine;

public class BuyUpgradeForPlasmaBut : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	private void OnClick()
	{
		GameEventManager.SendBuyUpgradeForPlasma();
	}
	#endregion
}
