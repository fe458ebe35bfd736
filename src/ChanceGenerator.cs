/*
 * Logs 10,000 sampled totals over ghostChances, each for a uniform 0–99 draw, all before the
 * coroutine's first yield.
 */
using UnityEngine;
using System.Collections;

public class ChanceGenerator : MonoBehaviour {

	int[] chances;
	int[] ghostChances = new int[]{10,25,36,37,2};

	void Start () 
	{
		chances = new int[100];
		for (int i = 0; i < chances.Length; i++)
			chances [i] = i;

		StartCoroutine (MyUpdate ());
	}
	
	IEnumerator MyUpdate () 
	{
		for (int i = 0; i < chances.Length; i++) 
		{
			for (int j = 0; j < chances.Length; j++) 
			{
				int randomNum = chances [Random.Range (0, chances.Length)];
				int sum=0;
				// Adds weights while randomNum is at least the running sum; e.g. 40 gives 10, 35,
				// 71 and logs 71.
				for (int k = 0; k < ghostChances.Length; k++) 
				{
					if (randomNum >= sum)
						sum += ghostChances [k];
				}

				Debug.Log (sum);
			}
		}
		yield return null;
	}
}
