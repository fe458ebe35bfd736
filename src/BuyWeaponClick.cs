/*
 * Buys weapon id for cost gold. If the stored gold covers the cost, it marks the weapon owned and
 * sends the update and gold events; otherwise it raises the not-enough-gold event.
 */
using UnityEngine;

public class BuyWeaponClick : MonoBehaviour 
{
	public int id;
	Transform tr;
	public int cost = 45;
	public Transform upgradeBut;
	void Start()
	{
		tr = transform;
	}

	void OnClick()
	{
		Debug.Log("Click prefs=" + PlayerPrefs.GetInt("GoldCount"));
		if (PlayerPrefs.GetInt("GoldCount") >= cost)
		{
			PlayerPrefs.SetInt("Weapon" + id.ToString(), 1);
			GameEventManager.SendWeaponDataUpdate(id);
			// Gold is sent as a change, here -cost (e.g. -45 by default); this component never
			// writes GoldCount itself.
			GameEventManager.SendUpdateGold(- cost);
			Debug.Log("Click buy");
		}
		else
			GameEventManager.SendNotEnoughGold();
	}
}
