/*
 * Sets the attached label once at start to Words.hunter.
 */
using UnityEngine;

public class UserNameText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.hunter;
	}
}
