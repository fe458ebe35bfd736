using UnityEngine;

public class PlasmaCountScript : MonoBehaviour 
{
	UILabel label;
	void Start()
	{
		label = GetComponent<UILabel>();
		GetCount();
	}

	void OnEnable()
	{
		GameEventManager.updatePlasma += SetCount;
	}

	void OnDisable()
	{
		GameEventManager.updatePlasma -= SetCount;
	}

	/// <summary>
	/// Adds the delta to the saved plasma, so a spend comes as a negative delta.
	/// </summary>
	void SetCount(int delta)
	{
		PlayerPrefs.SetInt("PlasmaCount", PlayerPrefs.GetInt("PlasmaCount") + delta);
		GetCount();
	}

	void GetCount()
	{
		label.text = PlayerPrefs.GetInt("PlasmaCount").ToString();
	}
}
