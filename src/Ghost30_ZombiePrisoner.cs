/*
 * Ghost 30 holds its position and only turns toward the origin every frame through StandAndLook,
 * listening on sendGameObject while it exists.
 */
using UnityEngine;

public class Ghost30_ZombiePrisoner : Ghost
{
	public Ghost30_ZombiePrisoner (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost30_ZombiePrisoner ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
