/*
 * A button that spends cost gold to restore charges. If the saved GoldCount covers the cost, it
 * sends the deduction and restore events, shrinks itself and clears the alert. After one second it
 * hides root and restores its own scale. Otherwise it sends the not-enough-gold event.
 */
using UnityEngine;

public class BuyRechargeForGoldBut : MonoBehaviour
{
	public int cost;

	public Transform  root;

	public UILabel costLabel;

	private void Start ()
	{
		costLabel.text = cost.ToString();
	}

	private void RestoreButton()
	{
		transform.localScale = Vector3.one;
	}

	private void OnClick()
	{
		// A missing GoldCount key reads as 0.
		if(PlayerPrefs.GetInt("GoldCount") >= cost)
		{
			GameEventManager.SendUpdateGold(-cost);
			GameEventManager.SendRestoreCharges();
			Hide();
		}
		else
			GameEventManager.SendNotEnoughGoldLowPower();
	}

	private void Hide()
	{
		LeanTween.cancel(gameObject);
		LeanTween.scale(gameObject, Vector3.zero, 0.2f).setEase(LeanTweenType.easeInOutSine);
		StartCoroutine(HideAll());
		GameEventManager.SendNoAlert();
	}

	System.Collections.IEnumerator HideAll()
	{
		// The one-second wait outlasts the 0.2 s shrink tween.
		yield return new WaitForSeconds(1f);
		root.localScale = Vector3.zero;
		RestoreButton();
	}
}
