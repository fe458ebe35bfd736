using UnityEngine;

public class UpgradeWeaponPopup : MonoBehaviour 
{
	Transform _tr;

	void Start()
	{
		_tr = transform;
		_tr.localScale = Vector3.zero;
	}

	void OnEnable()
	{
		GameEventManager.showUpgradeWeapon += Show;
		GameEventManager.closeUpgradeWeapon += Close;
	}

	void OnDisable()
	{
		GameEventManager.showUpgradeWeapon -= Show;
		GameEventManager.closeUpgradeWeapon -= Close;
	}

	void Show()
	{
		// Shown by scale, like the other alerts, so it stays subscribed.
		_tr.localScale = Vector3.one;
		GameEventManager.SendAlert();
	}

	void Close()
	{
		_tr.localScale = Vector3.zero;
		GameEventManager.SendNoAlert();
	}
}
