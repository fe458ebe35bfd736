/*
 * Flashes a red warning when gold or plasma runs short: each event sets its text and restarts a
 * single fade that holds full opacity for half a second, then fades out.
 */
using System.Collections;
using UnityEngine;

public class NotEnoughGoldText : MonoBehaviour
{
	private UILabel label;
	private Coroutine cor;

	private void Start()
	{
		cor = null;
		label = GetComponent<UILabel>();
		label.color = new Color(1f, 0f, 0f, 0f);
	}

	private void OnEnable()
	{
		GameEventManager.notEnoughGoldLowPower += ShowGold;
		GameEventManager.notEnoughPlasmaLowPower += ShowPlasma;
	}

	private void OnDisable()
	{
		GameEventManager.notEnoughGoldLowPower -= ShowGold;
		GameEventManager.notEnoughPlasmaLowPower -= ShowPlasma;
	}

	private void ShowGold()
	{
		// Stopping the earlier fade keeps two coroutines from both writing the label's alpha.
		StopCor();
		label.text = Words.not_enough_gold;
		cor = StartCoroutine(Fade());
	}

	private void ShowPlasma()
	{
		StopCor();
		label.text = Words.not_enough_plasma;
		cor = StartCoroutine(Fade());
	}

	private void StopCor()
	{
		if (cor != null)
		{
			StopCoroutine(cor);
		}
	}

	private IEnumerator Fade()
	{
     label.color = new Color(1f, 0f, 0f, 1f);              
      yield return new WaitForSeconds(0.5f);
   	  // Lowers alpha by 0.05 every 0.02 s, about 21 steps, ending near zero.
   	  for (float i = 1; i > -0.05f; i-=0.05f)
        {
           label.color = new Color(1f, 0f, 0f, i); yield return new WaitForSeconds(0.02f);
        }
	}
}
