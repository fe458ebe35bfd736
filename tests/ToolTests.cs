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
		Play.Do("add ChanceGenerator");
		Assert.Equal(10000, Play.Log.Count(l => l == "0"));
		Play.Do("add StateSetter");
		Play.Get<Animator>("StateSetter").SetBool("Action", true);
		Play.Do("wait 0.1");
		Assert.True(Play.Get<Animator>("World/Ghosts/Ghost01").GetBool("Action"));
		Play.Do("add PartCol", "add ResUnloader", "wait 0.5");
		Assert.Throws<System.ArgumentException>(() => Play.Do("add PaidVersionActivator"));
		Assert.Empty(Engine.Errors);
	}
}
