using UnityEngine;
using System.Collections.Generic;

public class GhostGenerator : MonoBehaviour
{
	/// <summary>
	/// Shared by GhostOperator, whose catch and coroutine arrays are indexed by position in this
	/// list, not by ghost id.
	/// </summary>
	public static List<Ghost> _ghosts = new List<Ghost> ();
	public GameObject[]	ghostObjs;
	//										 level | chance | class
	public static float[,] p =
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


	/// <summary>
	/// Builds every ghost from its table row and then hides them all. GhostOperator.Start reads
	/// this list, so it must be filled before then.
	/// </summary>
	void OnEnable ()
	{
		// Row i of p describes ghost id i+1 and uses ghostObjs[i]. Each level must be 1 to 3,
		// because GhostOperator uses level-1 as the index into its weapon-level lists.
		_ghosts.Add (new Ghost1_Girlbook 	((int)p [0, 0], p [0, 1], 1, (int)p [0, 2], ghostObjs [0]));
		_ghosts.Add (new Ghost2_Deadbride 	((int)p [1, 0], p [1, 1], 2, (int)p [1, 2], ghostObjs [1]));
		_ghosts.Add (new Ghost3_Monk 		((int)p [2, 0], p [2, 1], 3, (int)p [2, 2], ghostObjs [2]));
		_ghosts.Add (new Ghost4_Prisoner 	((int)p [3, 0], p [3, 1], 4, (int)p [3, 2], ghostObjs [3]));
		_ghosts.Add (new Ghost5_Boycry 		((int)p [4, 0], p [4, 1], 5, (int)p [4, 2], ghostObjs [4]));
		_ghosts.Add (new Ghost6_Girllaugh 	((int)p [5, 0], p [5, 1], 6, (int)p [5, 2], ghostObjs [5]));
		_ghosts.Add (new Ghost7_Clown		((int)p [6, 0], p [6, 1], 7, (int)p [6, 2], ghostObjs [6]));
		_ghosts.Add (new Ghost8_Skeleton	((int)p [7, 0], p [7, 1], 8, (int)p [7, 2], ghostObjs [7]));
		_ghosts.Add (new Ghost9_Earl 		((int)p [8, 0], p [8, 1], 9, (int)p [8, 2], ghostObjs [8]));
		_ghosts.Add (new Ghost10_Mummy 		((int)p [9, 0], p [9, 1], 10, (int)p [9, 2], ghostObjs [9]));
		_ghosts.Add (new Ghost11_Beauty 	((int)p [10, 0], p [10, 1], 11, (int)p [10, 2], ghostObjs [10]));
		_ghosts.Add (new Ghost12_Photograph	((int)p [11, 0], p [11, 1], 12, (int)p [11, 2], ghostObjs [11]));
		_ghosts.Add (new Ghost13_Manfear 	((int)p [12, 0], p [12, 1], 13, (int)p [12, 2], ghostObjs [12]));
		_ghosts.Add (new Ghost14_Crazyman 	((int)p [13, 0], p [13, 1], 14, (int)p [13, 2], ghostObjs [13]));
		// Row 14 and id 15 are skipped, so from here on the list index is one less than the row
		// index. Example: the Maidservant sits at list index 14 but reads row 15.
		_ghosts.Add (new Ghost16_Maidservant ((int)p [15, 0], p [15, 1], 16, (int)p [15, 2], ghostObjs [15]));
		_ghosts.Add (new Ghost17_Oldman		((int)p [16, 0], p [16, 1], 17, (int)p [16, 2], ghostObjs [16]));
		_ghosts.Add (new Ghost18_Pregnant	((int)p [17, 0], p [17, 1], 18, (int)p [17, 2], ghostObjs [17]));
		_ghosts.Add (new Ghost19_Lynx 		((int)p [18, 0], p [18, 1], 19, (int)p [18, 2], ghostObjs [18]));
		_ghosts.Add (new Ghost20_Goat		((int)p [19, 0], p [19, 1], 20, (int)p [19, 2], ghostObjs [19]));
		_ghosts.Add (new Ghost21_Cat 		((int)p [20, 0], p [20, 1], 21, (int)p [20, 2], ghostObjs [20]));
		_ghosts.Add (new Ghost22_Zombie 	((int)p [21, 0], p [21, 1], 22, (int)p [21, 2], ghostObjs [21]));
		_ghosts.Add (new Ghost23_Samurai	((int)p [22, 0], p [22, 1], 23, (int)p [22, 2], ghostObjs [22]));		
		_ghosts.Add (new Ghost24_Corpse		((int)p [23, 0], p [23, 1], 24, (int)p [23, 2], ghostObjs [23]));
		_ghosts.Add (new Ghost25_Flyingdutchman((int)p [24, 0], p [24, 1], 25, (int)p [24, 2], ghostObjs [24]));
		_ghosts.Add (new Ghost26_PumpkinHead((int)p [25, 0], p [25, 1], 26, (int)p [25, 2], ghostObjs [25]));
		_ghosts.Add (new Ghost27_LongMan	((int)p [26, 0], p [26, 1], 27, (int)p [26, 2], ghostObjs [26]));
		_ghosts.Add (new Ghost28_Slimer		((int)p [27, 0], p [27, 1], 28, (int)p [27, 2], ghostObjs [27]));
		_ghosts.Add (new Ghost29_TwoFacedLady((int)p [28, 0], p [28, 1], 29, (int)p [28, 2], ghostObjs [28]));
		_ghosts.Add (new Ghost30_ZombiePrisoner((int)p [29, 0], p [29, 1], 30, (int)p [29, 2], ghostObjs [29]));
		_ghosts.Add (new Ghost31_Deer ((int)p [30, 0], p [30, 1], 31, (int)p [30, 2], ghostObjs [30]));
		_ghosts.Add (new Ghost32_Elf 		((int)p [31, 0], p [31, 1], 32, (int)p [31, 2], ghostObjs [31]));
		_ghosts.Add (new Ghost33_Grinch 	((int)p [32, 0], p [32, 1], 33, (int)p [32, 2], ghostObjs [32]));
		_ghosts.Add (new Ghost34_Santa 		((int)p [33, 0], p [33, 1], 34, (int)p [33, 2], ghostObjs [33]));
				

		// Ghosts start hidden; GhostActivator reveals them one at a time.
		for (int i = 0; i < _ghosts.Count; i++)
			_ghosts [i].Deactivate ();
	}
	
	/// <summary>
	/// Returns a whole number from a to b, including b. If a is greater than b, it logs a message
	/// and returns a.
	/// </summary>
	int R (int a, int b) //inclusive b
	{
		if (a > b) {
			Debug.Log ("a must be smaller than b");
			return a;
		}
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
