/*
 * Ghost 24 keeps its spawn position and only turns to face the origin each frame through
 * StandAndLook, hooked to sendGameObject while alive.
 */
using UnityEngine;

public class Ghost24_Corpse : Ghost
{
	public Ghost24_Corpse (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost24_Corpse ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
