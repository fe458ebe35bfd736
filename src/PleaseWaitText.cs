/*
 * Sets the attached label's text once, at start, from Words.please_wait.
 */
using UnityEngine;

public class PleaseWaitText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.please_wait;
	}
}
