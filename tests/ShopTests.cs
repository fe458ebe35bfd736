/*
 * Checks the shop against UnityPurchasing, where a purchase fails unless ApprovePurchase has been
 * called for that product name. LocalServer lets one test run the shop offline and then online. It
 * also checks the paid edition and how often ads show.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
	[Fact]
	public void TheStoreAnswersUnpaidUnlessThePlayerPaysAndRestoresNothing()
	{
		using (LocalServer server = new LocalServer())
		{
			Play.Start("game", "--ping", server.Address);
			Play.Do("wait 0.5", "click UI/Game/Menu/Shop", "click UI/Shop/Scroll/Product0");
			// With no answer from the ping target, tapping a product shows NoInternetAlert instead
			// of buying.
			Assert.True(Play.Shown("UI/NoInternetAlert"));
			Play.Do("click UI/NoInternetAlert/Ok");
			Assert.False(Play.Shown("UI/NoInternetAlert"));
			server.Start();
			Play.Do("wait 2.5");
			// Once online, Product2's price label must read "-".
			Assert.Equal("-", Play.Text("UI/Shop/Scroll/Product2/Price"));
			Play.Do("click UI/Shop/Scroll/Product0");
			// WaitAlert shows for about a second. The unapproved purchase then fails, logs
			// "Purchase failed: 25 Gold Coins" and leaves gold at 0.
			Assert.True(Play.Shown("UI/WaitAlert"));
			Play.Do("wait 1.1");
			Assert.False(Play.Shown("UI/WaitAlert"));
			Assert.Contains("Purchase failed: 25 Gold Coins", Play.Log);
			Assert.Equal("0", Play.Text("UI/Money/Gold/Count"));

			// Approving adds the 25 gold at once. Restore then sets RestorePurchases to 1 but
			// grants nothing more.
			UnityPurchasing.ApprovePurchase("25 Gold Coins");
			Assert.Equal("25", Play.Text("UI/Money/Gold/Count"));
			Play.Do("click UI/Shop/Scroll/Restore");
			Assert.True(Play.Shown("UI/WaitAlert"));
			Play.Do("wait 1.1");
			Assert.False(Play.Shown("UI/WaitAlert"));
			Assert.Equal(1, PlayerPrefs.GetInt("RestorePurchases"));
			Assert.Equal("25", Play.Text("UI/Money/Gold/Count"));

			// Approving Remove Ads removes the NoAds button, hides Product3, moves Navigator to
			// the origin and disables the banner.
			UnityPurchasing.ApprovePurchase("Remove Ads");
			Play.Do("wait 1.1");
			Assert.Null(Play.Find("UI/Game/NoAds"));
			Assert.False(Play.Find("UI/Shop/Scroll/Product3").activeSelf);
			Assert.Equal(Vector3.zero, Play.Find("UI/Navigator").transform.localPosition);
			Assert.True(AMEvents.Ad.Banner.Disabled);
		}
	}

	[Fact]
	public void ThePaidEditionDropsTheAdButtonsRearrangesTheMenuAndPaysGoldForCatches()
	{
		// --paid sets NoAds to 1, hides the Shop button, moves Profile to (-300, 209) and changes
		// the sprite of CantCatchAlert's Ok button.
		Play.Start("game", "--paid");
		Play.Do("wait 0.5");
		Assert.Null(Play.Find("UI/Game/NoAds"));
		Assert.False(Play.Find("UI/Game/Menu/Shop").activeSelf);
		Assert.Equal(new Vector3(-300f, 209f, 0f), Play.Find("UI/Game/Menu/Profile").transform.localPosition);
		Assert.Equal("bank_vip_button@3x", Play.Get<UISprite>("UI/CantCatchAlert/Ok").spriteName);
		Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
		// Each of the four catches must add one gold, and no interstitial may be logged.
		for (int i = 0; i < 4; i++)
		{
			Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
			Play.Do("wait 2");
		}
		Assert.Equal("4", Play.Text("UI/Money/Gold/Count"));
		Assert.DoesNotContain("[Ad] interstitial", Play.Log);
	}

	[Fact]
	public void AboutOneCatchInThreeShowsAnAdAndTheCrossTriesToBuyRemoveAds()
	{
		using (LocalServer server = new LocalServer())
		{
			server.Start();
			Play.Start("game", "--ping", server.Address);
			Play.Do("add PlayerPrefsDoxepa");
			// Six catches must show between 1 and 5 interstitials, so not every catch shows an ad
			// and not none does.
			for (int i = 0; i < 6; i++)
			{
				// Fired empty at the floor, the gun is recharged for gold before each hunt.
				Play.Do("turn 0 -80", "press UI/Game/Fire", "wait 6", "release UI/Game/Fire", "click UI/LowPowerAlert/RechargeForGold", "wait 1.5");
				Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
				if (Play.Shown("UI/LevelUpAlert"))
					Play.Do("click UI/LevelUpAlert/Ok");
			}
			int ads = Play.Log.Count(l => l == "[Ad] interstitial");
			Assert.InRange(ads, 1, 5);
			// "cross" shows WaitAlert. A mandatory interstitial must then be logged, and NoAds
			// must stay 0.
			Play.Do("cross");
			Assert.True(Play.Shown("UI/WaitAlert"));
			Play.Do("wait 1.1");
			Assert.Contains("[Ad] mandatory interstitial", Play.Log);
			Assert.Equal(0, PlayerPrefs.GetInt("NoAds"));
		}
	}
}
