/*
 * Sets this label's text once at start to Words.culldown followed by a colon.
 */
using UnityEngine;

public class CulldownText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.culldown + ":";
	}
}
