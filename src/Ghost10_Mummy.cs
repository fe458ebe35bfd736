/*
 * Ghost that moves toward its target with Walk, but only while its Animator's Action is 0, so a
 * triggered animation pauses movement.
 */
using UnityEngine;

public class Ghost10_Mummy : Ghost
{
            public Ghost10_Mummy(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
				_move=new Walk();
				GameEventManager.sendGameObject += GetObjectToAnimate;
            }
		~Ghost10_Mummy()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}
        public override void Update()
        {
			if(_a.GetInteger("Action")==0)
            	_move.DoMove(_tr, _targetPos);
        }
}
