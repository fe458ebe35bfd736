/*
 * From Start on, jumps its own transform to a random local x and y between -300 and 300, z 0,
 * every 3 to 8 seconds.
 */
using UnityEngine;
using System.Collections;

public class RandomGhost : MonoBehaviour
{
	Transform _tr;

	void Start ()
	{ 
		_tr = transform;
		StartCoroutine (Randomize ());
	}


	IEnumerator Randomize ()
	{
		while (true) {
			_tr.localPosition = new Vector3 (Random.Range (-300f, 300f), Random.Range (-300f, 300f), 0);
			yield return new WaitForSeconds (Random.Range (3f, 8f));
		}
	}
}
