/*
 * Ghost 8 walks toward its target at 0.1 units per second, facing it, but only on frames where _a
 * reports "Action" as zero.
 */
using UnityEngine;

public class Ghost8_Skeleton : Ghost
{
	public Ghost8_Skeleton (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Walk ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost8_Skeleton ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		if (_a.GetInteger ("Action") == 0)
			_move.DoMove (_tr, _targetPos);
	}
}
