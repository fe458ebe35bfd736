/*
 * Checks that navigation fades the chosen screen and the Navigator in over the game screen, marks
 * that screen's navigator button white, and that Back fades the game screen in again.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void NavigationFadesTheChosenScreenInAndHighlightsItsButton()
	{
		Play.Start("game");
		Play.Do("wait 1", "click UI/Game/Menu/Weapons", "wait 1");
		Assert.True(Play.Alpha("UI/Weapons") > 0.99f);
		Assert.True(Play.Alpha("UI/Navigator") > 0.99f);
		Assert.True(Play.Alpha("UI/Game") < 0.01f);
		// Only the chosen screen's button is white, and the Shop button must differ.
		Assert.Equal(Color.white, Play.Get<UISprite>("UI/Navigator/Weapons").color);
		Assert.NotEqual(Color.white, Play.Get<UISprite>("UI/Navigator/Shop").color);
		Play.Do("click UI/Navigator/Back", "wait 1");
		Assert.True(Play.Alpha("UI/Game") > 0.99f);
		Assert.True(Play.Alpha("UI/Weapons") < 0.01f);
	}
}
