/*
 * Shows the Words.blasterNames entry for the weapon id sent by wpnDataUpdate, starting with entry
 * 0.
 */
using UnityEngine;

public class BlasterNameText : MonoBehaviour {

	UILabel label;
	void Start () 
	{
		label=GetComponent<UILabel>();
		SetName(0);
	}
	void OnEnable()
	{
		GameEventManager.wpnDataUpdate+=SetName;
	}

	void OnDisable()
	{
		GameEventManager.wpnDataUpdate-=SetName;
	}

	void SetName(int id)
	{
		label.text=Words.blasterNames[id];
	}
}
