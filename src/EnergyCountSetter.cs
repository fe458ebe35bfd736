using UnityEngine;

public class EnergyCountSetter : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	private UILabel label;
	
	void Start()
	{
		label = GetComponent<UILabel>();
	}
	void OnEnable()
	{
		GameEventManager.chargeProgress += SetCount;
	}
	
	void OnDisable()
	{
		GameEventManager.chargeProgress -= SetCount;
	}
	
	void SetCount(float cur, float max, float delta, float cd)
	{
		// Negative charge shows as 0; the share of the maximum is shown as a percentage, for
		// example 2.28 of 5 shows 45.
		if(cur < 0) cur = 0;
		label.text = ((int)(cur / max * 100f)).ToString();
	}
	#endregion
}
