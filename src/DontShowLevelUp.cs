/*
 * Each click toggles the PlayerPrefs key DontShowLevelUpAlert between 0 and 1 and shows the
 * matching checkbox sprite; the saved value is also read at start.
 */
using UnityEngine;

public class DontShowLevelUp : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UISprite spr;
	private string[] spritenames = 
	{
		"Bubble_can't_catch_don'tShow@3x",
		"Bubble_can't_catch_ok@3x"
	};
	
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
		switch(PlayerPrefs.GetInt("DontShowLevelUpAlert"))
		{
			case 0: PlayerPrefs.SetInt("DontShowLevelUpAlert", 1);
					break;
			case 1: PlayerPrefs.SetInt("DontShowLevelUpAlert", 0);
					break;
		}
		SetSprite();
	}
	
	void SetSprite()
	{
		// The stored value indexes the sprite names: 0, which is also the default when the key is
		// missing, picks the first, and 1 picks the second.
		spr.spriteName = spritenames[PlayerPrefs.GetInt("DontShowLevelUpAlert", 0)];
	}
	#endregion
}
