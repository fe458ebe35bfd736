/*
 * Wiggles this object around its starting Z angle forever: after a random 7 to 15 second pause it
 * tweens eight times, alternately 3 degrees each way.
 */
using System.Collections;
using UnityEngine;

public class NoAdsButAnimation : MonoBehaviour
{
    private GameObject _g;
    private IEnumerator Start()
    {
        float delay = 0.07f;
        _g = gameObject;
        float startRotZ = _g.transform.localEulerAngles.z;
        while (true)
        {
            bool left = true;
            yield return new WaitForSeconds(UnityEngine.Random.Range(7f, 15f));
            for (int i = 0; i < 8; i++)
            {
                LeanTween.rotateLocal(_g, new Vector3(0f, 0f, startRotZ + (left ? -3f : 3f)), delay);
                left = !left;
                yield return new WaitForSeconds(delay);
            }
            // The last tween ends at +3 degrees, so this snaps back to the exact start angle.
            _g.transform.localRotation = Quaternion.Euler(0f, 0f, startRotZ);
        }
    }
}
