/*
 * Static event hub that lets components talk without holding references to each other: each public
 * static event has a matching static Send method that raises it only when a handler is attached.
 * Senders such as AvatarClick call a Send method, and receivers add handlers, typically in
 * OnEnable, and remove them in OnDisable. Static events keep their handlers and the handlers'
 * targets reachable for the whole session, so a receiver that never unsubscribes keeps being
 * called.
 */
using UnityEngine;

public class GameEventManager : MonoBehaviour {
	/// <summary>
	/// Handler signatures; the parameter order is the payload order, e.g. IntVector3IntBool carries
	/// a ghost id, a position, a weapon id and an activation flag as passed by SendFlash.
	/// </summary>
	public delegate void Alert ();
	public delegate void BoolDelegate (bool b);
	public delegate void IntDelegate(int id);
	public delegate void Vector3Color(Vector3 v,Color c);
	public delegate void Texture2DDelegate(Texture2D g);
	public delegate void GameObjectDelegate(GameObject g);
	/// <summary>
	/// Payload order for chargeProgress is current value, maximum, delta and cd, matching
	/// SendChargeProgress.
	/// </summary>
	public delegate void FFFFDelegate(float cur,float max, float delta, float cd);
	public delegate void IntVector3(int i ,Vector3 v);
	public delegate void IntIntBool(int i , int j, bool can);
	public delegate void IntVector3IntBool(int ghostId ,Vector3 v, int i , bool can);
	public delegate void SwitchUI(UINames name);

    /// <summary>
    /// Integer events; the meaning of the int depends on the sender, e.g. wpnDataUpdate carries an
    /// index that BlasterNameText uses directly into Words.blasterNames.
    /// </summary>
    public static event BoolDelegate shoot;
	public static event BoolDelegate bigRadar;
    public static event IntDelegate ghostId;
    public static event IntDelegate wpnDataUpdate;
    public static event IntDelegate updateGold;
    public static event IntDelegate updatePlasma;
    public static event IntDelegate catchGhost;
	public static event IntDelegate catchedGhostCount;
	public static event IntDelegate openCatchedGhost;

	/// <summary>
	/// Parameterless notifications that carry no data, so receivers read any state they need
	/// themselves.
	/// </summary>
	public static event Alert levelUpAlert;
	public static event Alert  cantCatchAlert;
	public static event Alert  lowPowerAlert;
    public static event Alert  wpnLeft;
    public static event Alert  wpnRight;
	public static event Alert showUpgradeWeapon;
	public static event Alert closeUpgradeWeapon;
	public static event Alert notEnoughGold;
	public static event Alert notEnoughGoldLowPower;
	public static event Alert notEnoughPlasmaLowPower;
	public static event Alert notEnoughPlasma;
	public static event Alert buyUpgradeForGold;
	public static event Alert buyUpgradeForPlasma;
	public static event Alert enableGunModelsCamera;
	public static event Alert disableGunModelsCamera;
	public static event Alert selectWeapon;
	public static event Alert noInternet;
	public static event Alert noAuthCamera;
	public static event Alert restoreCharges;
	public static event Alert restoreBuyButtonLowPowerPopup;
	public static event Alert updateRowsBestiary;
	public static event Alert wpnSet;
	public static event Alert alert;
	public static event Alert noAlert;
	public static event Alert showExit;
	public static event Alert closeExit;
	public static event Alert showIllumin;
	public static event Alert hideIllumin;

	public static event FFFFDelegate chargeProgress;

    /// <summary>
    /// Raised by SendShowAddLabel; BannerImpressionShower rolls for an interstitial ad on each
    /// raise.
    /// </summary>
    public static event IntVector3 showAddLabel;

    /// <summary>
    /// Ghost subclasses subscribe GetObjectToAnimate, so the sent object starts a random animation
    /// on its own ghost and resets every other ghost to state 0.
    /// </summary>
    public static event GameObjectDelegate sendGameObject;
    /// <summary>
    /// Carries a picked avatar texture from AvatarClick to AvatarImageReceiver, which ignores null.
    /// </summary>
    public static event Texture2DDelegate sendTexture2D;

	/// <summary>
	/// Carries the name of the UI being switched to; BannerImpressionShower reacts only to
	/// UINames.Exit.
	/// </summary>
	public static event SwitchUI switchUI;

	public static event IntIntBool attackGhost;
	public static event IntVector3IntBool flash;
	public static event Vector3Color hide;

	/// <summary>
	/// Every Send method follows this pattern: the null check skips raising when no handler is
	/// attached, since invoking a null event delegate throws NullReferenceException. Handlers run
	/// synchronously in subscription order on the caller's thread, and an exception in one stops
	/// the rest.
	/// </summary>
	public static void SendShoot(bool b)
	{
		if (shoot != null)
			shoot (b);
	}
	public static void SendShowBigRadar(bool b)
	{
		if (bigRadar != null)
			bigRadar (b);
	}
	
	public static void SendGhostId(int id)
	{
		if (ghostId != null)
			ghostId(id);
	}
	public static void SendCantCatchAlert()
	{
		if (cantCatchAlert != null)
			cantCatchAlert ();
	}
	public static void SendLevelUpAlert()
	{
		if (levelUpAlert != null)
			levelUpAlert ();
	}
	public static void SendLowPowerAlert()
	{
		if (lowPowerAlert != null)
			lowPowerAlert ();
	}

