/*
 * Plays the begin, loop and end blaster sounds as one-shots, each picked by the current weapon.
 * Start stores this component in the static instance field.
 */
using UnityEngine;

public class BlasterSoundPlay : MonoBehaviour 
{
	public static BlasterSoundPlay instance;

	public AudioSource au;

	public AudioClip[] begin, loop, end;
	void Start () 
	{
		instance = this;
		au = GetComponent<AudioSource>();
	}
	
	public void PlayBegin()
	{
		// The CurrentWeapon preference reads 0 when unset and indexes each clip array, so begin,
		// loop and end need an entry for every weapon index.
		au.PlayOneShot(begin[PlayerPrefs.GetInt("CurrentWeapon")]);
	}
	public void PlayLoop()
	{
		au.PlayOneShot(loop[PlayerPrefs.GetInt("CurrentWeapon")]);
	}
	public void PlayEnd()
	{
		au.PlayOneShot(end[PlayerPrefs.GetInt("CurrentWeapon")]);
	}
}
