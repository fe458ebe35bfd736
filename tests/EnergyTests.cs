/*
 * Checks weapon energy. Holding fire drains the Energy label from 100, and an empty gun raises
 * LowPowerAlert, whose recharge buttons depend on the gold and plasma held. The drain per second
 * must not depend on the frame time.
 */
using UnityEngine;
using Xunit;

public class EnergyTests
{
	[Fact]
	public void FiringDrainsTheEnergyUntilTheLowPowerAlertAndARechargeRefillsIt()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		Assert.Equal("100", Play.Text("UI/Game/Energy"));
		Play.Do("press UI/Game/Fire", "wait 2");
		int left = int.Parse(Play.Text("UI/Game/Energy"));
		// After 2 s of fire, 50 to 70 must remain, and the energy line must show its medium
		// sprite.
		Assert.InRange(left, 50, 70);
		Assert.Equal("energy_progress_medium@3x", Play.Get<UISprite>("UI/Game/EnergyLine").spriteName);
		Play.Do("wait 4");
		Assert.True(Play.Shown("UI/LowPowerAlert"));
		Assert.Equal("0", Play.Text("UI/Game/Energy"));
		Play.Do("release UI/Game/Fire", "click UI/LowPowerAlert/RechargeForGold");
		Assert.Equal("Not enough gold", Play.Text("UI/LowPowerAlert/NotEnough"));
		Play.Do("click UI/LowPowerAlert/RechargeForPlasma");
		Assert.Equal("Not enough plasma", Play.Text("UI/LowPowerAlert/NotEnough"));
		Play.Do("wait 5");
		// While waiting, Charges0 must reach a value between 0.05 and 0.5 after five more seconds.
		Assert.InRange(PlayerPrefs.GetFloat("Charges0"), 0.05f, 0.5f);

		// After "add PlayerPrefsDoxepa" the gold recharge goes through. The button shrinks to zero
		// scale within about 0.3 s and gold reads 994. Once the alert closes, the button is back
		// at full scale and energy reads 100.
		Play.Do("add PlayerPrefsDoxepa", "click UI/LowPowerAlert/RechargeForGold", "wait 0.1");
		float scale = Play.Find("UI/LowPowerAlert/RechargeForGold").transform.localScale.x;
		Assert.InRange(scale, 0.01f, 0.99f);
		Play.Do("wait 0.2");
		Assert.Equal(Vector3.zero, Play.Find("UI/LowPowerAlert/RechargeForGold").transform.localScale);
		Assert.Equal("994", Play.Text("UI/Money/Gold/Count"));
		Play.Do("wait 1");
		Assert.False(Play.Shown("UI/LowPowerAlert"));
		Assert.Equal(Vector3.one, Play.Find("UI/LowPowerAlert/RechargeForGold").transform.localScale);
		Assert.Equal("100", Play.Text("UI/Game/Energy"));
	}

	[Fact]
	public void AtSixtyFramesASecondFiringDrainsAsFastAsAtTheFixedStep()
	{
		// At 1/60 s frames, 2 s of firing must leave about 60, matching the 0.02 s step.
		Engine.FrameTime = 1f / 60f;
		try
		{
			Play.Start("game");
			Play.Do("wait 0.5", "press UI/Game/Fire", "wait 2");
			Assert.InRange(int.Parse(Play.Text("UI/Game/Energy")), 58, 62);
		}
		finally
		{
			// The default step is restored in finally, so later tests run at 0.02 s even if an
			// assertion here fails.
			Engine.FrameTime = 0.02f;
		}
	}
}
