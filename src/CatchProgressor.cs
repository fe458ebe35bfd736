/*
 * Drives a fill bar that shows how far the ghost under attack is caught. A coroutine runs every
 * 0.1 s and raises the tracked ghost's progress by 0.1 while lowering every other ghost's. Update
 * eases the bar toward that value. Attack events choose which ghost is tracked. When both the
 * value and the bar are full, it sends the caught event and resets.
 */
using System.Collections;
using UnityEngine;

public class CatchProgressor : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UISprite catchProgressbar;
	
	private float[] catchProgessValues;
	private float progressValue;
																		
	private int ghostCount = 15;
	private float maxValue = 1f;
	private int catchingId = -1;
	
	void Start()
	{
		// The number of ghosts is read once at Start, and the per-ghost arrays are sized to it.
		ghostCount = GhostGenerator._ghosts.Count;
		catchProgressbar = GetComponent<UISprite>();
		catchProgessValues = new float[ghostCount];
		for(int i = 0; i < ghostCount; i++)
		{
			catchProgessValues[i] = 0f;
		}
		catchProgressbar.fillAmount = 0f;
		StartCoroutine(MyUpdate());
	}
	
	void OnEnable()
	{
		GameEventManager.attackGhost += AttackGhost;
	}
	
	void OnDisable()
	{
		GameEventManager.attackGhost -= AttackGhost;
	}
	
	void AttackGhost(int ghostId, int ghostClass, bool isCatching)
	{
		if(isCatching && ghostId > -1)
		{
			catchingId = ghostId;
		}
		else
		{
			catchingId = -1;
		}
	}
	
	IEnumerator MyUpdate()
	{
		while(true)
		{
			float value = 0f;
			for(int i = 0; i < ghostCount; i++)
			{
				if(catchingId == i)
				{
					// From 0, ten ticks of 0.1 s reach the clamp at 1, so about one second of
					// steady attack catches a ghost; releasing drains it at the same rate.
					catchProgessValues[i] = Mathf.Clamp(catchProgessValues[i] + 0.1f, 0f, maxValue);
					value = catchProgessValues[i];
				}
				else
				{
					catchProgessValues[i] = Mathf.Clamp(catchProgessValues[i] - 0.1f, 0f, maxValue);
				}
			}
			
			progressValue = value;
			
			// Needs the stored value clamped exactly to 1 and the smoothed bar past 0.95, so the
			// catch waits for the bar's animation to catch up.
			if(progressValue == 1f && catchProgressbar.fillAmount > maxValue * 0.95f)
			{
				GameEventManager.SendCatched(catchingId);
				catchProgessValues[catchingId] = 0f;
				catchingId = -1;
				catchProgressbar.fillAmount = 0f;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	void Update()
	{
		// At 60 fps the factor is 10/60, so each frame closes about a sixth of the gap between the
		// bar and the target.
		catchProgressbar.fillAmount = Mathf.Lerp(catchProgressbar.fillAmount,
																			   progressValue,
																			   10f * Time.deltaTime);
	}
	#endregion
}
