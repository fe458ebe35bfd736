/*
 * Builds one Ghost object per configured ghost when enabled, feeding each its level, spawn weight
 * and class from ghostParams and its scene object from ghostObjs, then hides them all.
 * GhostOperator reads the shared static list this fills to group, schedule and update the ghosts,
 * and uses each ghost's position in the list as its index there. Disabling detaches each ghost's
 * handler from sendGameObject and clears the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GhostGenerator : MonoBehaviour
{
	/// <summary>
	/// Static so GhostOperator reads it without a reference; the order of the Add calls fixes each
	/// ghost's index, which GhostOperator uses for its catch flags and coroutine slots.
	/// </summary>
	public static List<Ghost> _ghosts = new List<Ghost> ();
	/// <summary>
	/// Scene objects in ghost-id order; it needs at least 34 entries, since the last ghost reads
	/// ghostObjs[33], and entry 14 is never read.
	/// </summary>
	public GameObject[]	ghostObjs;
	//										 level | chance | class
	public static float[,] ghostParams =
		{
			{   1, 0.22f,  5f }, 
			{   2, 0.02f, 20f }, 
			{   2, 0.67f,  5f }, 
			{   2, 0.67f,  5f }, 
			{   1, 0.67f,  3f }, 
			{   2, 0.67f,  5f }, 
			{   2, 0.67f,  5f }, 
			{   1, 0.09f, 10f }, 
			{   2, 0.09f, 12f }, 
			{   2, 0.09f, 12f }, 
			{   1, 0.67f,  3f }, 
			{   2, 0.22f,  8f }, 
			{   3, 0.09f, 18f }, 
			{   3, 0.67f,  9f }, 
			{   0,    0f,  0f },		
			{   2, 0.22f,  8f }, 
			{   1, 0.67f,  3f }, 
			{   1, 0.22f,  5f }, 
			{   3, 0.22f, 13f }, 
			{   1, 0.02f, 15f }, 
			{   1, 0.67f,  3f }, 
			{   1, 0.09f, 10f }, 
			{   3, 0.67f,  9f }, 
			{   2, 0.22f,  8f }, 
			{   3, 0.02f, 30f }, 
			{   3, 0.67f,  9f }, 
			{   3, 0.09f, 18f }, 
			{   1, 0.22f,  5f },
			{   3, 0.22f, 13f }, 
			{   1, 0.09f, 10f }, 
			{   1, 0.67f, 10f },
			{   1, 0.67f, 10f },
			{   1, 0.22f, 10f },
			{   1, 0.22f, 10f }
		};


	void OnEnable ()
	{
		// Row i of ghostParams describes ghost id i+1 and uses ghostObjs[i]. Each level must be 1
		// to 3, because GhostOperator uses level-1 as the index into its weapon-level lists.
		_ghosts.Add (new Ghost1_Girlbook 	((int)ghostParams [0, 0], ghostParams [0, 1], 1, (int)ghostParams [0, 2], ghostObjs [0]));
		// The chance column is a relative weight within one level group: level 2 weights sum to
		// 3.54, so this ghost with 0.02 wins about 0.6% of level 2 draws.
		_ghosts.Add (new Ghost2_Deadbride 	((int)ghostParams [1, 0], ghostParams [1, 1], 2, (int)ghostParams [1, 2], ghostObjs [1]));
		_ghosts.Add (new Ghost3_Monk 		((int)ghostParams [2, 0], ghostParams [2, 1], 3, (int)ghostParams [2, 2], ghostObjs [2]));
		_ghosts.Add (new Ghost4_Prisoner 	((int)ghostParams [3, 0], ghostParams [3, 1], 4, (int)ghostParams [3, 2], ghostObjs [3]));
		_ghosts.Add (new Ghost5_Boycry 		((int)ghostParams [4, 0], ghostParams [4, 1], 5, (int)ghostParams [4, 2], ghostObjs [4]));
		_ghosts.Add (new Ghost6_Girllaugh 	((int)ghostParams [5, 0], ghostParams [5, 1], 6, (int)ghostParams [5, 2], ghostObjs [5]));
		_ghosts.Add (new Ghost7_Clown		((int)ghostParams [6, 0], ghostParams [6, 1], 7, (int)ghostParams [6, 2], ghostObjs [6]));
		_ghosts.Add (new Ghost8_Skeleton	((int)ghostParams [7, 0], ghostParams [7, 1], 8, (int)ghostParams [7, 2], ghostObjs [7]));
		_ghosts.Add (new Ghost9_Earl 		((int)ghostParams [8, 0], ghostParams [8, 1], 9, (int)ghostParams [8, 2], ghostObjs [8]));
		_ghosts.Add (new Ghost10_Mummy 		((int)ghostParams [9, 0], ghostParams [9, 1], 10, (int)ghostParams [9, 2], ghostObjs [9]));
		_ghosts.Add (new Ghost11_Beauty 	((int)ghostParams [10, 0], ghostParams [10, 1], 11, (int)ghostParams [10, 2], ghostObjs [10]));
		_ghosts.Add (new Ghost12_Photograph	((int)ghostParams [11, 0], ghostParams [11, 1], 12, (int)ghostParams [11, 2], ghostObjs [11]));
		_ghosts.Add (new Ghost13_Manfear 	((int)ghostParams [12, 0], ghostParams [12, 1], 13, (int)ghostParams [12, 2], ghostObjs [12]));
		_ghosts.Add (new Ghost14_Crazyman 	((int)ghostParams [13, 0], ghostParams [13, 1], 14, (int)ghostParams [13, 2], ghostObjs [13]));
		// Row 14 (id 15) is all zeros and has no ghost, so from here each list position is id
		// minus 2: ghost 16 sits at index 14 and ghost 34 at index 32, giving 33 ghosts in all.
		_ghosts.Add (new Ghost16_Maidservant ((int)ghostParams [15, 0], ghostParams [15, 1], 16, (int)ghostParams [15, 2], ghostObjs [15]));
		_ghosts.Add (new Ghost17_Oldman		((int)ghostParams [16, 0], ghostParams [16, 1], 17, (int)ghostParams [16, 2], ghostObjs [16]));
		_ghosts.Add (new Ghost18_Pregnant	((int)ghostParams [17, 0], ghostParams [17, 1], 18, (int)ghostParams [17, 2], ghostObjs [17]));
		_ghosts.Add (new Ghost19_Lynx 		((int)ghostParams [18, 0], ghostParams [18, 1], 19, (int)ghostParams [18, 2], ghostObjs [18]));
		_ghosts.Add (new Ghost20_Goat		((int)ghostParams [19, 0], ghostParams [19, 1], 20, (int)ghostParams [19, 2], ghostObjs [19]));
		_ghosts.Add (new Ghost21_Cat 		((int)ghostParams [20, 0], ghostParams [20, 1], 21, (int)ghostParams [20, 2], ghostObjs [20]));
		_ghosts.Add (new Ghost22_Zombie 	((int)ghostParams [21, 0], ghostParams [21, 1], 22, (int)ghostParams [21, 2], ghostObjs [21]));
		_ghosts.Add (new Ghost23_Samurai	((int)ghostParams [22, 0], ghostParams [22, 1], 23, (int)ghostParams [22, 2], ghostObjs [22]));		
		_ghosts.Add (new Ghost24_Corpse		((int)ghostParams [23, 0], ghostParams [23, 1], 24, (int)ghostParams [23, 2], ghostObjs [23]));
		_ghosts.Add (new Ghost25_Flyingdutchman((int)ghostParams [24, 0], ghostParams [24, 1], 25, (int)ghostParams [24, 2], ghostObjs [24]));
		_ghosts.Add (new Ghost26_PumpkinHead((int)ghostParams [25, 0], ghostParams [25, 1], 26, (int)ghostParams [25, 2], ghostObjs [25]));
		_ghosts.Add (new Ghost27_LongMan	((int)ghostParams [26, 0], ghostParams [26, 1], 27, (int)ghostParams [26, 2], ghostObjs [26]));
		_ghosts.Add (new Ghost28_Slimer		((int)ghostParams [27, 0], ghostParams [27, 1], 28, (int)ghostParams [27, 2], ghostObjs [27]));
		_ghosts.Add (new Ghost29_TwoFacedLady((int)ghostParams [28, 0], ghostParams [28, 1], 29, (int)ghostParams [28, 2], ghostObjs [28]));
		_ghosts.Add (new Ghost30_ZombiePrisoner((int)ghostParams [29, 0], ghostParams [29, 1], 30, (int)ghostParams [29, 2], ghostObjs [29]));
		_ghosts.Add (new Ghost31_Deer ((int)ghostParams [30, 0], ghostParams [30, 1], 31, (int)ghostParams [30, 2], ghostObjs [30]));
		_ghosts.Add (new Ghost32_Elf 		((int)ghostParams [31, 0], ghostParams [31, 1], 32, (int)ghostParams [31, 2], ghostObjs [31]));
		_ghosts.Add (new Ghost33_Grinch 	((int)ghostParams [32, 0], ghostParams [32, 1], 33, (int)ghostParams [32, 2], ghostObjs [32]));
		_ghosts.Add (new Ghost34_Santa 		((int)ghostParams [33, 0], ghostParams [33, 1], 34, (int)ghostParams [33, 2], ghostObjs [33]));
				

		// Every ghost starts hidden; GhostOperator's spawner coroutine activates them later.
		for (int i = 0; i < _ghosts.Count; i++)
			_ghosts [i].Deactivate ();
	}
	
	/// <summary>
	/// Returns an integer from a to b with b included by passing b + 1 to Random.Range, whose
	/// integer form excludes its upper bound; R(0, 2) yields 0, 1 or 2.
	/// </summary>
	int R (int a, int b) //inclusive b
	{
		// Reversed bounds are logged and a is returned instead of a random value.
		if (a > b) {
			Debug.Log ("a must be smaller than b");
			return a;
		}
		// Equal bounds skip the random call and return that single value.
		if (a == b)
			return a;
		return Random.Range (a, b + 1);
	}

	void OnDisable ()
	{		
		// Unsubscribes the ghosts and empties the shared list so that enabling again does not add
		// every ghost a second time.
		for (int i = 0; i < _ghosts.Count; i++)
			GameEventManager.sendGameObject -= _ghosts [i].GetObjectToAnimate;
		_ghosts.Clear ();
	}
}
