/*
 * Fills this sprite to the share of generator ghosts caught at least once, recomputed at wake and
 * on each ghostId event.
 */
using UnityEngine;

public class GhostLineSetter : MonoBehaviour 
{
	UISprite sprite;
	int maxLevels;

	void Awake () 
	{
		// Read once here, so later changes to the generator's list do not change the divisor.
		maxLevels = GhostGenerator._ghosts.Count;
		sprite = GetComponent<UISprite>();
		CheckLevel();
	}

	void OnEnable()
	{
		GameEventManager.ghostId += CheckLevel;
	}

	void OnDisable()
	{
		GameEventManager.ghostId -= CheckLevel;
	}

	void CheckLevel(int id = 0)
	{
		int user_level = new CheckUserLevel().GetLevel(id);
		// For example, 3 of 12 ghosts caught gives a fill of 0.25.
		sprite.fillAmount = (float)user_level/maxLevels;
	}
}
