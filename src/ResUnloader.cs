/*
 * After a 0.1 s delay, unloads assets nothing references any more.
 */
using System.Collections;
using UnityEngine;

public class ResUnloader : MonoBehaviour
{
	private IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		Resources.UnloadUnusedAssets();
	}
}
