/*
 * Ghost 9 flies via FlyAndLook, facing the origin while moving toward its target, and listens on
 * sendGameObject while alive.
 */
using UnityEngine;

public class Ghost9_Earl : Ghost
{
	public Ghost9_Earl (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost9_Earl ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
