/*
 * Checks behaviour that depends on the device: the camera feed and its toggle, a refused camera,
 * gyroscope and tilt input, the language of a separately started host, and pausing on focus loss.
 * Most tests start the game scene in-process, passing host options such as --camera, --location or
 * --lang.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DeviceTests
{
	[Fact]
	public void TheCameraFeedShowsBehindTheGameAndCamOffHidesIt()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		WebCamTexture feed = Play.Get<Renderer>("CamParent/Main Camera/WebCam").materials[0].mainTexture as WebCamTexture;
		Assert.True(feed.isPlaying);
		Assert.Equal("Back Camera", feed.deviceName);
		Assert.Equal("Cam:On", Play.Text("UI/Game/CamButton"));
		// One click changes the label, deactivates the WebCam object, activates Darkness and stops
		// the feed without raising NoCameraAlert. A second click plays the same texture again.
		Play.Do("click UI/Game/CamButton");
		Assert.Equal("Cam:Off", Play.Text("UI/Game/CamButton"));
		Assert.False(Play.Find("CamParent/Main Camera/WebCam").activeSelf);
		Assert.True(Play.Find("UI/Game/Darkness").activeSelf);
		Assert.False(Play.Shown("UI/NoCameraAlert"));
		Assert.False(feed.isPlaying);
		Play.Do("click UI/Game/CamButton");
		Assert.True(feed.isPlaying);
	}

	[Fact]
	public void ARefusedCameraShowsItsAlert()
	{
		Play.Start("game", "--camera", "no");
		Play.Do("wait 0.5");
		Assert.True(Play.Shown("UI/NoCameraAlert"));
		// With no camera image, the main camera clears to a plain colour.
		Assert.Equal(CameraClearFlags.Color, Camera.main.clearFlags);
	}

	[Fact]
	public void TheViewFollowsTheGyroscopeTheGunSwaysAndTiltingMovesThePlayer()
	{
		Play.Start("game", "--location", "55.75,37.62");
		Play.Do("wait 0.5", "turn 90 0");
		// "turn 90 0" is yaw 90 and pitch 0, so the camera's forward must point along world +X,
		// within 0.01.
		Assert.True(Vector3.Distance(Vector3.right, Camera.main.transform.rotation * Vector3.forward) < 0.01f);
		Transform gun = Play.Find("CamParent/Main Camera/Gun").transform;
		// Right after the turn the gun still lags behind in its own rotation.
		Assert.True(gun.localRotation != Quaternion.identity);
		Play.Do("wait 2");
		// After 2 s the gun has settled back, and its forward matches the camera's forward within
		// 0.01.
		Assert.True(Vector3.Distance(Vector3.forward, gun.localRotation * Vector3.forward) < 0.01f);
		Vector3 before = Play.Find("World/Player").transform.position;
		// A tilt held for one second must move the player more than 1 unit.
		Play.Do("tilt 0.5 -1 0", "wait 1");
		Vector3 after = Play.Find("World/Player").transform.position;
		Assert.True(Vector3.Distance(before, after) > 1f);
		Assert.Equal("lat=55.75 long=37.62", Play.Text("UI/Game/Location"));
	}

	[Fact]
	public void ARussianPhoneShowsRussianTextsAndTakesATapAsTheFirstCommand()
	{
		// Play.Host starts the program as a separate dotnet process, writes these commands to its
		// standard input and returns everything it printed. The tap on Weapons is the first
		// command it gets.
		string shown = Play.Host("game --lang ru", "click UI/Game/Menu/Weapons", "wait 1", "show UI/Profile/Title", "show UI/Weapons", "quit");
		Assert.Contains("Weapons at (0.0, 0.0, 0.0) alpha 1.00", shown);
		Assert.Contains("label \"Профиль\"", shown);
		Assert.Contains("label \"Бластер Охотника\"", shown);
	}

	[Fact]
	public void LosingFocusHoldsTheGhostsAndTheMusicUntilFocusComesBack()
	{
		Play.Start("game");
		// Only ghost kinds that move are picked, so an unchanged position can show the pause and a
		// changed one the resume.
		Ghost g = Play.AimAtNext(x => x is Ghost9_Earl || x is Ghost11_Beauty || x is Ghost14_Crazyman || x is Ghost17_Oldman || x is Ghost18_Pregnant || x is Ghost3_Monk);
		AudioSource music = Play.Get<AudioSource>("Music/Hell");
		Play.Do("focus off");
		Vector3 at = g.Tr.position;
		float clock = music.time;
		Play.Do("wait 2");
		// While focus is off, the time scale is 0. The ghost's position and the music's playback
		// time must stay exactly equal over 2 s.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(at, g.Tr.position);
		Assert.Equal(clock, music.time);
		Play.Do("focus on", "wait 1");
		Assert.NotEqual(at, g.Tr.position);
		Assert.True(music.time > clock);
	}
}
