/*
 * Decides what the Escape key, the back key on Android, does, using state kept from the alert,
 * no-alert and switch-UI events. With an alert open, the key raises no-alert and hides every alert
 * by scaling it to zero. Otherwise it asks for the exit prompt on the game screen and switches
 * back to the game screen from anywhere else.
 */
using UnityEngine;

public class HardwareBackButChecker : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	
	public Transform noInternetAlert;
	public Transform lowPowerAlert;
	public Transform cantCatchGhostAlert;
	public Transform buyUpgradeAlert;
	public Transform exitAlert;
	public Transform levelUpAlert;
	private bool alertCalled;
	private UINames uiName;
	
	void Start()
	{
		alertCalled = false;
		uiName = UINames.Game;
	}
	
	void OnEnable()
	{
		GameEventManager.alert += Alert;
		GameEventManager.noAlert += NoAlert;
		GameEventManager.switchUI += SwitchUI;
	}
	
	void OnDisable()
	{
		GameEventManager.alert -= Alert;
		GameEventManager.noAlert -= NoAlert;
		GameEventManager.switchUI -= SwitchUI;
	}
	
	void Alert()
	{
		alertCalled = true;
	}
	
	void NoAlert()
	{
		alertCalled = false;
	}
	
	void SwitchUI(UINames n)
	{
		uiName = n;
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(alertCalled)
			{
				GameEventManager.SendNoAlert();
				CloseAllAlerts();
			}
			else
			{
				if(uiName == UINames.Game)
				{
					GameEventManager.SendShowExit();
				}
				else
				{
					GameEventManager.SendSwitchUI(UINames.Game);
				}
			}
        }
	}
	
	void CloseAllAlerts()
	{
		noInternetAlert.localScale = Vector3.zero;
		lowPowerAlert.localScale = Vector3.zero;
		cantCatchGhostAlert.localScale = Vector3.zero;
		exitAlert.localScale = Vector3.zero;
		buyUpgradeAlert.localScale = Vector3.zero;
		levelUpAlert.localScale = Vector3.zero;
		
		// On the weapons screen, closing the alerts also turns the gun models camera back on, as
		// CloseUpgradeWeaponPopup does.
		if(uiName == UINames.Weapons)
		{
			GameEventManager.SendEnableGunModelsCamera();
		}
	}
	#endregion
}
