/*
 * Ghost 22 walks toward its target every frame at 0.1 units per second, facing where it goes, and
 * listens on sendGameObject.
 */
using UnityEngine;

public class Ghost22_Zombie : Ghost
{
	public Ghost22_Zombie (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Walk ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost22_Zombie ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
