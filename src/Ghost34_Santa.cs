/*
 * Ghost 34 stays put and turns to face the origin on every Update, with GetObjectToAnimate
 * attached to sendGameObject from construction.
 */
using UnityEngine;

public class Ghost34_Santa : Ghost
{
	public Ghost34_Santa (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost34_Santa ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
