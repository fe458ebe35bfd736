/*
 * Plays its clips back to back from the first, moving on whenever the source stops and wrapping to
 * index 0 after the last clip.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class HeavenPlayer : MonoBehaviour {

	public AudioClip[] clips = new AudioClip[2];
	AudioSource au;
	int i;

	void Start( ) {

		au = GetComponent<AudioSource> ();
		i = 0;
		Play (i);

	}

	void Update( ) {

		if (!au.isPlaying) {
			i = (i < clips.Length - 1) ? i + 1 : 0;
			Play (i);
		}
	
	}

	void Play( int n )
	{
		au.clip = clips [i];
		au.Play ();
	}
}
