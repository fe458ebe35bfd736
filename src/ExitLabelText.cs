/*
 * Sets its label once at start to the Words.want_exit text.
 */
using UnityEngine;

public class ExitLabelText : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	void Start()
	{
		GetComponent<UILabel>().text = Words.want_exit;
	}
	#endregion
}
