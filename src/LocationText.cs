/*
 * Sets this label's text once at start to Words.location.
 */
using UnityEngine;

public class LocationText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.location;
	}
}
