using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AMConfigsParser;

/// <summary>
/// Checks the build's innerID every half second; an innerID containing "google-play" deactivates
/// this object, and the loop ends only after that and a NoAds value of 1, disabling the parent's
/// UIScrollView.
/// </summary>
public class RestoreButtonDisabler : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () 
	{
		AMBuildParams buildParams=AMParseJsonConfig.GetAMBuildParams();
		string innerID=buildParams.innerID;
		
		bool startStop=false;
		
		while(true)
		{
			if(!startStop && innerID.Contains("google-play"))
			{
				gameObject.SetActive(false);
				startStop=true;
			}
			
			if(startStop && PlayerPrefs.GetInt("NoAds",0)==1)
			{
				transform.parent.GetComponent<UIScrollView>().enabled=false;
				break;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	
}
