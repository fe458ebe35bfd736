using UnityEngine;

/// <summary>
/// Class for the purchase wait window.
/// </summary>
public class WaitAlert : MonoBehaviour
{
    ///<summary>
    /// Root game object of the wait window.
    ///</summary>
    public Transform root;
    
    void Start()
    {
        // Starts hidden. Scaling to zero keeps the object active, so its event subscriptions stay
        // in place.
        Close();
    }

    void OnEnable()
    {
        Purchaser.showWait += Show;
        Purchaser.closeWait += Close;
        WaitAlertClose.closeClick += Close;
    }

    void OnDisable()
    {
        Purchaser.showWait -= Show;
        Purchaser.closeWait -= Close;
        WaitAlertClose.closeClick -= Close;
    }

    void Show()
    {
        // Show and Close only set the scale, so repeated or out-of-order calls are harmless.
        root.localScale = Vector3.one;
        Debug.Log("Show wait");
    }

    void Close()
    {
        root.localScale = Vector3.zero;
        Debug.Log("Close wait");
    }
}
