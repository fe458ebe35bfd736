/*
 * Each time the component is enabled, it plays the idle clip from startFrom. Every frame it sets
 * the volume from the soundVolume preference, which defaults to 1.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundPlayer : MonoBehaviour 
{
	public AudioClip idle;

	public bool hasAction;
	public AudioClip action;

	private AudioSource _au;

	public float startFrom;

	void OnEnable ()
	{
		_au = GetComponent<AudioSource>();
		_au.clip = idle;
		PlayIdle();
	}
	void PlayIdle()
	{
		_au.time = startFrom;
		_au.Play();
	}
	void PlayAction()
	{
		_au.Play();
	}

	void Update()
	{
		// Reading the preference every frame lets the settings toggle apply at once; for example,
		// soundVolume 0 mutes this source on the next frame.
		_au.volume = PlayerPrefs.GetFloat("soundVolume", 1f);
	}
}
