/*
 * A click quits the application through Application.Quit, which does nothing in the editor.
 */
using UnityEngine;

public class ExitYesBut : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	private void OnClick()
	{
		Application.Quit();
	}
	#endregion
}
