/*
 * Ghost 25 flies with FlyAndLook, facing the origin while moving toward _targetPos at 0.5 units
 * per second, and subscribes to sendGameObject when built.
 */
using UnityEngine;

public class Ghost25_Flyingdutchman : Ghost
{
	public Ghost25_Flyingdutchman (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new FlyAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost25_Flyingdutchman ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
