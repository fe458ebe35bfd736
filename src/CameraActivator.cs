/*
 * Toggles the webcam object on click, deactivating objectsToDisable while it is on and labelling
 * its state; the call in Start turns the camera on.
 */
using UnityEngine;

public class CameraActivator : MonoBehaviour {

	public GameObject webCam;
	public GameObject[] objectsToDisable;
	bool on;
	UILabel label;

	// Use this for initialization
	void Start () 
	{
		on=false;
		label=GetComponent<UILabel>();
		OnClick ();
	}
	
	void OnClick () 
	{
		on=!on;
		Enable (on);
	}

	void Enable(bool enableCam)
	{
		webCam.SetActive (enableCam);

		for (int i = 0; i < objectsToDisable.Length; i++)
			objectsToDisable [i].SetActive (!enableCam);
	
		label.text="Cam:"+(enableCam?"On":"Off");
	}
}
