using UnityEngine;

/// <summary>
/// The Weapons screen's select button: it makes the shown weapon, when owned, the one to hunt
/// with.
/// </summary>
public class SelectWeaponBut : MonoBehaviour 
{
	public UILabel label;
	int shownId;

	void Start()
	{
		shownId = PlayerPrefs.GetInt("CurShowWeapon", 0);
		SetText();
	}

	void OnEnable()
	{
		GameEventManager.wpnDataUpdate += SetShown;
	}

	void OnDisable()
	{
		GameEventManager.wpnDataUpdate -= SetShown;
	}

	void SetShown(int id)
	{
		shownId = id;
		SetText();
	}

	void SetText()
	{
		label.text = PlayerPrefs.GetInt("CurrentWeapon", 0) == shownId ? Words.selected : Words.select;
	}

	void OnClick()
	{
		if (PlayerPrefs.GetInt("Weapon" + shownId.ToString()) == 1)
		{
			PlayerPrefs.SetInt("CurrentWeapon", shownId);
			GameEventManager.SendSelectWeapon();
			GameEventManager.SendWpnSet();
			SetText();
		}
	}
}
