/*
 * Ghost 23 stays in place and turns toward the origin, but only while the "Action" integer from _a
 * is zero; otherwise its facing is left as it was.
 */
using UnityEngine;

public class Ghost23_Samurai : Ghost
{
	public Ghost23_Samurai (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		_move = new StandAndLook ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}

	~Ghost23_Samurai ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		if (_a.GetInteger ("Action") == 0)
			_move.DoMove (_tr, _targetPos);
	}
}
