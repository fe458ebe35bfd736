/*
 * Animates the radar sprite's fill. While any ghost is active, checked every half second, the fill
 * chases a new random target between 0.5 and 1 each frame; otherwise it eases down to empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RadarReaction : MonoBehaviour {

    UISprite spr;
    bool activity;

	void Start( ) {

		activity = false;
        spr = GetComponent<UISprite>();
        StartCoroutine(CheckActivity());
	}

    IEnumerator CheckActivity()
    {
        while (true)
        {
            activity = false;
            foreach (Ghost ghost in GhostGenerator._ghosts)
            {
                activity |= ghost.Active;
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

	void Update( ) {
        float val = 0.0f;
	    if(activity)
        {
            val = Random.Range(0.5f, 1.0f);
        }

        spr.fillAmount = Mathf.Lerp( spr.fillAmount, val, 10.0f * Time.deltaTime );
	}
}
