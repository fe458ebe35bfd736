/*
 * Checks the profile screen: an avatar picked from a file shows, survives a restart and is clipped
 * by TextureMaskClipper. It also checks the layout of the achievements list.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ProfileTests
{
	[Fact]
	public void TheAvatarFromTheGalleryShowsAndStaysForTheNextStart()
	{
		Play.Start("game");
		string file = Path.Combine(Application.persistentDataPath, "picked.png");
		File.WriteAllBytes(file, new Texture2D(3, 2).EncodeToPNG());
		Play.Do("wait 0.5", "click UI/Game/Menu/Profile", "click UI/Profile/Avatar");
		// Clicking Avatar before anything is picked leaves no texture.
		Assert.Null(Play.Get<UITexture>("UI/Profile/Avatar").mainTexture);
		// "pick" supplies the PNG file, and the next click loads it as a 3×2 texture and stores
		// Avatar as 1.
		Play.Do("pick " + file, "click UI/Profile/Avatar");
		Texture shown = Play.Get<UITexture>("UI/Profile/Avatar").mainTexture;
		Assert.Equal(3, shown.width);
		Assert.Equal(2, shown.height);
		Assert.Equal(1, PlayerPrefs.GetInt("Avatar"));
		Play.Restart("game");
		Play.Do("wait 0.5");
		Assert.Equal(2, Play.Get<UITexture>("UI/Profile/Avatar").mainTexture.height);
		Assert.Equal(new Rect(0f, 0f, 1f, 1f), Play.Get<UITexture>("UI/Profile/Avatar").uvRect);
		Play.Get<TextureMaskClipper>("UI/Profile/Avatar").size = 200f;
		Play.Do("wait 0.1");
		// With the clipper's size set to 200, the uvRect must become the centred half: x and y at
		// 0.25, width and height at 0.5.
		Assert.Equal(new Rect(0.25f, 0.25f, 0.5f, 0.5f), Play.Get<UITexture>("UI/Profile/Avatar").uvRect);
		Assert.Equal("Ghosts caught", Play.Text("UI/Profile/GhostsCaught"));
		Assert.Equal("Unknown place", Play.Text("UI/Profile/City"));
	}

	[Fact]
	public void TheAchievementsListHasItsRowsOneUnderAnother()
	{
		Play.Start("game");
		Play.Do("wait 0.5");
		Assert.Null(Play.Find("UI/Achievements/Scroll/Table/Row"));
		for (int i = 1; i <= 10; i++)
		{
			Transform row = Play.Find("UI/Achievements/Scroll/Table/Row" + i).transform;
			// Rows step down from y = -50 by 140 each. Row1 is at -50 and Row10 at -50 - 140·9 =
			// -1310.
			Assert.Equal(-50f - 140f * (i - 1), row.localPosition.y, 3);
			Assert.Equal(0.5f, row.GetChild(0).GetChild(0).GetComponent<UISprite>().fillAmount);
		}
	}
}
