/*
 * Each frame, fits this camera's viewport to the screen box between two markers seen by a source
 * camera, scales its orthographic size by that box's height, and disables it while the top-left
 * marker is inactive.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	private Camera mCam;

    private void Start()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null)
        {
           sourceCamera = Camera.main;
        }
    }

    private void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
				if (topLeft.gameObject.activeInHierarchy)
		{
			Vector3 topLeftPoint = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightPoint = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Example: markers at screen (100,500) and (300,200) on 1000×1000 give x 0.1, y 0.2,
			// width 0.2, height 0.3; y comes from the bottom marker because screen y grows upward.
			Rect rect = new Rect(topLeftPoint.x / Screen.width, bottomRightPoint.y / Screen.height, (bottomRightPoint.x - topLeftPoint.x) / Screen.width, (topLeftPoint.y - bottomRightPoint.y) / Screen.height);
			float size = fullSize * rect.height;
			if (rect != mCam.rect)
			{
				mCam.rect = rect;
			}
			if (mCam.orthographicSize != size)
			{
				mCam.orthographicSize = size;
			}
			mCam.enabled = true;
		}

			else
		mCam.enabled = false;
 }
	}
}
