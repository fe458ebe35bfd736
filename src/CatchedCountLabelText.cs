/*
 * Shows the caught count from the game event as "count/total", with total taken from
 * GhostGenerator._ghosts; for example, 3 and 15 give "3/15".
 */
using UnityEngine;

public class CatchedCountLabelText : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UILabel label;
	
	void Start()
	{
		label = GetComponent<UILabel>();	
	}
	
	void OnEnable()
	{
		GameEventManager.catchedGhostCount += SetCount;
	}
	
	void OnDisable()
	{
		GameEventManager.catchedGhostCount -= SetCount;
	}
	
	void SetCount(int count)
	{
		label.text = count.ToString() + "/" + GhostGenerator._ghosts.Count.ToString();
	}
	#endregion
}
