/*
 * Sets the attached label once at start to Words.you_cant_catch.
 */
using UnityEngine;

public class YouCantCatchText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.you_cant_catch;
	}
}
