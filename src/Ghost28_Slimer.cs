/*
 * Ghost 28 drifts toward its target at 0.5 units per second while always facing the origin, and
 * listens on sendGameObject while alive.
 */
using UnityEngine;

public class Ghost28_Slimer : Ghost
{
	public Ghost28_Slimer (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost28_Slimer ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
