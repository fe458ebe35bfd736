/*
 * Ghost 6 keeps its spawn position and faces the origin on every Update, with its handler attached
 * to sendGameObject while alive.
 */
using UnityEngine;

public class Ghost6_Girllaugh : Ghost
{
	public Ghost6_Girllaugh (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost6_Girllaugh ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
