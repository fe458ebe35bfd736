/*
 * Sets the attached label's text once, at start, from Words.no.
 */
using UnityEngine;

public class NoText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.no;
	}
}
