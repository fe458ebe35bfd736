using UnityEngine;

/// <summary>
/// An alert shown and hidden by scale, so it stays enabled and subscribed; the subclasses choose
/// the events that open and close it.
/// </summary>
public abstract class ScaleAlert : MonoBehaviour 
{
	protected Transform _tr;

	void Start()
	{
		_tr = transform;
		_tr.localScale = Vector3.zero;
	}

	protected virtual void Show()
	{
		_tr.localScale = Vector3.one;
		GameEventManager.SendAlert();
	}

	protected void Close()
	{
		_tr.localScale = Vector3.zero;
		GameEventManager.SendNoAlert();
	}
}
