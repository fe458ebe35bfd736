/*
 * Raises the static closeClick event on click if it has listeners; NoInternetAlert subscribes to
 * it in order to close.
 */
using UnityEngine;

public class NoInternetAlertClose : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	public delegate void CloseClick();
    public static event CloseClick closeClick;
	
	void OnClick()
	{
		if(closeClick != null)
		{
			closeClick();
		}
	}
	#endregion
}
