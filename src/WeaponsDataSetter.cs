/*
 * Holds static upgrade tables, with rows for weapon ids 0 to 2 and columns for levels 0 to 9;
 * Weapon.ParamsUpdate also reads them. On each wpnDataUpdate, UpdateData fills the labels with the
 * current cooldown and charges, their change from level 0, the next upgrade's costs and a progress
 * bar. SetPopup then writes the next-level changes for the popup. Buy and upgrade buttons are
 * shown or hidden by scale, based on the WeaponN ownership flag and whether the level is the top
 * one. A coroutine resizes the gold cost label after a fixed step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponsDataSetter : MonoBehaviour {

	/// <summary>
	/// ParamsUpdate treats these values as the seconds needed for a full refill.
	/// </summary>
	public static int[,] cooldownLevels = {
		{180, 160, 143, 129, 117, 107, 99, 92, 86, 81},
		{160, 140, 124, 111, 99, 88, 79, 73, 68, 64},
		{150, 130, 114, 102, 92, 84, 77, 71, 66, 62}
	};
	public static int[,] chargesLevels  = {
		{5, 6, 7, 8, 9, 10, 11, 12, 13, 14},
		{8, 9, 10, 11, 12, 13, 14, 15, 16, 17},
		{15, 16, 17, 18, 19, 20, 21, 22, 23, 24}
	};
	/// <summary>
	/// The cost to leave each level; the final 0 marks the top level and is shown as "-".
	/// </summary>
	public static int[,] costPlasmaLevels  = {
		{70, 105, 158, 236, 354, 532, 797, 1196, 1794, 0},
		{300, 450, 675, 1013, 1519, 2278, 3417, 5126, 7689, 0},
		{850, 1275, 1913, 2869, 4303, 6455, 9682, 14523, 21785, 0}
	};
	public static int[,] costGoldLevels = {
		{6, 7, 8, 10, 12, 15, 18, 22, 26, 0},
		{10, 12, 15, 17, 21, 25, 30, 36, 43, 0},
		{18, 22, 26, 31, 37, 45, 54, 64, 77, 0}
	};

	public UILabel cdTime;
	public UILabel cdUpg;
	public UILabel chCnt;
	public UILabel chUpg;

	public UILabel popupChUpgrade;
	public UILabel popupCdUpgrade;
	public UILabel popupCostPlasma;
	public UILabel popupCostGold;

	public UILabel upgCostPlasma;
	public UILabel upgCostGold;

	public UISprite progress;

	public Transform upgradeButton;
	public Transform buyWeaponButton1;
	public Transform buyWeaponButton2;

	void OnEnable () {
		// Weapon 0 is flagged as owned every time this component is enabled.
		PlayerPrefs.SetInt("Weapon0", 1);
		GameEventManager.wpnDataUpdate += UpdateData;
	}
	void OnDisable () {
		GameEventManager.wpnDataUpdate -= UpdateData;
	}

	private IEnumerator IEKostyl () {
		// The label is resized after a fixed-step wait to half the font size per character, e.g. 3
		// digits at size 40 give a width of 60.
		yield return new WaitForFixedUpdate();
		int digCount = upgCostGold.text.Length;
		upgCostGold.width = digCount * upgCostGold.fontSize / 2;
	}

	private void UpdateData (int weaponId) {

		int upgradeLevel = PlayerPrefs.GetInt("Weapon" + weaponId.ToString() + "UpgradeLevel", 0);
		cdTime.text = cooldownLevels[weaponId, upgradeLevel].ToString();
		// Cooldown falls with level, so e.g. weapon 0 at level 2 gives 143 - 180 = -37, shown as
		// "[-37]".
		int differ = cooldownLevels[weaponId, upgradeLevel] - cooldownLevels[weaponId, 0];
		cdUpg.text = differ == 0 ? string.Empty : "[" + differ.ToString() + "]";
		chCnt.text = chargesLevels[weaponId, upgradeLevel].ToString();
		differ = chargesLevels[weaponId, upgradeLevel] - chargesLevels[weaponId, 0];
		// Charges rise with level, e.g. weapon 2 at level 3 shows "[+3]".
		chUpg.text = differ == 0 ? string.Empty : "[+" + differ.ToString() + "]";
		int cost = costGoldLevels[weaponId, upgradeLevel];
		upgCostGold.text = cost == 0 ? "-" : cost.ToString();
		cost = costPlasmaLevels[weaponId, upgradeLevel];
		upgCostPlasma.text =  cost == 0 ? "-" : cost.ToString();


		// Fraction of the top level reached, e.g. level 3 gives 3 / 9 ≈ 0.33.
		progress.fillAmount = (float)upgradeLevel / (cooldownLevels.GetLength(1) - 1);
		// This must follow the cost labels, because SetPopup copies their text.
		SetPopup(weaponId);
		SaveCurShowId(weaponId);
		bool weaponUpgradable = (PlayerPrefs.GetInt("Weapon" + weaponId.ToString()) == 1 && 
			upgradeLevel < cooldownLevels.GetLength(1) - 1);
		// This default visibility covers weapon 0; weapons 1 and 2 may override it below.
		if (upgradeLevel < cooldownLevels.GetLength(1) - 1) {
			upgradeButton.localScale = Vector3.one;
		} else {
			upgradeButton.localScale = Vector3.zero;			
		}

		// Weapons 1 and 2 must be bought first, so while they are unowned the buy button replaces
		// the upgrade button.
		switch (weaponId) {
			case 1:
				if (PlayerPrefs.GetInt("Weapon" + weaponId.ToString()) == 0) {
					buyWeaponButton1.localScale = Vector3.one;
					upgradeButton.localScale = Vector3.zero;
				} else {
					buyWeaponButton1.localScale = Vector3.zero;
					if (upgradeLevel < cooldownLevels.GetLength(1) - 1) {
						upgradeButton.localScale = Vector3.one;
					} else {
						upgradeButton.localScale = Vector3.zero;			
					}
				}
				buyWeaponButton2.localScale = Vector3.zero;
			break;
			case 2:
				if (PlayerPrefs.GetInt("Weapon" + weaponId.ToString()) == 0) {
					buyWeaponButton2.localScale = Vector3.one;
					upgradeButton.localScale = Vector3.zero;
				} else {
					buyWeaponButton2.localScale = Vector3.zero;
					if (upgradeLevel < cooldownLevels.GetLength(1) - 1) {
						upgradeButton.localScale = Vector3.one;
					} else {
						upgradeButton.localScale = Vector3.zero;			
					}
				}
				buyWeaponButton1.localScale = Vector3.zero;
			break;
			default:
				buyWeaponButton1.localScale = Vector3.zero;
				buyWeaponButton2.localScale = Vector3.zero;
			break;
		}
		StartCoroutine(IEKostyl());
	}

	void SaveCurShowId (int curShowId) {
		PlayerPrefs.SetInt("CurShowWeapon", curShowId);
	}

	void SetPopup (int weaponId) {

		int upgradeLevel = PlayerPrefs.GetInt("Weapon" + weaponId.ToString() + "UpgradeLevel", 0);
		// At the top level, nextLevel equals the current level, so both differences are 0 and the
		// popup labels are empty.
		int nextLevel = Mathf.Min(upgradeLevel + 1, cooldownLevels.GetLength(1) - 1);
		// This rewrites cdTime and chCnt with the same values UpdateData has just set.
		cdTime.text = cooldownLevels[weaponId, upgradeLevel].ToString();
		int differ = cooldownLevels[weaponId, nextLevel] - cooldownLevels[weaponId, upgradeLevel];
		popupCdUpgrade.text = differ == 0 ? string.Empty : "[" + differ.ToString() + "]";
		chCnt.text = chargesLevels[weaponId, upgradeLevel].ToString();
		differ = chargesLevels[weaponId, nextLevel] - chargesLevels[weaponId, upgradeLevel];
		popupChUpgrade.text = differ == 0 ? string.Empty : "[+" + differ.ToString() + "]";
		popupCostPlasma.text = upgCostPlasma.text;
		popupCostGold.text = upgCostGold.text;
	}

}
