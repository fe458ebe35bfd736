using UnityEngine;

/// <summary>
/// A ghost's way of moving: each frame it turns and moves the ghost toward its target.
/// </summary>
public interface IMovable
{
	void DoMove (Transform tr, Vector3 targetPos);
}
