/*
 * Starts hidden. It shows its root and raises the alert event when Purchaser reports no internet.
 * A close click hides the root, requests an interstitial through AMEvents.Ad.Interstitial only
 * while the current UI is Game, and then raises no-alert.
 */
using UnityEngine;

public class NoInternetAlert : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	public Transform root;
	private UINames curName;
	
	void Start()
	{
		curName = UINames.Game;
		root.localScale = Vector3.zero;
	}
	
	void OnEnable()
	{
		Purchaser.showNoInternet += Show;
		NoInternetAlertClose.closeClick += Close;
		GameEventManager.switchUI += CurrentUI;
	}
	
	void OnDisable()
	{
		Purchaser.showNoInternet -= Show;
		NoInternetAlertClose.closeClick -= Close;
		GameEventManager.switchUI -= CurrentUI;
	}
	
	void CurrentUI(UINames name)
	{
		curName = name;
	}
	
	void Show()
	{
		root.localScale = Vector3.one;
		GameEventManager.SendAlert();
	}
	
	void Close()
	{
		root.localScale = Vector3.zero;
		if(curName == UINames.Game)
		{
			AMEvents.Ad.Interstitial.ShowInterstitial();
		}
		GameEventManager.SendNoAlert();
	}
	#endregion
}
