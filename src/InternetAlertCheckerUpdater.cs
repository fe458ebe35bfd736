using UnityEngine;
using System.Collections;

/// <summary>
/// Показывает алерт отсутствия интернета
/// и скрывает его, когда интернет есть
/// </summary>
public class InternetAlertCheckerUpdater : MonoBehaviour
{
    Coroutine cor;
    Transform tr;

    void OnEnable()
    {
        tr = transform;
        // Scaling to zero hides the alert but keeps the object active, so this loop keeps polling.
        cor = StartCoroutine(MyUpdate());
    }
    void OnDisable()
    {
        StopCoroutine(cor);
    }

    IEnumerator MyUpdate()//корутина проверки интернета
    {
        while (true)
        {
            if(InternetChecker.internetOn)
            {
                tr.localScale = Vector3.zero;
            }
            else
            {
                tr.localScale = Vector3.one;
            }
            // Polling every 0.1 s means the alert can lag a connection change by up to a tenth of
            // a second.
            yield return new WaitForSeconds(0.1f);
        }
    }
}
