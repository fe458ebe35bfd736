/*
 * Erases every saved PlayerPrefs key as soon as the object wakes.
 */
using UnityEngine;

public class PlayerPrefsCleaner : MonoBehaviour {

	void Awake( ) {
	
		PlayerPrefs.DeleteAll ();

	}
}
