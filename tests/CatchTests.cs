/*
 * Covers catching through the Play helper. Each test opens the game scene fresh and waits for a
 * matching ghost in GhostGenerator._ghosts. It then turns the view onto that ghost and sends host
 * commands such as press, wait and click. Results are read back from UI objects by their scene
 * paths, so the tests depend on those names. Play.Shown counts any object whose local scale is not
 * zero as shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CatchTests
{
	[Fact]
	public void HoldingFireOnACatchableGhostFillsTheBarAndCatchesIt()
	{
		Play.Start("game");
		// Picks an active level 1 ghost and leaves Ghost19_Lynx out of the choice.
		Ghost g = Play.AimAtNext(x => x.Level == 1 && !(x is Ghost19_Lynx));
		Play.Do("press UI/Game/Fire", "wait 0.6");
		Assert.Equal(Color.green, Play.Get<UISprite>("UI/Game/Frame/Sight").color);
		// After 0.6 s of holding fire the bar must be part filled, neither near empty nor full, so
		// the catch is still in progress here.
		Assert.InRange(Play.Get<UISprite>("UI/Game/CatchBar").fillAmount, 0.2f, 0.95f);
		// Play.Fire aims again every 0.1 s and stops early once the ghost is inactive, so 2 s is
		// only an upper bound on the hold.
		Play.Fire(g, 2f);
		Assert.False(g.Active);
		Assert.Contains(Scenes.Roots(), t => t.name == "Flash0(Clone)");
		Assert.Equal("1", Play.Text("UI/Game/GhostCount"));
		Play.Do("wait 1");
		// With fire released, the bar has to drain below 0.05 within one second.
		Assert.True(Play.Get<UISprite>("UI/Game/CatchBar").fillAmount < 0.05f);
	}

	[Fact]
	public void AGhostAboveTheWeaponShowsTheCantCatchAlertUntilToldNotTo()
	{
		Play.Start("game");
		Ghost g = Play.AimAtNext(x => x.Level > 1);
		Assert.False(g.isCatchable);
		Play.Do("press UI/Game/Fire", "wait 0.2", "release UI/Game/Fire");
		Assert.True(Play.Shown("UI/CantCatchAlert"));
		// DontShow is clicked before ToShop so the flag is stored first. ToShop then brings the
		// Weapons screen in, which is checked by its panel alpha.
		Play.Do("click UI/CantCatchAlert/DontShow", "click UI/CantCatchAlert/ToShop", "wait 1");
		Assert.False(Play.Shown("UI/CantCatchAlert"));
		Assert.True(Play.Alpha("UI/Weapons") > 0.99f);
		Assert.Equal(1, PlayerPrefs.GetInt("DontShowGhostAlert"));
		Play.Do("click UI/Navigator/Back", "wait 0.5");
		Play.Aim(g);
		// With DontShowGhostAlert at 1, the same shot at the same uncatchable ghost must no longer
		// raise the alert.
		Play.Do("press UI/Game/Fire", "wait 0.2", "release UI/Game/Fire");
		Assert.False(Play.Shown("UI/CantCatchAlert"));
	}

	[Fact]
	public void TheMiniRadarBlinksTheNearestGhostAndHoldingItShowsThemAllWithTheLights()
	{
		Play.Start("game");
		Ghost g = Play.AimAtNext(x => true);
		Transform dot = Play.Find("UI/Game/Radar/Dot").transform;
		bool seen = false, hidden = false;
		// Four samples 0.5 s apart must see the dot at full scale at least once and at zero scale
		// at least once. A dot that stays at one scale fails.
		for (int i = 0; i < 4; i++)
		{
			Play.Do("wait 0.5");
			seen |= dot.localScale == Vector3.one;
			hidden |= dot.localScale == Vector3.zero;
		}
		Assert.True(seen && hidden);
		Play.Do("press UI/Game/Radar", "wait 0.6");
		Assert.True(Play.Shown("UI/Game/BigRadar"));
		Assert.Equal(1f, Play.Alpha("UI/Lights"));
		// The big radar must show one full-scale sprite per active ghost plus one more sprite,
		// hence the minus one.
		Assert.Equal(GhostGenerator._ghosts.Count(x => x.Active),
			Play.Find("UI/Game/BigRadar").GetComponentsInChildren<UISprite>().Count(s => s.transform.localScale == Vector3.one) - 1);
		Play.Do("release UI/Game/Radar");
		Assert.False(Play.Shown("UI/Game/BigRadar"));
		Assert.Equal(0f, Play.Alpha("UI/Lights"));
	}

	[Fact]
	public void TheFrameClosesOnTheGhostInSightAndTurnsGreen()
	{
		Play.Start("game");
		Ghost g = Play.AimAtNext(x => true);
		Play.Do("wait 0.5");
		Transform lt = Play.Find("UI/Game/Frame/LT").transform, rb = Play.Find("UI/Game/Frame/RB").transform;
		Assert.Equal(Color.green, lt.GetComponent<UISprite>().color);
		Assert.True(lt.localPosition.x < 0f && rb.localPosition.x > 0f);
		// Turning to yaw 180 and pitch 80 takes the sight off the ghost. The LT corner must then
		// be white again and back within 1 unit of (-50, 50).
		Play.Do("turn 180 80", "wait 0.5");
		Assert.Equal(Color.white, lt.GetComponent<UISprite>().color);
		Assert.True(Vector3.Distance(new Vector3(-50f, 50f, 0f), lt.localPosition) < 1f);
	}
}
