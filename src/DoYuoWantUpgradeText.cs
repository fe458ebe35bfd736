/*
 * Sets this label's text once at start to Words.do_you_want_upgrade.
 */
using UnityEngine;

public class DoYuoWantUpgradeText : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<UILabel>().text = Words.do_you_want_upgrade;
	}
}
