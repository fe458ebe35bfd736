using UnityEngine;

/// <summary>
/// Upgrades the weapon shown on the Weapons screen for gold or plasma, by the cost tables of
/// WeaponsDataSetter.
/// </summary>
public class WeaponUpgrader : MonoBehaviour 
{
	void OnEnable()
	{
		GameEventManager.buyUpgradeForGold += BuyForGold;
		GameEventManager.buyUpgradeForPlasma += BuyForPlasma;
	}

	void OnDisable()
	{
		GameEventManager.buyUpgradeForGold -= BuyForGold;
		GameEventManager.buyUpgradeForPlasma -= BuyForPlasma;
	}

	void BuyForGold()
	{
		Buy(true);
	}

	void BuyForPlasma()
	{
		Buy(false);
	}

	/// <summary>
	/// Only an owned weapon below the last level is upgraded; a count below the cost shows the
	/// not-enough message instead.
	/// </summary>
	void Buy(bool forGold)
	{
		int id = PlayerPrefs.GetInt("CurShowWeapon", 0);
		string levelKey = "Weapon" + id.ToString() + "UpgradeLevel";
		int level = PlayerPrefs.GetInt(levelKey, 0);
		if (PlayerPrefs.GetInt("Weapon" + id.ToString()) != 1 || level >= WeaponsDataSetter.cooldownLevels.GetLength(1) - 1)
			return;
		int cost = forGold ? WeaponsDataSetter.costGoldLevels[id, level] : WeaponsDataSetter.costPlasmaLevels[id, level];
		if (PlayerPrefs.GetInt(forGold ? "GoldCount" : "PlasmaCount") < cost)
		{
			if (forGold)
				GameEventManager.SendNotEnoughGold();
			else
				GameEventManager.SendNotEnoughPlasma();
			return;
		}
		if (forGold)
			GameEventManager.SendUpdateGold(-cost);
		else
			GameEventManager.SendUpdatePlasma(-cost);
		PlayerPrefs.SetInt(levelKey, level + 1);
		GameEventManager.SendWeaponDataUpdate(id);
	}
}
