/*
 * Sets its label once at start to the Words.check_internet text.
 */
using UnityEngine;

public class CheckInternetText : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	

	void Start()
	{
		GetComponent<UILabel>().text = Words.check_internet;
	}
	#endregion
}
