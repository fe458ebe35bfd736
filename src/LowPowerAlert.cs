/*
 * Keeps a low-power popup hidden at zero scale until the lowPowerAlert event shows it at full
 * scale. Showing reports an alert, and the initial hide in Start reports no alert.
 */
using UnityEngine;

public class LowPowerAlert : MonoBehaviour 
{
	Transform _tr;

	void Start ()
	{
		_tr = transform;
		Close();
	}

	void OnEnable()
	{
		GameEventManager.lowPowerAlert += Show;
	}

	void OnDisable()
	{
		GameEventManager.lowPowerAlert -= Show;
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
