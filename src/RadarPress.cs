/*
 * Forwards the radar's press and release as a show or hide of the big radar.
 */
using UnityEngine;

public class RadarPress : MonoBehaviour {

	void Start( ) {
        
	}

    void OnPress( bool isPressed )
    {
        GameEventManager.SendShowBigRadar(isPressed);
    }
}
