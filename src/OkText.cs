/*
 * Sets this label's text once at start to Words.ok.
 */
using UnityEngine;

public class OkText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.ok;
	}
}
