/*
 * Sets the attached label once at start to Words.your_stats.
 */
using UnityEngine;

public class YourStatsText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.your_stats;
	}
}
