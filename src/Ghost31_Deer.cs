/*
 * Ghost 31 runs toward its target at 0.5 units per second every frame, facing it, with no "Action"
 * check before moving.
 */
using UnityEngine;

public class Ghost31_Deer : Ghost
{
	public Ghost31_Deer (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Run ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost31_Deer ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
