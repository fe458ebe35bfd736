/*
 * Tracks which weapon the weapons screen shows, starting from CurrentWeapon. Left and right events
 * step the index within 0 to 2, clamping at the ends. After each step it broadcasts a data update
 * and saves CurShowWeapon.
 */
using UnityEngine;

public class WeaponShow : MonoBehaviour {

	private int curShowId;
	private int gunCount = 3;

	void Start () {
		
		curShowId = PlayerPrefs.GetInt("CurrentWeapon", 0);
		ShowEvent(curShowId);
		SaveCurShowId();
	}

	void OnEnable () {
		GameEventManager.wpnLeft += Left;
		GameEventManager.wpnRight += Right;
	}
	void OnDisable () {
		GameEventManager.wpnLeft -= Left;
		GameEventManager.wpnRight -= Right;
	}

	void Left() {
		if (curShowId > 0) {
			curShowId--;
		}
		// At either end the index stays put, but the update is still sent.
		ShowEvent(curShowId);
		SaveCurShowId();
	}

	void Right() {
		if (curShowId < gunCount - 1) {
			curShowId++;
		}
		ShowEvent(curShowId);
		SaveCurShowId();
	}

	void ShowEvent (int id) {
		GameEventManager.SendWeaponDataUpdate(id);
	}

	private void SaveCurShowId () {
		PlayerPrefs.SetInt("CurShowWeapon", curShowId);
	}
}
