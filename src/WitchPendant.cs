/*
 * Weapon id 1, storing charge under Charges1 and draining 0.015 per fixed step. A torus spins
 * faster while firing and slows when idle. Unlike the other weapons, Shoot refuses to start at 0.1
 * charge or less and toggles the shot path directly. Otherwise it follows the same pattern: refill
 * while idle, with display refresh and progress report every eleventh step.
 */
using UnityEngine;

public class WitchPendant : Weapon {

	private MeshRenderer _gunDisplaysMR;
	private MeshRenderer _gunEmission;
	private Transform _torus;
	private float _torusSpeed;
	/// <summary>
	/// Never assigned, so the idle target speed is 0.
	/// </summary>
	private float _torusMinSpeed;
	private float _torusMaxSpeed = 20f;
	Color[] weaponDispColors = {new Color(38f/255f, 129f/255f, 129f/255f, 1), new Color (53f/255f, 61f/255f, 79f/255f, 1)};

	public WitchPendant(GameObject shootPath, Transform gunModel, Renderer gunDisplays, Transform torus) {
		_shootPath = shootPath;
		_gunModel = gunModel;
		_gunChargeDisplays = gunDisplays.GetComponent<MeshRenderer>();
		// gunModel must have a child named Blaster that carries a MeshRenderer.
		_gunEmission = gunModel.Find("Blaster").GetComponent<MeshRenderer>();
		ParamsUpdate(1);
		if (PlayerPrefs.GetInt("FirstShotWeapon1", 0) == 0) {
			SetCharges(_maxCharges);
			PlayerPrefs.SetInt("FirstShotWeapon1", 1);
		}
		_decDeltaCharges = 0.015f;
		_gunModelDefaultPosition = _gunModel.localPosition;
		_gunModelDefaultRotation = _gunModel.localEulerAngles;
		_maxCounter = 10;
		_counter = _maxCounter;
		_torus = torus;
		_torusSpeed = _torusMinSpeed;
	}

	public override void Shoot(bool act) {
		// For example, at 0.05 charge, pressing fire only stops the sound and keeps the shot path
		// hidden.
		if (GetCharges() > 0.1f) {
			_active = act;
			_shootPath.SetActive(act);
			if (!_active) {
				BlasterSoundPlay.instance.PlayEnd();
			}
		} else {
			_active = false;
			_shootPath.SetActive(false);
			BlasterSoundPlay.instance.PlayEnd();
		}
	}

	public override void FixedUpdate() {
		if (_active) {
			if (GetCharges() > 0) {
				WeaponShake();
				DecreaseCharges();
				_shootPath.SetActive(true);
			} else {
				_shootPath.SetActive(false);
				GameEventManager.SendLowPowerAlert();
			}
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so a 0.02 s step closes
			// 0.08 of the gap each step.
			_torusSpeed = Mathf.Lerp(_torusSpeed, _torusMaxSpeed, 4 * Time.deltaTime);
			if (!BlasterSoundPlay.instance.au.isPlaying) {
				BlasterSoundPlay.instance.PlayLoop();
			}
		} else {
			IncreaseCharges();
			_shootPath.SetActive(false);
			_torusSpeed = Mathf.Lerp(_torusSpeed, _torusMinSpeed, 4 * Time.deltaTime);
		}
		
		_counter --;
		if (_counter < 0) {
			_counter = _maxCounter;
			SetDispsColor();
			ParamsUpdate(1);
			if (PlayerPrefs.GetInt("CurrentWeapon") == 1) {
				GameEventManager.SendChargeProgress(GetCharges(), _maxCharges, _incDeltaCharges, _cullDown);
			}
		}
		// At full speed, 20 degrees per step is 1000 degrees per second with a 0.02 s step.
		_torus.Rotate(0, _torusSpeed, 0);
	}
	void WeaponShake () {
		// This variation is a fifth of the other weapons', giving at most ±0.1 degrees of rotation
		// jitter.
		float variation = 0.0001f;
		float posX = Random.Range(-variation, variation);
		float posY = Random.Range(-variation, variation);
		float posZ = Random.Range(-variation, variation);
		_gunModel.localPosition = _gunModelDefaultPosition + new Vector3(posX, posY, posZ);
		_gunModel.localRotation = Quaternion.Euler(_gunModelDefaultRotation + new Vector3(posX, posY, posZ) * 1000);
	}
	
	void DecreaseCharges() {
		if (GetCharges() > 0)
			SetCharges(GetCharges() - _decDeltaCharges);
	}
	
	void IncreaseCharges() {
		float charges = GetCharges();
		if (charges < _maxCharges)
			SetCharges(charges + _incDeltaCharges);
	}
	
	void SetDispsColor () {
		_gunChargeDisplays.materials[0].SetColor("_Color", GetCharges() > 1 ? weaponDispColors[0] : weaponDispColors[1]);
		// For max 8: material 0 lights above 1, material 1 above 4, material 2 above 7.
		_gunChargeDisplays.materials[1].SetColor("_Color", GetCharges() > _maxCharges / 2 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[2].SetColor("_Color", GetCharges() > _maxCharges - 1 ? weaponDispColors[0] : weaponDispColors[1]);
	}
	
	void SetCharges(float charges) {
		PlayerPrefs.SetFloat("Charges1", charges);
	}
	
	float GetCharges() {
		return PlayerPrefs.GetFloat("Charges1", 0f);
	}
	
	public override void RestoreCharges () {
		SetCharges(_maxCharges);
	}
}
