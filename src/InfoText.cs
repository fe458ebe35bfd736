/*
 * Sets the attached label's text to the shared info string at startup.
 */
using UnityEngine;

public class InfoText : MonoBehaviour
{
	void Start () 
    {
        GetComponent<UILabel>().text = Words.info;
	}
}
