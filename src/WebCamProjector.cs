/*
 * Streams a webcam feed onto this object's material, preferring a rear camera, and stops the
 * stream while the object is disabled and restarts it when re-enabled.
 */
using UnityEngine;

public class WebCamProjector : MonoBehaviour {

    public WebCamTexture webcamTexture;
    public Quaternion baseRotation;
    Renderer re;

    void Start()
    {
        // Get the rear camera

        // Get the list of attached cameras
        WebCamDevice[] devices = WebCamTexture.devices;
        // Takes the second device only when the first is front-facing and a second exists;
        // otherwise the first.
        string camName = (devices[0].isFrontFacing && devices.Length > 1) ? devices[1].name : devices[0].name;
        transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
        webcamTexture = new WebCamTexture(camName);
        Renderer rend = GetComponent<Renderer>();

        // These sizes are only requests; the device may deliver another resolution.
        webcamTexture.requestedHeight = 300;
        webcamTexture.requestedWidth = 200;

        rend.material.mainTexture = webcamTexture;
        re = GetComponent<Renderer>();
        webcamTexture.Play();
    }

    void OnEnable()
    {
        // The first enable comes before Start, which starts the camera itself.
        if (webcamTexture != null)
            webcamTexture.Play();
    }

    void OnDisable()
    {
        webcamTexture.Stop();
    }

    void Update()
    {
        
        re.materials[0].mainTexture = webcamTexture;
   }

}
