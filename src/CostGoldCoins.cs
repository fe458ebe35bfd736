/*
 * Shows the cost, a space and Words.gold_coins; for example, a cost of 10 gives "10 " followed by
 * that word.
 */
using UnityEngine;

public class CostGoldCoins : MonoBehaviour 
{
	public int cost = 10;
	void Start () 
	{
		GetComponent<UILabel>().text = cost.ToString() + " " + Words.gold_coins;
	}
}
