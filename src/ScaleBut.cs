using UnityEngine;

/// <summary>
/// Shrinks this object to 95% scale while pressed and restores full scale on release.
/// </summary>
public class ScaleBut : MonoBehaviour {

	Transform tr;
	// Use this for initialization
	void Start () {
		tr=transform;
	}
	
	void OnPress (bool isPressed)
	{
		if (isPressed)
			tr.localScale= Vector3.one *0.95f;
		else
			tr.localScale= Vector3.one;
	}
}
