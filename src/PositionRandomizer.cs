/*
 * Makes the object jitter around its starting local position. Every 0.1 to 0.5 seconds it tweens
 * with LeanTween to a random offset of up to 0.1 in x and y, cancelling the previous tween first.
 * The rest position is captured once in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PositionRandomizer : MonoBehaviour {

    GameObject obj;
    Coroutine cor;
    Vector3 locPos;

	void Awake( ) {
	
		obj = gameObject;
		locPos = obj.transform.localPosition;

	}

	void OnEnable( ) {

        cor = StartCoroutine(Randomizer());

    }

	void OnDisable( ) {

        StopCoroutine(cor);

    }

	IEnumerator Randomizer( )
    {
        float maxRange = 0.1f;

		while( true )
        {
            float time = Random.Range(0.1f, 0.5f);
            float x = Random.Range(-maxRange, maxRange);
            float y = Random.Range(-maxRange, maxRange);

            
            LeanTween.cancel( obj );
            LeanTween.moveLocal(obj, locPos + new Vector3(x, y, 0), time).setEase(LeanTweenType.easeInOutSine);

            yield return new WaitForSeconds(time);
        }

    }
}
