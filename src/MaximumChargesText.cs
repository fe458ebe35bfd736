/*
 * Sets this label's text once at start to Words.max_charges followed by a colon.
 */
using UnityEngine;

public class MaximumChargesText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.max_charges + ":";
	}
}
