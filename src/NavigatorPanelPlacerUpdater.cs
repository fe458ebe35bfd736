/*
 * While enabled, polls the NoAds preference every half second, placing this object 188 units up
 * when it is zero and at the local origin otherwise.
 */
using System.Collections;
using UnityEngine;

public class NavigatorPanelPlacerUpdater : MonoBehaviour
{
    private Coroutine cor;
    private Transform tr;

    private void OnEnable()
    {
        tr = transform;
        cor = StartCoroutine(MyUpdate());
    }

    private void OnDisable()
    {
        StopCoroutine(cor);
    }

    private IEnumerator MyUpdate()
    {
        while (true)
        {
            // A missing key also reads as zero.
            if (PlayerPrefs.GetInt("NoAds") == 0)
            {
                tr.localPosition = new Vector3(0f, 188f, 0f);
            }
            else
            {
                tr.localPosition = new Vector3(0f, 0f, 0f);
            }
            yield return new WaitForSeconds(0.5f);
        }
    }


}
