/*
 * Ghost 4 walks toward _targetPos at 0.1 units per second, facing it every frame, and listens on
 * sendGameObject.
 */
using UnityEngine;

public class Ghost4_Prisoner : Ghost
{
	public Ghost4_Prisoner (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new Walk ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost4_Prisoner ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
