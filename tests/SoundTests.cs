/*
 * Plays one scene through its sound paths: the two music tracks crossfading when Settings picks a
 * style, the sound toggle muting a ghost's voice, the hell track moving to a new clip over time,
 * and the gun sound after leaving Settings.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void MusicAndSoundsFollowTheSettingsAndTheGunSounds()
	{
		Play.Start("game");
		AudioSource hell = Play.Get<AudioSource>("Music/Hell"), heaven = Play.Get<AudioSource>("Music/Heaven");
		Play.Do("wait 5");
		// Both tracks keep playing and the style is chosen by volume alone, so the silent one sits
		// at exactly 0.
		Assert.True(hell.isPlaying && heaven.isPlaying);
		Assert.True(hell.volume > 0.01f);
		Assert.Equal(0f, heaven.volume);
		Play.Do("click UI/Game/Menu/Profile", "click UI/Navigator/Settings");
		// A fresh Settings screen lights the style that plays and shows the sound on.
		Assert.Equal(Color.white, Play.Get<UISprite>("UI/Settings/Music0").color);
		Assert.Equal(Color.green, Play.Get<UISprite>("UI/Settings/Music1").color);
		Assert.Equal(Color.green, Play.Get<UISprite>("UI/Settings/Sound").color);
		// After five seconds heaven is audible while hell is only checked against 0.1, not 0.
		Play.Do("click UI/Settings/Music2", "wait 5");
		Assert.True(heaven.volume > 0.01f);
		Assert.True(hell.volume < 0.1f);
		// Any target will do; its voice starts at full volume while sound is on.
		AudioSource voice = Play.AimAtNext(g => true).Obj.GetComponent<AudioSource>();
		Assert.Equal(1f, voice.volume);
		Play.Do("click UI/Settings/Sound", "wait 0.1");
		Assert.Equal(0f, voice.volume);
		Assert.Equal(Color.white, Play.Get<UISprite>("UI/Settings/Sound").color);
		AudioClip first = hell.clip;
		// After a minute the hell track must be on another clip and still playing.
		Play.Do("wait 60");
		Assert.NotSame(first, hell.clip);
		Assert.True(hell.isPlaying);
		Play.Do("click UI/Navigator/Back", "press UI/Game/Fire", "wait 0.2");
		Assert.True(Play.Get<AudioSource>("CamParent/Main Camera/GunSound").isPlaying);
	}
}
