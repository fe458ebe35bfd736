using System.Collections;
using UnityEngine;

/// <summary>
/// Applies the ad-free edition: it removes the ad-purchase buttons, rearranges the menu and turns
/// the ads off.
/// </summary>
public class PaidVersionActivator : MonoBehaviour
{
	public GameObject[] noAdsButtons;
	public Transform uiProfileBut;
	public Transform uiWeaponBut;
	public Transform uiBestiaryBut;
	public Transform uiShopBut;
	public Transform cantCatchShopBut;
	public Transform cantCatchOkBut;
	public Transform plasmaCountBut;
	public Transform goldCountBut;

	private void Start()
	{
		HideNoAdsButtons();
        SetButtons();
        // Turns the ads off now and sets the NoAds flag, which other scripts check every half
        // second to move or destroy their elements.
        Purchaser.DisableAd();
	}

	private void HideNoAdsButtons()
	{
		for (int i = 0; i < noAdsButtons.Length; i++)
		{
			DestroyObject(noAdsButtons[i]);
		}
	}

	private void OnEnable()
	{
		GameEventManager.showAddLabel += AddGoldForCatch;
	}

	private void OnDisable()
	{
		GameEventManager.showAddLabel -= AddGoldForCatch;
	}

	private void AddGoldForCatch(int ghostClass, Vector3 globalPos)
	{
		StartCoroutine(DelayAndAddGold());
	}

	/// <summary>
	/// Adds one gold two seconds after each catch event, ignoring ghost class and position.
	/// </summary>
	private IEnumerator DelayAndAddGold()
	{
		yield return new WaitForSeconds(2f);
		GameEventManager.SendUpdateGold(1);
		yield return null;
	}

	private void SetButtons()
	{
		// With the shop button hidden, the remaining three buttons are spread evenly across.
		uiProfileBut.localPosition = new Vector3(-300f, 209f, 0f);
		uiWeaponBut.localPosition = new Vector3(0, 209f, 0f);
		uiBestiaryBut.localPosition = new Vector3(300, 209f, 0f);

		uiShopBut.gameObject.SetActive(false);
		cantCatchShopBut.gameObject.SetActive(false);
		cantCatchOkBut.localPosition = new Vector3(0f, -310f, 0f);
        cantCatchOkBut.GetComponent<UISprite>().spriteName = "bank_vip_button@3x";

        // The plasma and gold counters no longer react to taps.
        plasmaCountBut.GetComponent<BoxCollider>().enabled = false;
		goldCountBut.GetComponent<BoxCollider>().enabled = false;
	}
}
