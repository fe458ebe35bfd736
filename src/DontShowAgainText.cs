/*
 * Sets this label's text once at start to Words.dont_show_again.
 */
using UnityEngine;

public class DontShowAgainText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.dont_show_again;
	}
}
