/*
 * On each weapon data update, shows only the model whose index equals the id and hides the rest;
 * an out-of-range id hides them all.
 */
using UnityEngine;

public class GunModelShow : MonoBehaviour {

	public GameObject[] weapons;

	void Start( ) {
	
	}

	void OnEnable( ) {
	
		GameEventManager.wpnDataUpdate += ShowWeapon;

	}

	void OnDisable( ) {
	
		GameEventManager.wpnDataUpdate -= ShowWeapon;

	}

	void ShowWeapon( int id )
	{
		for (int i = 0; i < weapons.Length; i++) 
		{
			if( id == i )
			{
				weapons[i].SetActive( true );
			}else
			{
				weapons[i].SetActive( false );
			}
		}
	}
}
