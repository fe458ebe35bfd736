/*
 * On click, sends a UI switch back to the game screen.
 */
using UnityEngine;

public class UIBackBut : MonoBehaviour {

	void OnClick () {
		GameEventManager.SendSwitchUI(UINames.Game);
	}
}
