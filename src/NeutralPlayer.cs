using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class NeutralPlayer : MonoBehaviour {

	public AudioClip[] clips = new AudioClip[2];
	AudioSource au;
	int i;

	void Start( ) {

		au = GetComponent<AudioSource> ();
		// Starts at a random clip, then cycles in order, wrapping after the last.
		i = Random.Range (0, clips.Length);
		Play (i);

	}
		
	void Update( ) {

		if (!au.isPlaying) {
			i = (i < clips.Length - 1) ? i + 1 : 0;
			Play (i);
		}

	}

	/// <summary>
	/// Plays clips[i]; the argument n is not read.
	/// </summary>
	void Play( int n )
	{
		au.clip = clips [i];
		au.Play ();
	}
}
