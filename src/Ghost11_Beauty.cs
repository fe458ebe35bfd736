/*
 * Ghost that moves toward its target with FlyAndLook every update and plays a random animation
 * when GameEventManager.sendGameObject names its object.
 */
using UnityEngine;

public class Ghost11_Beauty : Ghost
{
            public Ghost11_Beauty(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
				_move=new FlyAndLook();
				GameEventManager.sendGameObject += GetObjectToAnimate;
            }

		~Ghost11_Beauty()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}

        public override void Update()
        {
            _move.DoMove(_tr, _targetPos);
        }
}
