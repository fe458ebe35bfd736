/*
 * Checks visual effects: the weapons' beams drawn with line renderers, the particle flash of a
 * pyramid catch, idle animations of buttons and lights, the gun-model camera's viewport and the
 * loading screen's ghost. It also computes LTBezier points and length directly. Weapons are
 * switched while the scene runs by writing PlayerPrefs keys such as CurrentWeapon.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void TheBeamsAreDrawnWhileFiringEachWeapon()
	{
		Play.Start("game");
		Play.Do("wait 0.5", "press UI/Game/Fire", "wait 0.2");
		// Weapon 0 draws one beam line with more than three points. While fire is held the button
		// scales to 0.95, and it returns to 1 on release.
		Assert.True(Play.Get<LineRenderer>("CamParent/Main Camera/ShootPath0/Beam").points.Count > 3);
		Assert.Equal(0.95f, Play.Find("UI/Game/Fire").transform.localScale.x, 3);
		Play.Do("release UI/Game/Fire");
		Assert.Equal(1f, Play.Find("UI/Game/Fire").transform.localScale.x);
		PlayerPrefs.SetInt("CurrentWeapon", 1);
		Play.Do("press UI/Game/Fire", "wait 0.2", "release UI/Game/Fire");
		// Weapon 1 draws several lines. Line0 is a straight two-point segment, while Line4 bends
		// with more than three points.
		Assert.Equal(2, Play.Get<LineRenderer>("CamParent/Main Camera/ShootPath1/Beam/Line0").points.Count);
		Assert.True(Play.Get<LineRenderer>("CamParent/Main Camera/ShootPath1/Beam/Line4").points.Count > 3);
	}

	[Fact]
	public void ThePyramidsCatchImplodesTheGhostIntoItsTarget()
	{
		Play.Start("game");
		PlayerPrefs.SetInt("Weapon2", 1);
		// Weapon2 is set to 1 together with CurrentWeapon 2 so that the third weapon is the one
		// used.
		PlayerPrefs.SetInt("CurrentWeapon", 2);
		Play.Do("wait 0.5");
		Ghost g = Play.Catch(x => !(x is Ghost19_Lynx));
		GameObject flash = Scenes.Roots().First(t => t.name == "Flash2(Clone)").gameObject;
		ParticleSystem particles = flash.GetComponent<ParticleSystem>();
		// The flash emits from a skinned mesh exactly when the caught ghost's
		// SkinnedMeshRendererReturner reports skinned.
		Assert.Equal(ParticleSystemShapeType.SkinnedMeshRenderer == particles.shape.shapeType, g.Tr.GetComponent<SkinnedMeshRendererReturner>().skinned);
		Assert.True(particles.particleCount > 0);
		Assert.Equal(Play.Find("CamParent/Main Camera/Gun/OsirisPyramid/TargetPoint").transform, flash.GetComponent<ParticleImploder>().targetPoint);
		Play.Do("wait 2.5");
		// Two snapshots one 0.02 s frame apart test the implosion step. For example, a particle 1
		// unit from the target must end 0.9 units from it.
		ParticleSystem.Particle[] before = new ParticleSystem.Particle[particles.particleCount], after = new ParticleSystem.Particle[before.Length];
		particles.GetParticles(before);
		Play.Do("wait 0.02");
		particles.GetParticles(after);
		Vector3 target = flash.GetComponent<ParticleImploder>().targetPoint.position;
		// Each particle moves a tenth of its way to the target in a 0.02 s frame.
		for (int j = 0; j < before.Length; j++)
			Assert.True(Vector3.Distance(after[j].position, Vector3.Lerp(before[j].position, target, 0.1f)) < 1e-4f);
		Play.Do("wait 10");
		// Unity's overloaded == reports the destroyed flash as null. No engine errors may have
		// been recorded along the way.
		Assert.True(flash == null);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheButtonsWiggleAndTurnAndTheLightsJitterAndFollow()
	{
		Play.Start("game");
		Transform noAds = Play.Find("UI/Game/NoAds").transform;
		bool wiggled = false;
		// Waits at most 320 × 0.05 = 16 s for the NoAds button to rotate away from 0 at least
		// once.
		for (int i = 0; i < 320 && !wiggled; i++)
		{
			Play.Do("wait 0.05");
			wiggled = noAds.localEulerAngles.z != 0f;
		}
		Assert.True(wiggled);
		Transform model = Play.Find("UI/Profile/Info/Arrow").transform;
		Play.Do("click UI/Game/Menu/Profile", "click UI/Profile/Info", "wait 0.1");
		// 0.1 s after opening Info the arrow is still turning, between 271 and 359 degrees. By 0.4
		// s it rests at 270.
		Assert.InRange(model.localEulerAngles.z, 271f, 359f);
		Play.Do("wait 0.3");
		Assert.Equal(270f, model.localEulerAngles.z, 1);
		Transform glow = Play.Find("World/Effects/CatchLight/Glow").transform;
		Vector3 at = glow.localPosition;
		Play.Do("wait 1");
		Assert.NotEqual(at, glow.localPosition);
		// The glow must jitter: it moves within a second, yet its x stays within 0.1 of zero.
		Assert.InRange(glow.localPosition.x, -0.1f, 0.1f);
		Assert.True(Play.Find("World/Effects/Lantern").transform.position.y < 1.5f);
	}

	[Fact]
	public void TheGunCameraShowsInTheWeaponsScreensViewport()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		Assert.False(Play.Find("World/GunModelsCamera").activeSelf);
		Play.Do("click UI/Game/Menu/Weapons", "wait 0.1");
		Rect r = Play.Get<Camera>("World/GunModelsCamera").rect;
		// The viewport matches an area on a 1920×1080 layout: x = 560/1920 ≈ 0.292, y = 440/1080 ≈
		// 0.407 and width = 800/1920 ≈ 0.417, each checked to three decimals.
		Assert.Equal(560f / 1920f, r.x, 3);
		Assert.Equal(440f / 1080f, r.y, 3);
		Assert.Equal(800f / 1920f, r.width, 3);
		// Only the current weapon's model, HunterBlaster, is active under the camera.
		Assert.True(Play.Find("World/GunModelsCamera/HunterBlaster").activeSelf);
		Assert.False(Play.Find("World/GunModelsCamera/WitchPendant").activeSelf);
	}

	[Fact]
	public void TheFloatingGhostOfTheLoadingScreenMoves()
	{
		Play.Start("loader");
		Play.Do("wait 0.1");
		// The first launch of the loader goes straight to the game, so a restart is needed to see
		// the loading screen and its ghost.
		Play.Restart("loader");
		Transform ghost = Play.Find("UI/Loading/Ghost").transform;
		Play.Do("wait 0.05");
		Vector3 at = ghost.localPosition;
		Play.Do("wait 8");
		Assert.NotEqual(at, ghost.localPosition);
		Assert.InRange(ghost.localPosition.x, -300f, 300f);
	}

	[Fact]
	public void BezierPointsRunFromTheFirstToTheLastControlPoint()
	{
		// The cubic runs from (0,0) to (4,0), with (1,2) and (3,2) between. Bernstein weights 1/8,
		// 3/8, 3/8, 1/8 at t = 0.5 give x = (0+3+9+4)/8 = 2 and y = (0+6+6+0)/8 = 1.5.
		LTBezier curve = new LTBezier(Vector3.zero, new Vector3(1f, 2f, 0f), new Vector3(3f, 2f, 0f), new Vector3(4f, 0f, 0f), 0.01f);
		Assert.True(Vector3.Distance(Vector3.zero, curve.point(0f)) < 0.01f);
		Assert.True(Vector3.Distance(new Vector3(4f, 0f, 0f), curve.point(1f)) < 0.01f);
		Assert.True(Vector3.Distance(new Vector3(2f, 1.5f, 0f), curve.point(0.5f)) < 0.05f);
		// The arc must be longer than the chord of 4 and shorter than the control polygon, √5+2+√5
		// ≈ 6.47, and it is asserted to lie between 5 and 6.
		Assert.InRange(curve.length, 5f, 6f);
	}
}
