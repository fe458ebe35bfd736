/*
 * Sets this label's text once at start to Words.unknown.
 */
using UnityEngine;

public class CityText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.unknown;
	}
}
