/*
 * Sets the attached label once at start to Words.upgrade.
 */
using UnityEngine;

public class UpgradeText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.upgrade;
	}
}
