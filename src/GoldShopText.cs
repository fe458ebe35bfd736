/*
 * Sets this label's text once at start to Words.gold_shop.
 */
using UnityEngine;

public class GoldShopText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.gold_shop;
	}
}
