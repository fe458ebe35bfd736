/*
 * Sets the panel fully visible on the show-illumination or alert events and invisible on the
 * hide-illumination or no-alert events; it subscribes only while enabled.
 */
using UnityEngine;

public class ChristmasIlluminVisibility : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UIPanel panel;
	
	/// <summary>
	/// Awake runs before OnEnable, so the panel is fetched before any handler can use it.
	/// </summary>
	void Awake()
	{
		panel = GetComponent<UIPanel>();
	}
	
	void OnEnable()
	{
		GameEventManager.showIllumin += Show;
		GameEventManager.hideIllumin += Hide;
		GameEventManager.alert += Show;
        GameEventManager.noAlert += Hide;
	}
	void OnDisable()
	{
		GameEventManager.showIllumin -= Show;
		GameEventManager.hideIllumin -= Hide;
        GameEventManager.alert -= Show;
        GameEventManager.noAlert -= Hide;
	}
	
	void Show()
	{
		panel.alpha = 1f;
	}
	
	void Hide()
	{
		panel.alpha = 0f;
	}
	#endregion
}
