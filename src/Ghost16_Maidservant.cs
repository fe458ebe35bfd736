using UnityEngine;

/// <summary>
/// Each ghost kind only picks a movement style; GhostOperator calls Update each frame while the
/// ghost is active.
/// </summary>
public class Ghost16_Maidservant : Ghost
{
	public Ghost16_Maidservant (int level, float chance, int id, int clss, GameObject obj)
		: base (level, chance, id, clss, obj)
	{
		// Walks slowly toward the target while facing away from it.
		_move = new WalkBackward ();
		GameEventManager.sendGameObject += GetObjectToAnimate;
	}


	/// <summary>
	/// GhostGenerator unsubscribes every ghost when it is disabled, so this finds nothing left to
	/// remove.
	/// </summary>
	~Ghost16_Maidservant ()
	{
		GameEventManager.sendGameObject -= GetObjectToAnimate;
	}



	public override void Update ()
	{
		_move.DoMove (_tr, _targetPos);
	}
}
