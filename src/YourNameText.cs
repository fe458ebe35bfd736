/*
 * Sets the attached label once at start to Words.your_name.
 */
using UnityEngine;

public class YourNameText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.your_name;
	}
}
