using UnityEngine;

/// <summary>
/// Toggles child between 0 and -90 degrees of local Z rotation on each click, using a 0.3-second
/// ease-in-out tween.
/// </summary>
public class RotateChild : MonoBehaviour {

    public Transform child;
    bool rotated = false;

	void Start () {
	
	}
	
	void OnClick()
	{
        rotated = !rotated;
        Rotate(rotated);
    }

    void Rotate(bool r)
    {
        float t = 0.3f;
        // Cancelling first stops a tween that is still running, so rapid clicks don't leave two
        // tweens driving the rotation at once.
        LeanTween.cancel(child.gameObject);
        if (rotated)
        {
            LeanTween.rotateLocal(child.gameObject, new Vector3(0, 0, -90), t).setEase(LeanTweenType.easeInOutSine);
        }
        else
        {
            LeanTween.rotateLocal(child.gameObject, new Vector3(0, 0, 0), t).setEase(LeanTweenType.easeInOutSine);
        }
    }
}
