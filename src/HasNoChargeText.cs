/*
 * Sets its label once at start to the Words.your_weapon_has_no_charge text.
 */
using UnityEngine;

public class HasNoChargeText : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	

	void Start()
	{
		GetComponent<UILabel>().text = Words.your_weapon_has_no_charge;
	}
	#endregion
}
