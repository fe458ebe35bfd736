/*
 * Ghost 1 never changes position: StandAndLook only turns it toward the origin each frame, and it
 * listens on sendGameObject from construction onward.
 */
using UnityEngine;

public class Ghost1_Girlbook : Ghost
{
	public Ghost1_Girlbook (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}


	~Ghost1_Girlbook ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}


	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
