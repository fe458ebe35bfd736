/*
 * Shows the stored GhostsCount and adds one to it for each ghostId event while enabled; the
 * event's id value is ignored.
 */
using UnityEngine;

public class GhostCountScript : MonoBehaviour 
{
	UILabel label;
	void Start()
	{
		label = GetComponent<UILabel>();
		GetCount();
	}

	void OnEnable()
	{
		GameEventManager.ghostId += SetCount;
	}

	void OnDisable()
	{
		GameEventManager.ghostId -= SetCount;
	}

	void SetCount(int x)
	{
		// A missing key reads as 0, so the first event stores 1.
		int count = PlayerPrefs.GetInt("GhostsCount")+1;
		PlayerPrefs.SetInt("GhostsCount",count);

		GetCount();
	}

	void GetCount()
	{
		label.text = PlayerPrefs.GetInt("GhostsCount").ToString();
	}
}
