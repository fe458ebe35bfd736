/*
 * Pushes this rigidbody across the ground from device tilt. The sines of the camera's Euler angles
 * and the accelerometer reading, each rounded to two decimals, are summed into a direction. Its x
 * and z parts drive sideways and forward pushes relative to the camera's yaw. No push is applied
 * while the camera turns quickly. Vertical speed is always zeroed and the remaining speed decays
 * every step, and the label shows the intermediate values.
 */
using UnityEngine;

public class MoveDetector : MonoBehaviour {

    public float moveSpeed = 1.0f;
    public Transform cameraRotator;
    public UILabel textData;
	Transform _tr;
	Rigidbody r;

	void Start( ) {

		_tr = transform;
		r = GetComponent<Rigidbody> ();
		prevRot = 0.0f;

	}

    float prevRot;

	void FixedUpdate( )
    {
        Vector3 rot = new Vector3 (
            Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.x * Mathf.Deg2Rad) * 100.0f) / 100.0f,
                           Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.y * Mathf.Deg2Rad) * 100.0f) / 100.0f,
                           Mathf.Round(Mathf.Sin(cameraRotator.eulerAngles.z * Mathf.Deg2Rad) * 100.0f) / 100.0f);

        Vector3 acel = new Vector3(
			Mathf.Round(Input.acceleration.x * 100.0f) / 100.0f,
			Mathf.Round(Input.acceleration.y * 100.0f) / 100.0f,
			Mathf.Round(Input.acceleration.z * 100.0f) / 100.0f );

        Vector3 direction = new Vector3(rot.x + acel.z, rot.y + acel.y, rot.z + acel.x);
        

        textData.text = rot.ToString() + "\n" + acel.ToString() + "\n" + direction.ToString() + "\n" + cameraRotator.eulerAngles.y.ToString() + "\n" + Mathf.Round(Mathf.Abs(cameraRotator.eulerAngles.sqrMagnitude - prevRot) * 100.0f) / 100.0f;

        // The change in the squared Euler angles since the last step must stay below 100: going
        // from (10,20,0) to (10,25,0) changes it by 225, so there is no push that step.
        if(Mathf.Round(Mathf.Abs(cameraRotator.eulerAngles.sqrMagnitude - prevRot) * 100.0f) / 100.0f < 100.0f)
        {

            if (Mathf.Abs(direction.x) > 0.02f)
            {
				r.AddForce(new Vector3(-direction.x * Mathf.Cos(((270.0f + cameraRotator.eulerAngles.y) % 360.0f) * Mathf.Deg2Rad), 0.0f, direction.x * Mathf.Sin(((270.0f + cameraRotator.eulerAngles.y) % 360.0f) * Mathf.Deg2Rad) ) * 2.0f, ForceMode.VelocityChange);
            }

            // Forward pushes also need the sine of the camera's x angle to stay under 0.8 in size.
            if (Mathf.Abs(direction.z) > 0.02f && Mathf.Abs(rot.x) < 0.8f)
            {
				r.AddForce(new Vector3(direction.z * Mathf.Cos(((0.0f + cameraRotator.eulerAngles.y) % 360.0f) * Mathf.Deg2Rad), 0.0f, -direction.z * Mathf.Sin(((0.0f + cameraRotator.eulerAngles.y) % 360.0f) * Mathf.Deg2Rad) ), ForceMode.VelocityChange);
			}

		}

        r.velocity = new Vector3(r.velocity.x, 0.0f, r.velocity.z);

        r.velocity = Vector3.Lerp(r.velocity, Vector3.zero, 5.0f * Time.deltaTime); ;



        prevRot = cameraRotator.eulerAngles.sqrMagnitude;
	}
}
