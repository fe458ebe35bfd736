/*
 * Ghost 3 flies toward its target at 0.5 units per second while facing the origin, hooked to
 * sendGameObject while alive.
 */
using UnityEngine;

public class Ghost3_Monk : Ghost
{
	public Ghost3_Monk (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost3_Monk ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
