/*
 * Shows an interstitial ad with one-in-three odds whenever an ad-label event arrives or the UI
 * switches to Exit, subscribed only while enabled.
 */
using UnityEngine;
using System.Collections;

public class BannerImpressionShower : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds (2f);
	}

	void OnEnable()
	{
		GameEventManager.showAddLabel+=SetBannerShow;
		GameEventManager.switchUI+=SetActiveUI;
	}
	
	void OnDisable()
	{
		GameEventManager.showAddLabel-=SetBannerShow;
		GameEventManager.switchUI-=SetActiveUI;

	}

	void SetActiveUI(UINames name)
	{
		switch(name)
		{
		case(UINames.Exit):
			{
				SetBannerShow(0, Vector3.zero);
			}
			break;
		}
	}

	void SetBannerShow(int id, Vector3 pos)
	{
		// Integer Random.Range excludes its maximum, so this yields 0, 1 or 2 and passes one time
		// in three.
		if (Random.Range (0, 3) == 0) 
		{
			AMEvents.Ad.Interstitial.ShowInterstitial();
			Debug.Log ("Show banner");
		}
	}
}
