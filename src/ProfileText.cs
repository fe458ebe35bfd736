/*
 * Sets this label's text once at start to Words.profile.
 */
using UnityEngine;

public class ProfileText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.profile;
	}
}
