/*
 * Turns trigger contacts with objects tagged "ghost" into attack and catch events. Entering starts
 * an attack only when the ghost's level is within reach of the saved weapon index, and otherwise
 * raises the can't-catch alert. Leaving or disabling the trigger stops the attack. When a catch
 * event arrives, it sends the flash effect, counts the ghost and shows the reward label at the
 * ghost's averaged position.
 */
using UnityEngine;

public class GunAttackTrigger : MonoBehaviour {

    int curId = -1;
    int curClass = -1;

	void Start( ) {
	
	
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "ghost")
        {
			int id = GetId( col.gameObject );

			// A ghost of level L needs weapon index L - 1 or higher, so level 3 passes with weapon
			// 2 or 3 but not with weapon 1.
			if( GhostGenerator._ghosts[id].Level - 1 <= PlayerPrefs.GetInt("CurrentWeapon") )
			{
				curId = id;
				curClass = GhostGenerator._ghosts[id].Clss;

	            GameEventManager.SendAttackGhost(id, GhostGenerator._ghosts[id].Clss, true);
	            Debug.Log("enter");
			}else
			{
				GameEventManager.SendCantCatchAlert( );
			}
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.tag == "ghost")
        {
            int id = GetId(col.gameObject);
            if (GhostGenerator._ghosts[id].isCatchable)
            {
                curId = -1;
                GameEventManager.SendAttackGhost(id, GhostGenerator._ghosts[id].Clss, false);
                Debug.Log("exit");
            }
        }
    }

	void OnEnable( ) {
	
		GameEventManager.catchGhost += CatchGhost;

	}

	void OnDisable( ) {
	
		GameEventManager.catchGhost -= CatchGhost;

        // Ends any attack still running when the trigger is switched off, using the last ghost
        // that was entered.
        GameEventManager.SendAttackGhost(curId, curClass, false);
        Debug.Log("exit");
    }

    void CatchGhost( int ghostId ) // метод для поимки призрака
    {
		GameEventManager.SendFlash( ghostId, TruePos(GhostGenerator._ghosts[ghostId].Tr), GetWpnId(), true ); // отправляем событие для эффекта поимки призрака
		Debug.Log("catched!");

        new CheckUserLevel().GhostCountUp( GhostGenerator._ghosts[ghostId].Id );
        GameEventManager.SendGhostId( GhostGenerator._ghosts[ghostId].Id );
		GameEventManager.SendShowAddLabel( GhostGenerator._ghosts[ghostId].Clss, TruePos(GhostGenerator._ghosts[ghostId].Tr) ); // отправляем событие для отображения появляющейся надписи
	}

	int GetWpnId( )
	{
		return PlayerPrefs.GetInt( "CurrentWeapon", 0 );
	}

	int GetId( GameObject obj ) // метод для получения номера призрака в списке
	{
		for (int i = 0; i < GhostGenerator._ghosts.Count; i++) 
		{
			if( GhostGenerator._ghosts[i].Obj == obj )
			{
				return i;
			}
		}
		return -1;
	}

	Vector3 TruePos( Transform obj ) // метод для получения центровой позиции для каждого призрака
	{
		Vector3 pos = Vector3.zero;
		int n = 0;
		// The list includes the root transform itself, so n is at least 1; a root at (0,0,0) with
		// one child at (2,0,0) gives (1,0,0).
		foreach( Transform t in obj.GetComponentsInChildren<Transform>() )
		{
			n++;
			pos += t.position;
		}
		pos /= n;
		return pos;
	}
}
