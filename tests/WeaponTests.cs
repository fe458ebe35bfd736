/*
 * Drives the Weapons screen and its upgrade popup against saved prefs, with PlayerPrefsDoxepa
 * supplying 999 gold and 9999 plasma. Each test reads results back from the money labels or
 * PlayerPrefs, covering buying, selecting, upgrading, firing, saving across a restart, and refused
 * upgrades.
 */
using UnityEngine;
using Xunit;

public class WeaponTests
{
	[Fact]
	public void BuyingSelectingAndUpgradingTheWitchPendant()
	{
		Play.Start("game");
		Play.Do("add PlayerPrefsDoxepa", "wait 0.5", "click UI/Game/Menu/Weapons", "click UI/Weapons/Right");
		Assert.Equal("Witch Pendant", Play.Text("UI/Weapons/Name"));
		Assert.False(Play.Shown("UI/Weapons/Upgrade"));
		Play.Do("click UI/Weapons/Buy1");
		// 999 less the price gives 954, so the pendant costs 45 gold.
		Assert.Equal("954", Play.Text("UI/Money/Gold/Count"));
		Assert.True(Play.Shown("UI/Weapons/Upgrade"));
		Assert.Equal("Select", Play.Text("UI/Weapons/Select/Label"));
		Play.Do("click UI/Weapons/Select");
		Assert.Equal("Selected", Play.Text("UI/Weapons/Select/Label"));
		Assert.Equal("8", Play.Text("UI/Weapons/Charges"));
		// Opening the popup turns off the gun-model camera; the upgrade takes 954 to 944 and
		// charges from 8 to 9.
		Play.Do("click UI/Weapons/Upgrade");
		Assert.True(Play.Shown("UI/UpgradePopup"));
		Assert.False(Play.Find("World/GunModelsCamera").activeSelf);
		Assert.Equal("10", Play.Text("UI/UpgradePopup/ForGold/Cost"));
		Play.Do("click UI/UpgradePopup/ForGold");
		Assert.Equal("944", Play.Text("UI/Money/Gold/Count"));
		Assert.Equal("9", Play.Text("UI/Weapons/Charges"));
		Assert.Equal("140", Play.Text("UI/Weapons/Cooldown"));
		Play.Do("click UI/UpgradePopup/Close", "click UI/Navigator/Back", "wait 0.5");
		Assert.False(Play.Shown("UI/UpgradePopup"));
		// The selected pendant shows instead of the blaster, and firing uses the second shoot
		// path.
		Assert.True(Play.Find("CamParent/Main Camera/Gun/WitchPendant").activeSelf);
		Assert.False(Play.Find("CamParent/Main Camera/Gun/HunterBlaster").activeSelf);
		Play.Do("press UI/Game/Fire", "wait 0.2");
		Assert.True(Play.Find("CamParent/Main Camera/ShootPath1").activeSelf);
		Assert.False(Play.Find("CamParent/Main Camera/ShootPath0").activeSelf);
	}

	[Fact]
	public void GoldAndPlasmaAreSavedShownAndChangedByCatchesAndSpends()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		Assert.Equal("0", Play.Text("UI/Money/Plasma/Count"));
		// Plasma starts at 0, so after one catch it equals the ghost's Clss.
		Ghost g = Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
		Assert.Equal("+" + g.Clss, Play.Text("UI/Game/AddLabel"));
		Assert.Equal(g.Clss.ToString(), Play.Text("UI/Money/Plasma/Count"));
		Play.Do("add PlayerPrefsDoxepa");
		Play.Restart("game");
		Play.Do("wait 0.5", "click UI/Game/Menu/Weapons", "click UI/Weapons/Right", "click UI/Weapons/Right", "click UI/Weapons/Buy2");
		// Two Rights reach the third weapon, priced 90 from 999; the next restart shows the count
		// is saved.
		Assert.Equal("909", Play.Text("UI/Money/Gold/Count"));
		Assert.Equal("9999", Play.Text("UI/Money/Plasma/Count"));
		Play.Restart("game");
		Play.Do("wait 0.5");
		Assert.Equal("909", Play.Text("UI/Money/Gold/Count"));
	}

	[Fact]
	public void AnUpgradeNeedsTheCostAnOwnedWeaponAndALevelToGo()
	{
		Play.Start("game");
		Play.Do("wait 0.5", "click UI/Game/Menu/Weapons", "click UI/Weapons/Upgrade", "click UI/UpgradePopup/ForGold");
		Assert.Equal("Not enough gold", Play.Text("UI/Weapons/NotEnough"));
		Assert.Equal(1f, Play.Get<UILabel>("UI/Weapons/NotEnough").color.a);
		Play.Do("click UI/UpgradePopup/ForPlasma");
		Assert.Equal("Not enough plasma", Play.Text("UI/Weapons/NotEnough"));
		Assert.Equal(0, PlayerPrefs.GetInt("Weapon0UpgradeLevel"));

		// With the popup open, the arrows beside it show a weapon not owned, then one at the last level.
		Play.Do("add PlayerPrefsDoxepa", "click UI/Weapons/Right", "click UI/Weapons/Select");
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentWeapon"));
		Play.Do("click UI/UpgradePopup/ForPlasma");
		Assert.Equal(0, PlayerPrefs.GetInt("Weapon1UpgradeLevel"));
		Assert.Equal(9999, PlayerPrefs.GetInt("PlasmaCount"));

		// At level 9 the Upgrade button hides and the plasma button changes nothing.
		PlayerPrefs.SetInt("Weapon0UpgradeLevel", 9);
		Play.Do("click UI/Weapons/Left");
		Assert.False(Play.Shown("UI/Weapons/Upgrade"));
		Play.Do("click UI/UpgradePopup/ForPlasma");
		Assert.Equal(9, PlayerPrefs.GetInt("Weapon0UpgradeLevel"));
		Assert.Equal(9999, PlayerPrefs.GetInt("PlasmaCount"));
	}
}
