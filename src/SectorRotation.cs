/*
 * Spins this UI element about z, opposite to the player's yaw.
 */
using UnityEngine;

public class SectorRotation : MonoBehaviour {

    public Transform player;
	Transform _tr;

	void Start( ) {

		_tr = transform;
	}

	void Update( ) {
	
		_tr.localRotation = Quaternion.Euler( new Vector3(0.0f, 0.0f, -player.eulerAngles.y) );

	}
}
