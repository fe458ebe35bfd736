/*
 * Sets this panel's alpha to zero when showIllumin or alert fires and back to one on hideIllumin
 * or noAlert, so the panel is invisible while either is in effect.
 */
using UnityEngine;

public class PlasmaGoldVisibility : MonoBehaviour
{
    private UIPanel panel;

    private void Awake()
    {
        panel = GetComponent<UIPanel>();
    }

    private void OnEnable()
    {
        GameEventManager.showIllumin += Hide;
        GameEventManager.hideIllumin += Show;
        GameEventManager.alert += Hide;
        GameEventManager.noAlert += Show;
    }

    private void OnDisable()
    {
        GameEventManager.showIllumin -= Hide;
        GameEventManager.hideIllumin -= Show;
        GameEventManager.alert -= Hide;
        GameEventManager.noAlert -= Show;
    }

    private void Show()
    {
        panel.alpha = 1f;
    }

    private void Hide()
    {
        panel.alpha = 0f;
    }
}
