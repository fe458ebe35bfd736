/*
 * Ghost 17 flies with FlyAndLook: each Update turns it toward the origin and drifts it toward
 * _targetPos, while it stays subscribed to sendGameObject.
 */
using UnityEngine;

public class Ghost17_Oldman : Ghost
{
	public Ghost17_Oldman (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost17_Oldman ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}


	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
