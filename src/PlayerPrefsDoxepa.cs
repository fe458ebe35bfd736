/*
 * On wake, overwrites the saved GoldCount with 999 and PlasmaCount with 9999.
 */
using UnityEngine;

public class PlayerPrefsDoxepa : MonoBehaviour {
	
	void Awake( ) {
	
		PlayerPrefs.SetInt( "GoldCount", 999 );
		PlayerPrefs.SetInt( "PlasmaCount", 9999 );

	}
}
