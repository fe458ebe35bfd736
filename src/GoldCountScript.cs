using UnityEngine;

public class GoldCountScript : MonoBehaviour 
{
	UILabel label;
	void Start()
	{
		label = GetComponent<UILabel>();
		GetCount();
	}

	void OnEnable()
	{
		GameEventManager.updateGold += SetCount;
	}

	void OnDisable()
	{
		GameEventManager.updateGold -= SetCount;
	}

	/// <summary>
	/// Adds the delta to the saved gold, so a spend comes as a negative delta.
	/// </summary>
	void SetCount(int delta)
	{
		PlayerPrefs.SetInt("GoldCount", PlayerPrefs.GetInt("GoldCount") + delta);
		GetCount();
	}

	void GetCount()
	{
		label.text = PlayerPrefs.GetInt("GoldCount").ToString();
	}
}
