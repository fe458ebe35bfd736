using UnityEngine;

public class ShowLevelUpAlert : MonoBehaviour {

	Transform _tr;

	void Start( ) {
	
		_tr = transform;
		Close ();

	}

	void OnEnable( ) {
	
		GameEventManager.levelUpAlert += Show;

	}

	void OnDisable( ) {
	
		GameEventManager.levelUpAlert -= Show;

	}

	void Show( )
	{
		// Stays closed while "don't show level-up" is on in the settings.
		if (PlayerPrefs.GetInt( "DontShowLevelUpAlert" ) == 0)
		{
			_tr.localScale = Vector3.one;
			GameEventManager.SendAlert();
		}
	}

	void Close( )
	{
		_tr.localScale = Vector3.zero;
		GameEventManager.SendNoAlert( );
	}
}
