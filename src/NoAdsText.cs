/*
 * Sets this label's text once at start to Words.remove_ads.
 */
using UnityEngine;

public class NoAdsText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.remove_ads;
	}
}
