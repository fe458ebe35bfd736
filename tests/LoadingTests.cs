/*
 * Checks the loader and bundles scenes. The tests cover which scene they open, the loading labels,
 * the interstitial ad and its removal, and the bundle screen's progress, speed and time with a
 * local package.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void TheFirstLaunchGoesStraightOnAndALaterOneLoadsWithDotsAndAnAd()
	{
		Play.Start("loader");
		Play.Do("wait 0.1");
		Assert.Equal("game", Engine.LoadedScene);
		// Restart saves PlayerPrefs and keeps the data folder, so this counts as a later launch
		// that shows the loading screen.
		Play.Restart("loader");
		Play.Do("wait 1.5");
		Assert.StartsWith("Loading", Play.Text("UI/Loading/LoadingLabel"));
		Assert.NotEqual("100%", Play.Text("UI/Loading/ProgressLabel"));
		Play.Do("wait 12");
		Assert.Equal("game", Engine.LoadedScene);
		// Play.Log collects every Debug line of the run, so the ad shows up as a logged entry.
		Assert.Contains("[Ad] interstitial", Play.Log);
	}

	[Fact]
	public void ATappedPurchaseOnTheLoadingScreenStopsTheAd()
	{
		Play.Start("loader");
		Play.Do("wait 0.1");
		Play.Restart("loader");
		// Clicking RemoveAds during loading must keep the interstitial out of the log while the
		// game still opens.
		Play.Do("wait 1", "click UI/Loading/RemoveAds", "wait 12");
		Assert.Equal("game", Engine.LoadedScene);
		Assert.DoesNotContain("[Ad] interstitial", Play.Log);
	}

	[Fact]
	public void TheBundlesScreenShowsProgressSpeedAndTimeThenOpensTheGameAndCachesThePackage()
	{
		Play.Start("bundles");
		string assets = Path.Combine(Application.persistentDataPath, "StreamingAssets");
		Directory.CreateDirectory(Path.Combine(assets, "AssetBundles", "Linux"));
		foreach (string f in new[] { "size.txt", "package" })
			File.Copy(Path.Combine(Application.streamingAssetsPath, "AssetBundles", "Linux", f), Path.Combine(assets, "AssetBundles", "Linux", f));
		// The bundle files are copied under persistentDataPath and streamingAssetsPath is pointed
		// at the copy, so the package can be deleted later without touching the originals.
		Application.streamingAssetsPath = assets;
		Play.Restart("bundles");
		// One engine step is enough here for the screen to read 100%, a speed ending in B/s and a
		// time of 00:00.
		Engine.Step();
		Assert.Contains("Size AssetBundles: 25MB", Play.Log);
		Assert.Equal("100%", Play.Text("UI/Loading/ProgressLabel"));
		Assert.EndsWith("B/s", Play.Text("UI/Loading/SpeedLabel"));
		Assert.Equal("00:00", Play.Text("UI/Loading/TimeLabel"));
		Play.Do("wait 0.1");
		Assert.Equal("game", Engine.LoadedScene);
		// With the package deleted, the bundles scene must still open the game.
		File.Delete(Path.Combine(assets, "AssetBundles", "Linux", "package"));
		Play.Restart("bundles");
		Play.Do("wait 0.1");
		Assert.Equal("game", Engine.LoadedScene);
	}
}
