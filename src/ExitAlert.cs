using UnityEngine;

/// <summary>
/// The exit prompt that the back key opens on the game screen.
/// </summary>
public class ExitAlert : ScaleAlert 
{
	void OnEnable()
	{
		GameEventManager.showExit += Show;
		GameEventManager.closeExit += Close;
	}

	void OnDisable()
	{
		GameEventManager.showExit -= Show;
		GameEventManager.closeExit -= Close;
	}
}
