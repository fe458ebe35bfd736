/*
 * Makes the gun sway against camera turns by easing toward the opposite of each frame's rotation
 * change.
 */
using UnityEngine;

public class GunRotationAdder : MonoBehaviour {

    Transform _tr;
    public Transform cam;
	
	Vector3 prev;
	
	float amplitude = 1.0f;
	float speed = 5.0f;

	void Start( ) {
	
		_tr = transform;
		prev = cam.eulerAngles;
	
	}

	void Update( ) {
	
		// A yaw change from 10° to 12° sets a target of -2° about y.
		_tr.localRotation = Quaternion.Lerp( _tr.localRotation, Quaternion.Euler( amplitude * (prev - cam.eulerAngles) ), speed * Time.deltaTime );
		prev = cam.eulerAngles;
	
	}
}
