/*
 * Checks what catches record: first and repeat catches, the Bestiary rows, the level and its
 * alert, and the DontShow setting. It also checks the back command and the internet check that
 * enables the shop. Catch counts are read from PlayerPrefs keys CatchedGhost followed by the
 * ghost's Id.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RecordTests
{
	/// <summary>
	/// Bestiary rows are named Row followed by the ghost's Id.
	/// </summary>
	static string Row(Ghost g) { return "UI/Bestiary/Scroll/Table/Row" + g.Id; }

	/// <summary>How far a row sits above the centre of the Bestiary screen.</summary>
	static float Height(Ghost g) { return Play.Find("UI/Bestiary").transform.InverseTransformPoint(Play.Find(Row(g)).transform.position).y; }

	[Fact]
	public void AFirstCatchOpensTheBestiaryEntryRaisesTheLevelAndShowsTheLevelUpAlert()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		Assert.True(Play.Shown("UI/Bestiary/NeedCatch"));
		Assert.False(Play.Find("UI/Bestiary/Scroll/Table/Row1").activeSelf);
		Ghost g = Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
		// A first catch stores a count of 1, sets the level to 1 and raises LevelUpAlert.
		Assert.Equal(1, PlayerPrefs.GetInt("CatchedGhost" + g.Id));
		Assert.Equal("1", Play.Text("UI/Game/Level"));
		Assert.True(Play.Get<UISprite>("UI/Game/LevelLine").fillAmount > 0f);
		Assert.True(Play.Shown("UI/LevelUpAlert"));
		Assert.True(Play.Find(Row(g)).activeSelf);
		// Row texts come from Words.ghostInfo at row Id minus one: column 0 is the name, and
		// column 1 is the type.
		Assert.Equal(Words.ghostInfo[g.Id - 1, 0], Play.Text(Row(g) + "/Name"));
		Assert.EndsWith(Words.ghostInfo[g.Id - 1, 1], Play.Text(Row(g) + "/Info/Type"));
		// "[FFFFFFFF]" is a colour tag inside the label, right before the count.
		Assert.EndsWith(": [FFFFFFFF]1", Play.Text(Row(g) + "/Info/Count"));
		Assert.Equal("1/33", Play.Text("UI/Bestiary/Caught"));
		Assert.False(Play.Shown("UI/Bestiary/NeedCatch"));
		Assert.True(Play.Shown(Row(g) + "/Key/New"));
		// The Bestiary scrolls the new row to within 1 unit of its centre.
		Assert.InRange(Height(g), -1f, 1f);
		// Two clicks on the row's Key must keep it centred, clear its New mark and store
		// Row<Id>Opened as 1. Back must also have closed LevelUpAlert.
		Play.Do("back", "click UI/Game/Menu/Bestiary", "click " + Row(g) + "/Key", "click " + Row(g) + "/Key");
		Assert.InRange(Height(g), -1f, 1f);
		Assert.False(Play.Shown("UI/LevelUpAlert"));
		Assert.False(Play.Shown(Row(g) + "/Key/New"));
		Assert.Equal(1, PlayerPrefs.GetInt("Row" + g.Id + "Opened"));
	}

	[Fact]
	public void ASecondCatchOfTheSameGhostRaisesItsCountButNotTheLevel()
	{
		Play.Start("game");
		Ghost g = Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
		Play.Do("click UI/LevelUpAlert/Ok", "wait 0.5");
		Play.Catch(x => x == g);
		// A second catch of the same kind raises its count to 2, but the level stays 1 and no
		// alert shows.
		Assert.Equal(2, PlayerPrefs.GetInt("CatchedGhost" + g.Id));
		Assert.Equal("1", Play.Text("UI/Game/Level"));
		Assert.False(Play.Shown("UI/LevelUpAlert"));
		Assert.EndsWith(": [FFFFFFFF]2", Play.Text(Row(g) + "/Info/Count"));
	}

	[Fact]
	public void EveryCaughtGhostCountsForTheLevelAsInTheBestiary()
	{
		Play.Start("game");
		// CatchedGhost34 is set before the restart so that the game reads it on load. One more
		// catch must then give 2/33 and level 2.
		PlayerPrefs.SetInt("CatchedGhost34", 1);
		Play.Restart("game");
		Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
		Assert.Equal("2/33", Play.Text("UI/Bestiary/Caught"));
		Assert.Equal("2", Play.Text("UI/Game/Level"));
	}

	[Fact]
	public void DontShowKeepsTheLevelUpAlertClosed()
	{
		Play.Start("game");
		// Settings are opened from the Profile screen, and DontShowLevelUp stores
		// DontShowLevelUpAlert as 1.
		Play.Do("wait 0.5", "click UI/Game/Menu/Profile", "click UI/Navigator/Settings", "click UI/Settings/DontShowLevelUp", "click UI/Navigator/Back");
		Assert.Equal(1, PlayerPrefs.GetInt("DontShowLevelUpAlert"));
		Play.Catch(x => x.Level == 1 && !(x is Ghost19_Lynx));
		Assert.Equal("1", Play.Text("UI/Game/Level"));
		Assert.False(Play.Shown("UI/LevelUpAlert"));
	}

	[Fact]
	public void BackClosesAnAlertLeavesAMenuAndAsksToExitOnTheGameScreen()
	{
		Play.Start("game");
		// On the game screen, back opens ExitAlert. No or a second back closes it, and back on a
		// menu returns to the game. Only Yes sets QuitRequested.
		Play.Do("wait 0.5", "back");
		Assert.True(Play.Shown("UI/ExitAlert"));
		Assert.Equal("Do you really want to quit?", Play.Text("UI/ExitAlert/Text"));
		Play.Do("click UI/ExitAlert/No");
		Assert.False(Play.Shown("UI/ExitAlert"));
		Play.Do("back");
		Assert.True(Play.Shown("UI/ExitAlert"));
		Play.Do("back");
		Assert.False(Play.Shown("UI/ExitAlert"));
		Assert.Equal(1f, Play.Alpha("UI/Money"));
		Assert.Equal(0f, Play.Alpha("UI/Lights"));
		Play.Do("click UI/Game/Menu/Shop", "wait 1", "back", "wait 1");
		Assert.True(Play.Alpha("UI/Game") > 0.99f);
		Assert.False(Engine.QuitRequested);
		Play.Do("back", "click UI/ExitAlert/Yes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void TheInternetCheckFollowsTheServerAndLightsTheShop()
	{
		using (LocalServer server = new LocalServer())
		{
			// The server is not started yet, so the check fails: the shop shows Offline and
			// Product0 is black.
			Play.Start("game", "--ping", server.Address);
			Play.Do("wait 0.5");
			Assert.True(Play.Shown("UI/Shop/Offline"));
			Assert.Equal(Color.black, Play.Get<UISprite>("UI/Shop/Scroll/Product0").color);
			server.Start();
			Play.Do("wait 2.5");
			Assert.False(Play.Shown("UI/Shop/Offline"));
			Assert.Equal(Color.white, Play.Get<UISprite>("UI/Shop/Scroll/Product0").color);
			Assert.True(Play.Shown("UI/Shop/Scroll/Product0/Price"));
			// Exactly two "Initialized OK" lines must be logged once the server answers.
			Assert.Equal(2, Play.Log.Count(l => l == "Initialized OK"));
			// After the server stops, the check must fall back to Offline within 2.5 s and log "No
			// Internet :(".
			server.Dispose();
			Play.Do("wait 2.5");
			Assert.True(Play.Shown("UI/Shop/Offline"));
			Assert.Contains("No Internet :(", Play.Log);
		}
	}
}
