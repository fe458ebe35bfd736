/*
 * Shows a level on the label at start and on every ghostId event, then asks bestiary rows to
 * refresh.
 */
using UnityEngine;

public class UserLevelScript : MonoBehaviour {

	private UILabel label;

	void Start () {
		label = GetComponent<UILabel>();
		CheckLevel();
	}

	void OnEnable () {
		GameEventManager.ghostId += CheckLevel;
	}
	void OnDisable () {
		GameEventManager.ghostId -= CheckLevel;
	}

	/// <summary>
	/// The default id of 0 lets Start call this without an event value.
	/// </summary>
	void CheckLevel(int id = 0) {
		label.text = new CheckUserLevel().GetLevel(id).ToString();
		GameEventManager.SendUpdateRowsBestiary();
	}
}
