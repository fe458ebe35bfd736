using UnityEngine;

public class AvatarImageAspect : MonoBehaviour {

	public int size;
	// Use this for initialization
	UITexture tex;
	void Start () {
		// Caches this object's NGUI texture when the object starts.
		tex=GetComponent<UITexture>();
	}
	void Updatesss () {
	}
}
