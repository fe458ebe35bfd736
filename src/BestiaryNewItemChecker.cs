/*
 * Hides a row's new-item marker, its second child, once that row has been opened. The opened flag
 * is kept in PlayerPrefs under a key built from currentId. OnEnable checks the saved flag, and a
 * click sets it and hides the marker.
 */
using UnityEngine;

public class BestiaryNewItemChecker : MonoBehaviour
{
    /// <summary>
    /// Ссылка на трансформ ключа для инспектора.
    /// </summary>
    public Transform newKeyTransform;

    public int currentId;

    private Transform tr;

	private void OnEnable ()
	{
        Check();
	}

    public void Check()
    {

        // tr is set here, so OnClick relies on Check having already run from OnEnable.
        tr = transform;
        if (CheckRowOpened(currentId))
        {
            tr.GetChild(1).localScale = Vector3.zero;
        }


    }


    private void OnClick()
    {
        SetRowOpened(currentId);
        tr.GetChild(1).localScale = Vector3.zero;
    }



    private bool CheckRowOpened(int id)
    {
        return PlayerPrefs.GetInt("Row" + id.ToString() + "Opened", 0) == 1;
    }

    private void SetRowOpened(int id)
    {
        PlayerPrefs.SetInt("Row" + id.ToString() + "Opened", 1);
    }
}
