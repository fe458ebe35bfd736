/*
 * Keeps a catch count for each ghost in PlayerPrefs under CatchedGhost<id> keys and derives the
 * player's level from them. GhostCountUp raises the level-up and open-ghost events only on the
 * first catch of an id, then increments its count. GetLevel counts the generator's ghosts whose
 * count is above zero.
 */
using UnityEngine;

public class CheckUserLevel
{
	public void GhostCountUp(int newCatchedGhostId)
	{
		// Ids of zero or below are ignored entirely.
		if (newCatchedGhostId > 0)
		{
			// Checked before the increment below, so the events fire only while the stored count
			// is still 0.
			if (!IsGhostCatched(newCatchedGhostId))
			{
				GameEventManager.SendLevelUpAlert();
                GameEventManager.SendOpenCatchedGhost(newCatchedGhostId);
            }
            PlayerPrefs.SetInt("CatchedGhost" + newCatchedGhostId.ToString(), PlayerPrefs.GetInt("CatchedGhost" + newCatchedGhostId.ToString(), 0) + 1);
		}
	}
	/// <summary>
	/// The parameter is not read; the result depends only on the stored counts.
	/// </summary>
	public int GetLevel(int newCatchedGhostId = 0)
	{
		int levelUnlockedCount = 0;
		// Level counts the generator's ghosts caught at least once, by their ids; repeat catches
		// add nothing.
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
		{
			if (PlayerPrefs.GetInt("CatchedGhost" + GhostGenerator._ghosts[i].Id.ToString(), 0) > 0)
			{
				levelUnlockedCount ++;
            }
		}
		return levelUnlockedCount;
	}
	public bool IsGhostCatched(int id)
	{
        return PlayerPrefs.GetInt("CatchedGhost" + id.ToString(), 0) > 0;
    }

    public int GetGhostCount(int ghostId)
    {
        return PlayerPrefs.GetInt("CatchedGhost" + ghostId.ToString(), 0);
    }
}
