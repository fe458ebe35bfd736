using UnityEngine;

/// <summary>
/// Close button of the purchase wait window.
/// </summary>
public class WaitAlertClose : MonoBehaviour
{
    public delegate void CloseClick();// Delegate returned when close button click.
    public static event CloseClick closeClick;

    ///<summary>
    /// Hide the wait window
    ///</summary>
    void OnClick()
    {
        // Only hides the window. Purchaser's in-progress flag is not touched.
        if(closeClick != null) closeClick();
    }
}
