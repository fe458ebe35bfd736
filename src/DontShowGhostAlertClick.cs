/*
 * Each click flips the DontShowGhostAlert preference between 0 and 1 and shows the sprite at the
 * matching index.
 */
using UnityEngine;

public class DontShowGhostAlertClick : MonoBehaviour 
{
	UISprite spr;
	string[] spritenames = new string[]{"Bubble_can't_catch_don'tShow@3x", "Bubble_can't_catch_ok@3x"};

	void Start()
	{
		spr = GetComponent<UISprite>();
		SetSprite();
	}

	void OnClick()
	{
		DoClick();
	}
	void DoClick()
	{
		// Stored values other than 0 or 1 are left unchanged.
		switch(PlayerPrefs.GetInt("DontShowGhostAlert"))
		{
			case 0 : PlayerPrefs.SetInt("DontShowGhostAlert", 1);break;
			case 1 : PlayerPrefs.SetInt("DontShowGhostAlert", 0);break;
			default : break;
		}
		SetSprite();
	}

	void SetSprite()
	{
		// The stored value indexes spritenames, so it must stay 0 or 1.
		spr.spriteName = spritenames[PlayerPrefs.GetInt("DontShowGhostAlert", 0)];
	}
}
