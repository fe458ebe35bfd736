/*
 * Activates only the gun whose index matches the saved CurrentWeapon and deactivates the rest. It
 * does this at start and on each weapon-set event, and an unset key counts as 0.
 */
using UnityEngine;

public class GunSelector : MonoBehaviour {

    public GameObject[] guns;

	void Start( ) {
	
		SetVisibility( );

	}

	void OnEnable( ) {
	
		GameEventManager.wpnSet += SetVisibility;

	}

	void OnDisable( ) {
	
		GameEventManager.wpnSet -= SetVisibility;

	}

	void SetVisibility( )
	{
		for (int i = 0; i < guns.Length; i++) 
		{
			if( i == PlayerPrefs.GetInt("CurrentWeapon") )
			{
				guns[i].SetActive( true );
			}else
			{
				guns[i].SetActive( false );
			}
		}
	}
}
