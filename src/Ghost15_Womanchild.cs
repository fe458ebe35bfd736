/*
 * Ghost with no mover and an empty Update, so it has no movement of its own; it only reacts to
 * sendGameObject animation requests.
 */
using UnityEngine;

public class Ghost15_Womanchild : Ghost
{
            public Ghost15_Womanchild(int level, float chance, int id, int clss, GameObject obj):base(level, chance, id, clss, obj)
            {
				GameEventManager.sendGameObject += GetObjectToAnimate;
            }

		~Ghost15_Womanchild()
		{
			GameEventManager.sendGameObject -= GetObjectToAnimate;
		}

        public override void Update()
        {
        }
}
