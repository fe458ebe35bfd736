/*
 * Provides the IMovable strategies ghosts apply once per frame: each turns the transform and,
 * except StandAndLook, moves it toward the target with Vector3.MoveTowards, which stops at the
 * target instead of overshooting. Flying and running advance 0.5 units per second, walking 0.1.
 */
using UnityEngine;

public class FlyAndLook : IMovable
{
	#region IMovable implementation
	public FlyAndLook ()
	{
	}

	public void DoMove (Transform tr, Vector3 targetPos)
	{
		tr.LookAt (Vector3.zero);
		tr.position = Vector3.MoveTowards (tr.position, targetPos, 0.5f * Time.deltaTime);
	}
	#endregion
}


public class Run : IMovable
{
	#region IMovable implementation
	public Run ()
	{
	}

	public void DoMove (Transform tr, Vector3 targetPos)
	{
		tr.LookAt (targetPos);
		tr.position = Vector3.MoveTowards (tr.position, targetPos, 0.5f * Time.deltaTime);
	}
	#endregion
}


public class StandAndLook : IMovable
{
	#region IMovable implementation
	public StandAndLook ()
	{
	}

	public void DoMove (Transform tr, Vector3 targetPos)
	{
		tr.LookAt (Vector3.zero);
	}
	#endregion
}

public class Walk : IMovable
{
	#region IMovable implementation
	public Walk ()
	{
	}

	public void DoMove (Transform tr, Vector3 targetPos)
	{
		tr.LookAt (targetPos);
		tr.position = Vector3.MoveTowards (tr.position, targetPos, 0.1f * Time.deltaTime);
	}
	#endregion
}

public class WalkBackward : IMovable
{
	#region IMovable implementation
	public WalkBackward ()
	{
	}

	public void DoMove (Transform tr, Vector3 targetPos)
	{
		tr.LookAt (targetPos);
		// LookAt aims at the target; rebuilding the rotation from yaw plus 180 turns the back
		// toward it and drops any pitch or roll.
		tr.rotation = Quaternion.Euler (new Vector3 (0, tr.eulerAngles.y + 180f, 0));
		tr.position = Vector3.MoveTowards (tr.position, targetPos, 0.1f * Time.deltaTime);
	}
	#endregion
}
