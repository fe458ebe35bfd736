/*
 * Adds each developer tool to a running game and checks its effect: saved counts set and cleared,
 * a log line for a disabled ghost, weighted random draws, animator state copied onto a ghost, and
 * no engine errors from the rest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests
{
	[Fact]
	public void TheDeveloperToolsSetCheckAndCopyWhatTheySay()
	{
		Play.Start("game");
		Play.Do("wait 0.5", "add PlayerPrefsDoxepa");
		Assert.Equal(999, PlayerPrefs.GetInt("GoldCount"));
		Assert.Equal(9999, PlayerPrefs.GetInt("PlasmaCount"));
		Play.Do("add PlayerPrefsCleaner");
		Assert.Equal(0, PlayerPrefs.GetInt("GoldCount"));
		Play.Do("add ObjectChecker");
		Assert.Contains("Error: Object Ghost01 is disabled", Play.Log);
		// Each line is the top of the band the draw fell in, about as often as the band's weight.
		Play.Log.Clear();
		Play.Do("add ChanceGenerator");
		foreach (var band in new[] { ("10", 1000), ("35", 2500), ("71", 3600), ("108", 2900) })
			Assert.InRange(Play.Log.Count(l => l == band.Item1), band.Item2 - 300, band.Item2 + 300);
		Play.Do("add StateSetter");
		Play.Get<Animator>("StateSetter").SetBool("Action", true);
		Play.Do("wait 0.1");
		Assert.True(Play.Get<Animator>("World/Ghosts/Ghost01").GetBool("Action"));
		Play.Do("add PartCol", "add ResUnloader", "wait 0.5");
		// Adding this tool throws, and the error list must still be empty over the whole run.
		Assert.Throws<System.ArgumentException>(() => Play.Do("add PaidVersionActivator"));
		Assert.Empty(Engine.Errors);
	}
}
