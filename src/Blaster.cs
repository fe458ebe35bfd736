/*
 * A weapon that stores its charge in PlayerPrefs under its own key. It drains a fixed amount each
 * fixed step while firing and refills otherwise. Shoot toggles firing, and the owner calls
 * FixedUpdate once per physics step. Every eleventh step it recolors the three charge displays and
 * reloads upgrade parameters, and it reports progress only while CurrentWeapon is 0. Running dry
 * while firing hides the shot path and sends a low-power alert on every step.
 */
using UnityEngine;

public class Blaster : Weapon {

	private MeshRenderer _gunDisplaysMR;
	Color[] weaponDispColors = {new Color (216f/255f, 1, 34f/255f, 1), new Color (45f/255f, 53f/255f, 8f/255f, 1)};

	public Blaster(GameObject shootPath, Transform gunModel, Renderer gunDisplays) {
		_shootPath = shootPath;
		_gunModel = gunModel;
		_gunChargeDisplays = gunDisplays.GetComponent<MeshRenderer>();

		// This must run before the first-run fill, because _maxCharges is still 0 until the
		// upgrade tables are read.
		ParamsUpdate(0);
		// The flag grants a full charge once per PlayerPrefs store; later runs resume from the
		// saved charge.
		if (PlayerPrefs.GetInt("FirstShotWeapon0", 0) == 0) {
			SetCharges(_maxCharges);
			PlayerPrefs.SetInt("FirstShotWeapon0", 1);
		}
		// Charge drained per fixed step, e.g. 5 charges at level 0 last 5 / 0.02 = 250 steps of
		// continuous fire.
		_decDeltaCharges = 0.02f;
		// The rest pose is captured so WeaponShake offsets from it each step instead of
		// accumulating drift.
		_gunModelDefaultPosition = _gunModel.localPosition;
		_gunModelDefaultRotation = _gunModel.localEulerAngles;
		_maxCounter = 10;
		_counter = _maxCounter;
	}

	public override void Shoot(bool act) {
		_active = act;
		if (!_active) {
			BlasterSoundPlay.instance.PlayEnd();
		}
	}

	public override void FixedUpdate() {
		if (_active) {
			if (GetCharges() > 0) {
				WeaponShake();
				DecreaseCharges();
				_shootPath.SetActive(true);
			}
			else {
				_shootPath.SetActive(false);
				GameEventManager.SendLowPowerAlert();
			}
			// The loop restarts whenever the shared source stops, even while out of charge.
			if (!BlasterSoundPlay.instance.au.isPlaying) {
				BlasterSoundPlay.instance.PlayLoop();
			}
		} else {
			IncreaseCharges();
			_shootPath.SetActive(false);
		}

		// The counter starts at 10 and resets on reaching -1, so the block below runs once every
		// 11 steps.
		_counter --;
		if (_counter < 0) {
			_counter = _maxCounter;
			SetDispsColor();
			ParamsUpdate(0);
			if (PlayerPrefs.GetInt("CurrentWeapon") == 0) {
				GameEventManager.SendChargeProgress(GetCharges(), _maxCharges, _incDeltaCharges, _cullDown);
			}
		}
	}
	
	void WeaponShake () {
		float variation = 0.0005f;
		float posX = Random.Range(-variation, variation);
		float posY = Random.Range(-variation, variation);
		float posZ = Random.Range(-variation, variation);
		_gunModel.localPosition = _gunModelDefaultPosition + new Vector3(posX, posY, posZ);
		// The same offset is scaled by 1000, giving at most ±0.5 degrees of rotation jitter.
		_gunModel.localRotation = Quaternion.Euler(_gunModelDefaultRotation + new Vector3(posX, posY, posZ) * 1000);
	}

	void DecreaseCharges() {
		// Only the value before the step must be positive, so e.g. 0.01 - 0.02 stores -0.01.
		if (GetCharges() > 0)
			SetCharges(GetCharges() - _decDeltaCharges);
	}
	
	void IncreaseCharges() {
		if (GetCharges() < _maxCharges)
			SetCharges(GetCharges() + _incDeltaCharges);
	}

	void SetDispsColor () {
		// Thresholds for max 5: material 0 lights above 1, material 1 above 2.5, material 2 above
		// 4.
		_gunChargeDisplays.materials[0].SetColor("_Color", GetCharges() > 1 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[1].SetColor("_Color", GetCharges() > _maxCharges / 2 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[2].SetColor("_Color", GetCharges() > _maxCharges - 1 ? weaponDispColors[0] : weaponDispColors[1]);
	}

	void SetCharges(float charges) {
		PlayerPrefs.SetFloat("Charges0", charges);
	}

	float GetCharges() {
		return PlayerPrefs.GetFloat("Charges0", 0f);
	}

	public override void RestoreCharges () {
		SetCharges(_maxCharges);
	}
}
