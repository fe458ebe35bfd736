/*
 * Flashes a red warning for the not-enough-gold and not-enough-plasma events. Each event sets its
 * text and restarts a fade that shows the label fully opaque, holds it, then lowers the alpha in
 * steps.
 */
using UnityEngine;
using System.Collections;

public class NotEnoughMoney : MonoBehaviour 
{
	UILabel label;

	Coroutine cor;

	void Start()
	{
		cor = null;
		label = GetComponent<UILabel>();
		// Starts fully transparent, so nothing shows until an event arrives.
		label.color = new Color(1f, 0f, 0f, 0f);
	}
	
	void OnEnable() 
	{
		GameEventManager.notEnoughGold += ShowGold;
		GameEventManager.notEnoughPlasma += ShowPlasma;
	}
	void OnDisable() 
	{
		GameEventManager.notEnoughGold -= ShowGold;
		GameEventManager.notEnoughPlasma -= ShowPlasma;
	}

	void ShowGold()
	{
		// Stopping any running fade first makes a repeated event restart the timing instead of two
		// fades competing over the color.
		StopCor();
		label.text = Words.not_enough_gold;
		cor = StartCoroutine(Fade());
	}
	void ShowPlasma()
	{
		StopCor();
		label.text = Words.not_enough_plasma;
		cor = StartCoroutine(Fade());
	}

	void StopCor()
	{
		if (cor != null)
			StopCoroutine(cor);
	}
	
	IEnumerator Fade()
	{
		label.color = new Color(1f, 0f, 0f, 1f);
		yield return new WaitForSeconds(0.5f);
		// After a 0.5 s hold, alpha drops by 0.05 every 0.02 s, about 21 steps or roughly 0.4 s,
		// ending near zero.
		for (float i = 1f; i > -0.05f; i -= 0.05f)
		{
			label.color = new Color(1f, 0f, 0f, i);
			yield return new WaitForSeconds(0.02f);
		}
	}
}
