/*
 * Checks once a second and deactivates its object once the PlayerPrefs key NoAds is 1.
 * Deactivating the object also stops this coroutine.
 */
using System.Collections;
using UnityEngine;

public class PurchaseDisabler : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	void Start()
	{
		StartCoroutine(MyUpdate());
	}
	
	IEnumerator MyUpdate()
	{
		while(true)
		{
			if(PlayerPrefs.GetInt ("NoAds")==1)
			{
				gameObject.SetActive(false);
			}
			yield return new WaitForSeconds(1f);
		}
	}
	#endregion
}
