/*
 * Ghost 32 walks toward its target at 0.1 units per second each frame, facing it, and listens on
 * sendGameObject while alive.
 */
using UnityEngine;

public class Ghost32_Elf : Ghost
{
	public Ghost32_Elf (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Walk ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost32_Elf ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
