/*
 * Runs the ghost game loop over GhostGenerator's list: Start groups ghosts by level and launches
 * an endless spawner coroutine, Update steps each active ghost, and catch events either hold a
 * ghost visible or remove it. Each spawned ghost gets a timed coroutine that hides it unless a
 * catch is in progress. Start must run after GhostGenerator has filled its list, since the array
 * sizes and groups are fixed from its count at that moment.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GhostOperator : MonoBehaviour
{
	/// <summary>
	/// One auto-hide coroutine per list index, kept so a catch can stop it.
	/// </summary>
	Coroutine[]	cors;
	private List<Ghost>[] ghostsByWpnLevel = new List<Ghost>[3];
	private bool[] catchingNow; //catching progress in target
	
	void Start ()
	{
		ghostsByWpnLevel [0] = new List<Ghost> ();
		ghostsByWpnLevel [1] = new List<Ghost> ();
		ghostsByWpnLevel [2] = new List<Ghost> ();

		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) {
			// Levels 1 to 3 map to groups 0 to 2.
			ghostsByWpnLevel [GhostGenerator._ghosts [i].Level - 1].Add (GhostGenerator._ghosts [i]);
		}

		catchingNow = new bool[GhostGenerator._ghosts.Count];
		cors = new Coroutine[GhostGenerator._ghosts.Count];

		StartCoroutine (GhostActivator ());
	}

	void OnEnable ()
	{
		GameEventManager.catchGhost += GhostCatcher;
		GameEventManager.attackGhost += CatchStatus;
	}

	void OnDisable ()
	{
		GameEventManager.catchGhost -= GhostCatcher;
		GameEventManager.attackGhost -= CatchStatus;
	}


	/// <summary>
	/// A negative id clears every catching flag instead of setting one.
	/// </summary>
	void CatchStatus (int ghostId, int ghostClass, bool isCatching)
	{
		if (ghostId > -1)
			catchingNow [ghostId] = isCatching;
		else
			for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
				catchingNow [i] = false;
	}
		

	void Update ()
	{
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
			if (GhostGenerator._ghosts [i].Active)
				GhostGenerator._ghosts [i].Update ();
	}
	
	Ghost GhostSelector ()
	{
		int tmp = 0;
		if (PlayerPrefs.GetInt ("CurrentWeapon", 0) == 0) {
			float r = Random.Range (0f, 1f);
			// With weapon 0, r below 0.67 picks level 1 (67%), r above 0.835 picks level 2, and
			// the rest picks level 3 (16.5% each); other weapons pick a level uniformly.
			tmp = r < 0.67f ? 0 : 1f - r < 0.165f ? 1 : 2;
		} else
			 tmp = Random.Range (0, 3);

		//Calculate full chance of each weapon ghost levels
		float sum = 0;
		for (int i = 0; i < ghostsByWpnLevel[tmp].Count; i++)
			sum += ghostsByWpnLevel [tmp] [i].Chance;

		//Throwing the dice..
		float rnd = Random.Range (0, sum);
		float chances = 0;
		//Defining ghost
		for (int i = 0; i < ghostsByWpnLevel[tmp].Count; i++)
		{
			chances += ghostsByWpnLevel [tmp] [i].Chance;
			if (rnd < chances)
				return ghostsByWpnLevel [tmp] [i];
		}
		// Reached only when the chosen group is empty.
		return null;
	}	

	
	IEnumerator GhostActivator ()
	{
		yield return new WaitForSeconds (R (2f, 4f));
		while (true) {
			Ghost g;
			do {
				g = GhostSelector ();
			} while (g.Active);
				
			int x1 = R(0, 2);
			int z1 = R(0, 2);
			// R(0, 2) has three outcomes, so x1 == 0 picks the negative side one time in three;
			// each coordinate lands 1 to 7 units from the origin.
			Vector3 newPos = new Vector3 (x1 == 0 ? R(-7f, -1f) : R(1f,7f),0,z1 == 0 ?  R(-7f, -1f) : R(1f, 7));
			int x2 = R(0, 2);
			int z2 = R(0, 2);
			// The target mirrors the start through the origin, then adds an offset; for a start x
			// of 4 and an offset of -3 the target x is -7, and height is 0.2 to 2.
			Vector3 targetPos = new Vector3 (-newPos.x + (x2 == 0 ? R(-7f, 5f): R(5f, 7f)), R(0.2f,2f), -newPos.z +  (z2 == 0 ? R(-7f, 5f) : R(5f, 7f)));
			g.Activate (newPos, targetPos);
			
			// The slot index comes from GetId, so it matches the ghost's list position used by
			// CatchStatus and IEGhostCatcher.
			cors[GetId(g.Obj)] = StartCoroutine(GhostAutoDeactivator(g, Random.Range(5f, 15f)));
			yield return new WaitForSeconds (R (3f, 8f));
		}
	}
	
	
	IEnumerator GhostAutoDeactivator (Ghost ghost, float ttl)
	{
		yield return new WaitForSeconds (ttl);
		// Hiding is held back, polling every 0.1 s, while CatchStatus marks this ghost as being
		// caught.
		while (catchingNow[GetId(ghost.Obj)]) {
			yield return new WaitForSeconds (0.1f);
		}
		// Tells listeners where the ghost vanished and in what colour, while its parts still count
		// for its position.
		GameEventManager.SendHide (ghost.Pos, ghost.ObjectColor);
		ghost.Deactivate ();
	}

	int GetId (GameObject obj)
	{
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
			if (GhostGenerator._ghosts [i].Obj == obj)
				return i;
		// Returns -1 when obj belongs to no listed ghost.
		return -1;
	}
	
	void GhostCatcher (int id)
	{
		StartCoroutine(IEGhostCatcher(id));
	}
	

	IEnumerator IEGhostCatcher (int id)
	{
		yield return new WaitForSeconds (0.1f);

		//clean in the end
		GhostGenerator._ghosts [id].Deactivate ();
		// Stopping the auto-hide coroutine keeps it from sending a hide event for a ghost that was
		// already caught.
		if (cors[id] != null)
			StopCoroutine (cors [id]);
	}
	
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
	
	float R (float a, float b)
	{
		if (a > b) {
			Debug.Log ("a must be smaller than b");
			return a;
		}
		if (a == b)
			return a;
		return Random.Range (a, b);
	}
}