	/// <summary>
	/// Receivers index by id directly, so id must be in range for their tables, as BlasterNameText
	/// reads Words.blasterNames[id].
	/// </summary>
	public static void SendWeaponDataUpdate(int id)
	{
		if (wpnDataUpdate != null)
			wpnDataUpdate (id);
	}
	public static void SendWpnChangeLeft()
	{
		if (wpnLeft != null)
			wpnLeft ();
	}
	public static void SendWpnChangeRight()
	{
		if (wpnRight != null)
			wpnRight ();
	}
	public static void SendShowUpgradeWeapon()
	{
		if (showUpgradeWeapon != null)
			showUpgradeWeapon ();
	}
	public static void SendCloseUpgradeWeapon()
	{
		if (closeUpgradeWeapon != null)
			closeUpgradeWeapon ();		
	}
	public static void SendNotEnoughGold()
	{
		if (notEnoughGold != null)
			notEnoughGold ();		
	}

	public static void SendNotEnoughGoldLowPower()
	{
		if (notEnoughGoldLowPower != null)
			notEnoughGoldLowPower ();		
	}
	public static void SendNotEnoughPlasmaLowPower()
	{
		if (notEnoughPlasmaLowPower != null)
			notEnoughPlasmaLowPower ();		
	}
	public static void SendNotEnoughPlasma()
	{
		if (notEnoughPlasma != null)
			notEnoughPlasma ();		
	}
	public static void SendBuyUpgradeForGold()
	{
		if (buyUpgradeForGold != null)
			buyUpgradeForGold ();		
	}
	public static void SendBuyUpgradeForPlasma()
	{
		if (buyUpgradeForPlasma != null)
			buyUpgradeForPlasma ();		
	}
	public static void SendEnableGunModelsCamera()
	{
		if (enableGunModelsCamera != null)
			enableGunModelsCamera ();		
	}
	public static void SendDisableGunModelsCamera()
	{
		if (disableGunModelsCamera != null)
			disableGunModelsCamera ();		
	}
	public static void SendUpdateGold(int count)
	{
		if (updateGold != null)
			updateGold (count);		
	}
	public static void SendUpdatePlasma(int count)
	{
		if (updatePlasma != null)
			updatePlasma (count);		
	}
	public static void SendCatchedGhostCount(int count)
	{
		if (catchedGhostCount != null)
			catchedGhostCount (count);		
	}
	
	public static void SendOpenCatchedGhost(int ghostId)
	{
		if (openCatchedGhost != null)
			openCatchedGhost (ghostId);		
	}

	public static void SendSelectWeapon()
	{
		if (selectWeapon != null)
			selectWeapon ();		
	}

	public static void SendShowAddLabel(int ghostClass,Vector3 globalPos)
	{
        if (showAddLabel != null)
			showAddLabel (ghostClass,globalPos);
	}
    
	/// <summary>
	/// Argument order is ghost id, class, catching flag, matching the IntIntBool signature.
	/// </summary>
	public static void SendAttackGhost(int ghostid, int ghostClass,bool isCatching)
	{
		if (attackGhost != null)
			attackGhost (ghostid, ghostClass,isCatching);
	}

	public static void SendCatched(int ghostid)
	{
		if (catchGhost != null)
			catchGhost (ghostid);
	}

	public static void SendFlash(int ghostId, Vector3 pos, int weaponId,bool activate)
	{
		if (flash != null)
			flash (ghostId, pos,weaponId, activate);
	}
    
	public static void SendHide(Vector3 pos, Color c)
	{
		if (hide != null)
			hide (pos,c);
	}
		
	/// <summary>
	/// NoInternet and NoAuthCamera lack the Send prefix but follow the same null-checked pattern.
	/// </summary>
	public static void NoInternet()
	{
		if (noInternet != null)
			noInternet ();
	}

	public static void NoAuthCamera()
	{
		if (noAuthCamera != null)
			noAuthCamera ();
	}

	public static void SendChargeProgress(float cur,float max, float delta,float cd)
	{
		if (chargeProgress != null)
			chargeProgress (cur,max,delta,cd);
	}

	public static void SendRestoreCharges()
	{
		if (restoreCharges != null)
			restoreCharges ();
	}

	public static void SendRestoreBuyButtonLowPowerPopup()
	{
		if (restoreBuyButtonLowPowerPopup != null)
			restoreBuyButtonLowPowerPopup ();
	}

	public static void SendUpdateRowsBestiary()
	{
		if (updateRowsBestiary != null)
			updateRowsBestiary ();
	}
	
	public static void SendGameObject(GameObject g)
	{
		if (sendGameObject != null)
            sendGameObject(g);
	}
	/// <summary>
	/// AvatarClick calls this before writing the PNG, so receivers get the texture even if the save
	/// then fails.
	/// </summary>
	public static void SendTexture(Texture2D tex)
	{
		if (sendTexture2D != null)
			sendTexture2D(tex);
	}
	
	public static void SendWpnSet()
	{
		if (wpnSet != null)
			wpnSet();
	}
	
	public static void SendAlert()
	{
		if (alert != null)
			alert();
	}
	public static void SendNoAlert()
	{
		if (noAlert != null)
			noAlert();
	}
	
	public static void SendShowExit()
	{
		if (showExit != null)
			showExit();
	}

	public static void SendCloseExit()
	{
		if (closeExit != null)
			closeExit();
	}

	public static void SendShowIllumin()
	{
		if (showIllumin != null)
			showIllumin();
	}
	
	public static void SendHideIllumin()
	{
		if (hideIllumin != null)
			hideIllumin();
	}

	public static void SendSwitchUI(UINames name)
	{
		if (switchUI != null)
			switchUI(name);
	}
}
