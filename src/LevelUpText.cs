/*
 * Sets its label to the new-ghost message once, on start.
 */
using UnityEngine;

public class LevelUpText : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().text = Words.you_caught_new_ghost;
	}
}
