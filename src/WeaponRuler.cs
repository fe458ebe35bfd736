using UnityEngine;
using System.Collections.Generic;

public class WeaponRuler : MonoBehaviour {
	
	public GameObject[] shootPaths;
	public Transform[] gunModels;
	public Renderer[] gunDisplays;
	public Transform witchPendantTorus;
	public Animator uberGunAnimator;

	/// <summary>
	/// The list index is the weapon id used by the PlayerPrefs keys and CurrentWeapon, so the order
	/// of adding matters.
	/// </summary>
	List<Weapon> weapons = new List<Weapon>();

	/// <summary>
	/// All three inspector arrays must hold at least three entries in the same weapon order.
	/// </summary>
	void Awake () {
		int index = 0;
		weapons.Add(new Blaster(shootPaths[index], gunModels[index], gunDisplays[index]));
		index = 1;
		weapons.Add(new WitchPendant(shootPaths[index], gunModels[index], gunDisplays[index], witchPendantTorus));
		index = 2;
		weapons.Add(new UberGun(shootPaths[index], gunModels[index], gunDisplays[index], uberGunAnimator));
	}

	void OnEnable () {
		GameEventManager.shoot += Shoot;
		GameEventManager.restoreCharges += RestoreCharges;
	}
	void OnDisable () {
		GameEventManager.shoot -= Shoot;
		GameEventManager.restoreCharges -= RestoreCharges;
	}

	void Shoot(bool act) {
		// A CurrentWeapon value outside 0 to 2 would throw here.
		int weaponId = PlayerPrefs.GetInt("CurrentWeapon", 0);
		weapons[weaponId].Shoot(act);
	}

	void RestoreCharges() {
		int weaponId = PlayerPrefs.GetInt("CurrentWeapon", 0);
		weapons[weaponId].RestoreCharges();
	}

	/// <summary>
	/// Called each fixed step, so the per-tick drain and refill keep to the fixed step, whatever
	/// the frame rate.
	/// </summary>
	void FixedUpdate () {
		// Every weapon ticks each step, so unequipped weapons keep refilling.
		weapons[0].FixedUpdate();
		weapons[1].FixedUpdate();
		weapons[2].FixedUpdate();
	}
}
