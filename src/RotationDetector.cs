/*
 * Drives the camera from the gyroscope on devices that have one, and keeps the screen awake. Each
 * frame it builds a fresh parent turned 90° about x and destroys the previous one. It then sets
 * the camera's local rotation from the gyro attitude and copies the resulting world rotation onto
 * this object.
 */
using UnityEngine;

public class RotationDetector : MonoBehaviour {

    public Transform cameraRotator;

    public float speed = 10.0f;
    Quaternion cameraBase = Quaternion.identity;

    private bool gyroScope;

    private float lowPassFilterFactor = 0.1f;

    UILabel[] labels;
    Vector3 dir;
    Quaternion rotFix;
    Vector3 defaultPos;
    Quaternion defaultRot;
    Transform camParent;

	void Start( ) {
	
        gyroScope = SystemInfo.supportsGyroscope;
        Input.gyro.enabled = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        
    }

	void Update( ) {

        if (gyroScope)
        {
            gyroscopeController();
        }
       
    }

    void gyroscopeController()
    {
        Transform ar = new GameObject("CamParent").transform;
        ar.position = this.transform.position;
        cameraRotator.parent = ar.transform;
        if (camParent != null)
        {
            Destroy(camParent.gameObject);
        }
        camParent = ar;
        ar.Rotate(Vector3.right, 90);

        // Negating z and w together converts the gyro's right-handed attitude into Unity's
        // left-handed frame under that parent.
        rotFix = new Quaternion(Input.gyro.attitude.x, Input.gyro.attitude.y, -Input.gyro.attitude.z, -Input.gyro.attitude.w);
        cameraRotator.localRotation = rotFix;
        this.transform.rotation = cameraRotator.rotation;

        
		
    }

    Quaternion ConvertRotationCamera(Quaternion q)
    {
        return new Quaternion(q.x, q.y, q.z, q.w);
    }

    Quaternion GetRotFix()
    {
        return Quaternion.identity;
    }
}
