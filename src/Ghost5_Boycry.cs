/*
 * Ghost 5 does not move; each frame StandAndLook turns it toward the origin, and it stays
 * subscribed to sendGameObject until finalized.
 */
using UnityEngine;

public class Ghost5_Boycry : Ghost
{
	public Ghost5_Boycry (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost5_Boycry ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
