using UnityEngine;
using System.Collections;

/// <summary>
/// Shows "+" and the caught ghost's class for a second, and adds that much plasma.
/// </summary>
public class AddLabelShower : MonoBehaviour 
{
	UILabel label;
	Coroutine cor;

	void Start()
	{
		cor = null;
		label = GetComponent<UILabel>();
		transform.localScale = Vector3.zero;
	}

	void OnEnable()
	{
		GameEventManager.showAddLabel += Show;
	}

	void OnDisable()
	{
		GameEventManager.showAddLabel -= Show;
	}

	void Show(int ghostClass, Vector3 pos)
	{
		GameEventManager.SendUpdatePlasma(ghostClass);
		label.text = "+" + ghostClass.ToString();
		if (cor != null)
			StopCoroutine(cor);
		cor = StartCoroutine(ShowAndHide());
	}

	IEnumerator ShowAndHide()
	{
		transform.localScale = Vector3.one;
		yield return new WaitForSeconds(1f);
		transform.localScale = Vector3.zero;
	}
}
