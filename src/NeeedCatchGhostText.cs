/*
 * Sets the attached label's text once, at start, from Words.you_need_catch_ghost.
 */
using UnityEngine;

public class NeeedCatchGhostText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.you_need_catch_ghost;
	}
	}
