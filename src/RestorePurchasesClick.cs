/*
 * Raises restoreClick on a click, which Purchaser turns into a purchase restore.
 */
using UnityEngine;

public class RestorePurchasesClick : MonoBehaviour
{
    public delegate void RestoreClick ();
    public static event RestoreClick restoreClick;

    void OnClick()
    {
        if(restoreClick != null) restoreClick();
    }
}
