/*
 * Ghost driven each update by a WalkBackward mover given its stored target; sendGameObject
 * animates it when its own object is sent and resets it otherwise.
 */
using UnityEngine;

public class Ghost13_Manfear : Ghost
{
            public Ghost13_Manfear(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
				_move=new WalkBackward();
				GameEventManager.sendGameObject += GetObjectToAnimate;
            }

		~Ghost13_Manfear()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}

        public override void Update()
        {
			_move.DoMove(_tr, _targetPos);
        }
}
