/*
 * A click sends the close-exit event instead of quitting, which is ExitYesBut's choice.
 */
using UnityEngine;

public class ExitNoBut : MonoBehaviour 
{
	#region standart													
	#endregion

	#region private
	private void OnClick()
	{
		GameEventManager.SendCloseExit();
	}
	#endregion
}
