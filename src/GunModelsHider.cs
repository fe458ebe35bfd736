/*
 * Switches the gun-model camera on for the Weapons screen and off for every other screen, and also
 * follows the direct enable and disable events. It starts hidden.
 */
using UnityEngine;

public class GunModelsHider : MonoBehaviour {

    public GameObject gunCamera;

	void Start( ) {
	
		Hide( );

	}

	void OnEnable( ) {
	
		GameEventManager.switchUI += Activation;
		GameEventManager.enableGunModelsCamera += Show;
		GameEventManager.disableGunModelsCamera += Hide;

	}

	void OnDisable( ) {
	
		GameEventManager.switchUI -= Activation;
		GameEventManager.enableGunModelsCamera -= Show;
		GameEventManager.disableGunModelsCamera -= Hide;

	}

	void Activation( UINames name )
	{
		switch( name )
		{
		case UINames.Weapons:
			Show( );
			break;
		default:
			Hide();
			// Leaving for any screen other than Weapons also closes the weapon upgrade panel.
			GameEventManager.SendCloseUpgradeWeapon( );
			break;
		}
	}

	void Show( )
	{
		gunCamera.SetActive( true );
	}

	void Hide( )
	{
		gunCamera.SetActive( false );
	}
}
