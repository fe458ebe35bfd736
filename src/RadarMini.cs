/*
 * Every half second, finds the nearest active ghost, tints the radar dot with its colour and
 * places the dot at ten times the ghost's world x and z. The dot is shown only on every other tick
 * and only while a ghost exists, so it blinks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RadarMini : MonoBehaviour {

    public Transform dot;
    public Transform player;
    UISprite dotSprite;
    bool ghostExists;

    void Start( ) {
	
		ghostExists = false;
        dotSprite = dot.GetComponent<UISprite>();
        StartCoroutine(MyUpdate());

	}

    IEnumerator MyUpdate( )
    {
        int id = 0;
        while (true)
        {
            id++;
            Color clr; 
            Vector3 pos = NearestGhost( out clr );
            dotSprite.color = clr;

            // A ghost at world (1.5, 0, -2) gives a dot local position of (15, -20, 0).
            dot.localPosition = 10.0f * new Vector3(pos.x, pos.z, 0.0f);
            dot.localScale = ( id % 2 == 0 && ghostExists ) ? Vector3.one : Vector3.zero;
            yield return new WaitForSeconds(0.5f);
        }

    }

    Vector3 NearestGhost( out Color c )
    {
        float sqrMin = float.MaxValue;
        Vector3 vectorMin = Vector3.zero;
		ghostExists = false;
        c = Color.white;
        for (int i = 0; i < GhostGenerator._ghosts.Count; i++)
        {
            Ghost ghost = GhostGenerator._ghosts[i];
            float sqrM = (ghost.Tr.position - player.position).sqrMagnitude;
            if (ghost.Active && sqrM < sqrMin)
            {
                sqrMin = sqrM;
                vectorMin = ghost.Tr.position;
                ghostExists = true;
                c = ghost.ObjectColor;
			}
        }
        // With no active ghost, this is the zero vector and c stays white.
        return vectorMin;
    }
}
