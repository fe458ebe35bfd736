/*
 * Tints this object's UISprite white while the Weapons screen is shown, and dark gray for every
 * other screen, by following switchUI events while enabled.
 */
using UnityEngine;

public class WeaponsNaviColor : MonoBehaviour {

	private UISprite spr;

	// Use this for initialization
	void Start () {
		spr = this.GetComponent<UISprite> ();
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
		if (name == UINames.Weapons) 
		{
			spr.color = Color.white;
		} 
		else 
		{
				spr.color = new Color (56.0f / 255.0f, 56.0f / 255.0f, 56.0f/ 255.0f, 1.0f);
		}

	}
}
