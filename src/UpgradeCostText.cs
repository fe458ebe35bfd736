/*
 * Sets the label once at start to Words.upgrade_cost followed by a colon.
 */
using UnityEngine;

public class UpgradeCostText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.upgrade_cost + ":";
	}
}
