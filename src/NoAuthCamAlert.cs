/*
 * Shrinks this object to zero scale when enabled and shows it at full scale when noAuthCamera
 * fires.
 */
using UnityEngine;

public class NoAuthCamAlert : MonoBehaviour
{
	private Transform tr;

	private void OnEnable()
	{
		tr = transform;
        tr.localScale = Vector3.zero;
		GameEventManager.noAuthCamera += Show;
	}

	private void OnDisable()
	{
		GameEventManager.noAuthCamera -= Show;
	}

	private void Show()
	{
        tr.localScale = Vector3.one;
	}
}
