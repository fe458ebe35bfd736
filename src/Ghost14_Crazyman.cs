/*
 * Ghost built like Ghost11_Beauty: a FlyAndLook mover driven every update plus the shared
 * sendGameObject animation hook, subscribed in the constructor.
 */
using UnityEngine;

public class Ghost14_Crazyman : Ghost
{
            public Ghost14_Crazyman(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
                _move=new FlyAndLook();
				GameEventManager.sendGameObject += GetObjectToAnimate;

            }

		~Ghost14_Crazyman()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}

        public override void Update()
        {
            _move.DoMove(_tr, _targetPos);
        }
}
