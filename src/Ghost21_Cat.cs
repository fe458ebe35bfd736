/*
 * Ghost 21 walks toward its target at 0.1 units per second only while _a reports "Action" as zero,
 * and pauses on any other value.
 */
using UnityEngine;

public class Ghost21_Cat : Ghost
{
	public Ghost21_Cat (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Walk ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost21_Cat ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		if (_a.GetInteger ("Action") == 0)
			_move.DoMove (_tr, _targetPos);
	}
}
