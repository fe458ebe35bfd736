/*
 * Shows weapon charge as a sprite fill and swaps the bar's sprite by how full it is: above 0.8
 * uses the max sprite, above 0.3 the medium one, and otherwise the min one. Negative charge counts
 * as empty.
 */
using UnityEngine;

public class EnergyLineDrawer : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UISprite sprite;
	private string[] lines = new string[]{"energy_progress_min@3x",
											"energy_progress_medium@3x",
											 "energy_progress_max@3x"};
	private int prevMode;
	
	void Start()
	{
		prevMode = 0;
		sprite = GetComponent<UISprite>();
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
		if(cur < 0) cur = 0;
		float perc = cur / max;
		// For example, 2 of 5 gives 0.4, which is level 1. Exactly 0.8 is also level 1, because
		// the test is strictly greater.
		int curLevel = perc > 0.8f ? 2 : perc > 0.3f ? 1 : 0;
		// prevMode starts at 0, so a first level-0 update leaves the sprite from the scene in
		// place; the name is set only when the level changes.
		if(curLevel != prevMode)
		{
			sprite.spriteName = lines[curLevel];
		}
		sprite.fillAmount = cur / max;
		prevMode = curLevel;
	}
	#endregion
}
