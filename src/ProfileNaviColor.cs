/*
 * Colours this navigation sprite white while the Profile screen is shown and dark grey, 56/255 per
 * channel, on every other screen.
 */
using UnityEngine;

public class ProfileNaviColor : MonoBehaviour {

    UISprite spr;

	void Start( ) {

        spr = GetComponent<UISprite>();
        
	}

	void OnEnable( ) {
	
		GameEventManager.switchUI += SetColor;

	}

	void OnDisable( ) {
	
		GameEventManager.switchUI -= SetColor;

	}

	void SetColor( UINames name )
	{
		switch( name )
		{
		case UINames.Profile:
			spr.color = Color.white;
			break;
		default:
			spr.color = new Color( 56.0f/255, 56.0f/255, 56.0f/255 );
			break;

		}
	}
}
