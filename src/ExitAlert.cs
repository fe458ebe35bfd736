using UnityEngine;

/// <summary>
/// The exit prompt that the back key opens on the game screen.
/// </summary>
public class ExitAlert : MonoBehaviour 
{
	Transform _tr;

	void Start()
	{
		_tr = transform;
		_tr.localScale = Vector3.zero;
	}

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

	void Show()
	{
		_tr.localScale = Vector3.one;
		GameEventManager.SendAlert();
	}

	void Close()
	{
		_tr.localScale = Vector3.zero;
		GameEventManager.SendNoAlert();
	}
}
