using UnityEngine;

public class InfoText : MonoBehaviour
{
	void Start () 
    {
        UILabel infoText = GetComponent<UILabel>();
        infoText.text = Words.info;
	}
}
