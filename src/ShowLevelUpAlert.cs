using UnityEngine;

/// <summary>
/// The level-up alert of a new ghost's first catch; its OK button closes it as the can't-catch
/// alert's does.
/// </summary>
public class ShowLevelUpAlert : ScaleAlert {

	void OnEnable( ) {
	
		GameEventManager.levelUpAlert += Show;

	}

	void OnDisable( ) {
	
		GameEventManager.levelUpAlert -= Show;

	}

	protected override void Show( )
	{
		// Stays closed while "don't show level-up" is on in the settings.
		if (PlayerPrefs.GetInt( "DontShowLevelUpAlert" ) == 0)
		{
			base.Show();
		}
	}
}
