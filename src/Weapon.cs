/*
 * Abstract base holding the state that each weapon shares: model transforms, shot path, display
 * renderer, firing flag, charge limits and rates, and a step counter. Subclasses implement Shoot,
 * FixedUpdate and RestoreCharges. ParamsUpdate reloads limits from WeaponsDataSetter tables.
 */
using UnityEngine;

public abstract class Weapon {
	
	protected Transform _gunModel;
	protected Vector3 _gunModelDefaultPosition;
	protected Vector3 _gunModelDefaultRotation;
	protected GameObject _shootPath;
	protected Renderer _gunChargeDisplays;
	protected Animation[] _gunAnimation;
	protected bool _active;
	protected float _maxCharges;
	protected float _decDeltaCharges;
	protected float _incDeltaCharges;
	protected float _cullDown;
	protected int _counter;
	protected int _maxCounter;
	
	public abstract void Shoot(bool act);
	
	public abstract void FixedUpdate();
	
	public abstract void RestoreCharges();

	public void ParamsUpdate (int weaponId) {
		// The level must stay within 0 to 9, or the table lookups throw.
		int upgradeLevel = PlayerPrefs.GetInt("Weapon" + weaponId.ToString() + "UpgradeLevel", 0);
		_maxCharges = WeaponsDataSetter.chargesLevels[weaponId, upgradeLevel];
		_cullDown = WeaponsDataSetter.cooldownLevels[weaponId, upgradeLevel];
		// Refill per step equals max × step / cooldown, so an empty weapon fills in _cullDown
		// seconds; for level 0 of weapon 0 that is 180 s.
		_incDeltaCharges = Time.fixedDeltaTime * _maxCharges / _cullDown;
	}
}
