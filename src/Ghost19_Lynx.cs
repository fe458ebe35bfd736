/*
 * Ghost 19 runs toward its target, facing it, at 0.5 units per second, but only on frames where
 * the "Action" integer read from _a is not zero.
 */
using UnityEngine;

public class Ghost19_Lynx : Ghost
{
	public Ghost19_Lynx (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Run ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost19_Lynx ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		if (_a.GetInteger ("Action") != 0)
			_move.DoMove (_tr, _targetPos);
	}
}
