/*
 * Weapon id 2, running the same charge loop as the other weapons under key Charges2 with a slower
 * drain. Shoot also drives an Animator State parameter. Four display materials show charge
 * thresholds. The runa emission material eases toward orange while firing and toward near-black
 * otherwise, on every fixed step. The display refresh and progress report run only every eleventh
 * step.
 */
using UnityEngine;

public class UberGun : Weapon {

	private SkinnedMeshRenderer _gunDisplaysMR;
	private Animator _animator;
	Color[] weaponDispColors = { new Color (216f/255f, 1, 34f/255f, 1), new Color (45f/255f, 53f/255f, 8f/255f, 1) };
	Color[] weaponRunaColors = { new Color (0.1f, 0.1f, 0.1f, 1), new Color (1f, 0.5f, 0f, 1) };

	public UberGun(GameObject shootPath, Transform gunModel, Renderer gunDisplays, Animator animator) {
		_shootPath = shootPath;
		_gunModel = gunModel;
		// The renderer must carry at least six materials, since indexes up to 5 are used.
		_gunChargeDisplays = gunDisplays.GetComponent<SkinnedMeshRenderer>();
		ParamsUpdate(2);
		if (PlayerPrefs.GetInt("FirstShotWeapon2", 0) == 0) {
			SetCharges(_maxCharges);
			PlayerPrefs.SetInt("FirstShotWeapon2", 1);
		}
		// For example, 15 charges at level 0 last 15 / 0.01 = 1500 steps of fire.
		_decDeltaCharges = 0.01f;
		_gunModelDefaultPosition = _gunModel.localPosition;
		_gunModelDefaultRotation = _gunModel.localEulerAngles;
		_maxCounter = 10;
		_counter = _maxCounter;

		_animator = animator;
	}

	public override void Shoot(bool act) {
		_active = act;
		if (!_active) {
			BlasterSoundPlay.instance.PlayEnd();
		}
		// State 1 means firing and 0 means idle.
		int state = _active ? 1 : 0;
		Animate(state);
	}

	private void Animate (int state) {
		_animator.SetInteger("State", state);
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
			if (!BlasterSoundPlay.instance.au.isPlaying) {
				BlasterSoundPlay.instance.PlayLoop();
			}
		} else {
			IncreaseCharges();
			_shootPath.SetActive(false);
		}

		_counter --;
		if (_counter < 0) {
			_counter = _maxCounter;
			SetDispsColor();
			ParamsUpdate(2);
			if (PlayerPrefs.GetInt("CurrentWeapon") == 2) {
				GameEventManager.SendChargeProgress(GetCharges(), _maxCharges, _incDeltaCharges, _cullDown);
			}
		}
		// This runs outside the throttled block, so the emission fades smoothly on every step.
		SetRunaColor(_active);
	}
	
	void WeaponShake () {
		float variation = 0.0005f;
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
		// For max 15, the lit thresholds are: index 3 above 1, index 1 above 10, index 2 above 5,
		// index 4 above 14.
		_gunChargeDisplays.materials[3].SetColor("_Color", GetCharges() > 1 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[1].SetColor("_Color", GetCharges() > _maxCharges * 2/ 3 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[2].SetColor("_Color", GetCharges() > _maxCharges / 3 ? weaponDispColors[0] : weaponDispColors[1]);
		_gunChargeDisplays.materials[4].SetColor("_Color", GetCharges() > _maxCharges - 1 ? weaponDispColors[0] : weaponDispColors[1]);
	}

	void SetRunaColor (bool act) {
		Color runa = _gunChargeDisplays.materials[5].GetColor("_EmissionColor");
		// With a 0.02 s step, each step moves 0.1 of the way toward the target color.
		runa = Color.Lerp(runa, act ? weaponRunaColors[1] : weaponRunaColors[0], 5 * Time.fixedDeltaTime);
		_gunChargeDisplays.materials[5].SetColor("_EmissionColor", runa);
	}

	void SetCharges(float charges) {
		PlayerPrefs.SetFloat("Charges2", charges);
	}

	float GetCharges() {
		return PlayerPrefs.GetFloat("Charges2", 0f);
	}
	
	public override void RestoreCharges () {
		SetCharges(_maxCharges);
	}
}
