/*
 * Tints this sprite white when the interface switches to the bestiary and dark grey for any other
 * screen, listening only while enabled.
 */
using UnityEngine;

public class BestiaryNaviColor : MonoBehaviour 
{
	UISprite spr;

	void Start()
	{
		spr = GetComponent<UISprite>();
	}

	void OnEnable()
	{
		GameEventManager.switchUI += SetColor;
	}

	void OnDisable()
	{
		GameEventManager.switchUI -= SetColor;
	}

	void SetColor(UINames name)
	{
		if (name == UINames.Bestiary)
			spr.color = Color.white;
		else
			spr.color = new Color(56f/255f, 56f/255f, 56f/255f, 1f);
	}
}
