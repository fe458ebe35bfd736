/*
 * Ghost that passes its target to a StandAndLook mover every update and, via sendGameObject, plays
 * a random animation when its own object is sent.
 */
using UnityEngine;

public class Ghost12_Photograph : Ghost
{
            public Ghost12_Photograph(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
				_move=new StandAndLook();
				GameEventManager.sendGameObject += GetObjectToAnimate;
            }

		~Ghost12_Photograph()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}

        public override void Update()
        {
            _move.DoMove(_tr, _targetPos);
        }
}
