/*
 * When the no-camera-permission game event fires, the attached camera switches to clearing with a
 * solid colour; it listens only while enabled.
 */
using UnityEngine;

public class CameraAuthReaction : MonoBehaviour
{
	#region Standart
	#endregion
	
	#region Private
    private Camera myCam;
	
	void Start()
	{
		myCam = GetComponent<Camera>();
	}
	
	void OnEnable()
	{
		GameEventManager.noAuthCamera += Show;
	}
	
	void OnDisable()
	{
		GameEventManager.noAuthCamera -= Show;
	}
	
	void Show()
	{
		myCam.clearFlags = CameraClearFlags.Color;
	}
	#endregion
}
