/*
 * Ghost 29 flies via FlyAndLook: each frame it looks at the origin and moves toward _targetPos,
 * with GetObjectToAnimate hooked to sendGameObject.
 */
using UnityEngine;

public class Ghost29_TwoFacedLady : Ghost
{
	public Ghost29_TwoFacedLady (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost29_TwoFacedLady ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
