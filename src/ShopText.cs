/*
 * Sets this label's text once at start to Words.shop.
 */
using UnityEngine;

public class ShopText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.shop;
	}
}
