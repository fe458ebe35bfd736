/*
 * Moves this object to the position carried by each flash event, so it follows where the latest
 * catch effect appeared.
 */
using UnityEngine;

public class DposGetter : MonoBehaviour {

	Transform _tr;

	void Start( ) {
	
		_tr = transform;

	}

	void OnEnable( ) {
	
		GameEventManager.flash += SetPos;

	}

	void OnDisable( ) {
	
		GameEventManager.flash -= SetPos;

	}

	void SetPos( int ghostId, Vector3 pos, int weaponId, bool activate )
	{
		_tr.position = pos;
	}
}
