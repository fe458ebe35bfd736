/*
 * Sets this label's text once at start to Words.full_pack.
 */
using UnityEngine;

public class FullPackText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.full_pack;
	}
}
