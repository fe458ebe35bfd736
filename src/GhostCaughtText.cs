/*
 * Sets this label's text once at start to Words.ghosts_caught.
 */
using UnityEngine;

public class GhostCaughtText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.ghosts_caught;
	}
}
