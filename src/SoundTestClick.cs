/*
 * Each click switches the soundVolume preference between on (1) and muted (0), tinting the sprite
 * green while on and white while muted.
 */
using UnityEngine;

public class SoundTestClick : MonoBehaviour 
{
	UISprite spr;
	void Start () 
	{
		spr = GetComponent<UISprite>();
		SetSprite();
	}
	void OnClick()
	{
		// Any nonzero stored volume, such as 0.5, becomes 0; only exactly 0 becomes 1.
		PlayerPrefs.SetFloat("soundVolume", PlayerPrefs.GetFloat("soundVolume", 1f) == 0f ? 1f : 0f);
		SetSprite();
	}
	void SetSprite()
	{
		if (PlayerPrefs.GetFloat("soundVolume", 1f) == 0f)
			spr.color = Color.white;
		else
			spr.color = Color.green;
	}
}
