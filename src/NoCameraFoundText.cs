/*
 * Sets the attached label's text once, at start, from Words.no_cam_found.
 */
using UnityEngine;

public class NoCameraFoundText : MonoBehaviour
{
	private void Start()
	{
		GetComponent<UILabel>().text = Words.no_cam_found;
	}
}
