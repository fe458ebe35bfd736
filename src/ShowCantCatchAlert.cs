using UnityEngine;

public class ShowCantCatchAlert : MonoBehaviour {

	Transform _tr;

	void Start( ) {
	
		_tr = transform;
		Close ();

	}

	void OnEnable( ) {
	
		GameEventManager.cantCatchAlert += Show;

	}

	void OnDisable( ) {
	
		GameEventManager.cantCatchAlert -= Show;

	}

	void Show( )
	{
        // если не отключены алерты о том, что может поймать только более высокоуровневый призрак
        if (PlayerPrefs.GetInt( "DontShowGhostAlert" ) == 0)
        {
            _tr.localScale = Vector3.one;
            GameEventManager.SendAlert();
        }
	}

	void Close( )
	{
		// Hidden by scale zero rather than deactivation so the event subscription stays alive.
		_tr.localScale = Vector3.zero;
		GameEventManager.SendNoAlert( );
	}
}
