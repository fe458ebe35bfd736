/*
 * On start, asks the user for webcam permission and, if it is refused, raises the
 * no-camera-permission event that CameraAuthReaction handles.
 */
using System.Collections;
using UnityEngine;

public class CameraPermissionChecker : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private IEnumerator Start()
    {   
		yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
		if(!Application.HasUserAuthorization(UserAuthorization.WebCam))
		{
			GameEventManager.NoAuthCamera();
		}
    }
	#endregion
}
