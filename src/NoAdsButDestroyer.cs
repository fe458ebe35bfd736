/*
 * Checks the NoAds preference every half second and destroys this object once it is nonzero.
 */
using System.Collections;
using UnityEngine;

public class NoAdsButDestroyer : MonoBehaviour
{
    private IEnumerator Start()
    {
        while (true)
        {
            if (PlayerPrefs.GetInt("NoAds", 0) != 0)
            {
                DestroyObject(gameObject);
            }

            yield return new WaitForSeconds(0.5f);
        }
    }
}
