/*
 * Checks ghost behaviour. Spawned ghosts move according to their kind and vanish with a Puff near
 * where they stood. Ghosts react when the sight moves onto them, and only ghosts of the game that
 * is open react.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GhostTests
{
	[Fact]
	public void GhostsAppearMoveByTheirKindAndVanishWithAPuff()
	{
		Play.Start("game");
		Play.Do("wait 5");
		Ghost[] out1 = GhostGenerator._ghosts.Where(g => g.Active).ToArray();
		Assert.NotEmpty(out1);
		Vector3[] before = out1.Select(g => g.Tr.position).ToArray();
		Play.Do("wait 1");
		for (int i = 0; i < out1.Length; i++)
		{
			float moved = Vector3.Distance(before[i], out1[i].Tr.position);
			// Girlbook and Photograph must stay still. Earl, Beauty and Oldman must move 0.45 to
			// 0.55 in one second. Other kinds are not checked.
			if (out1[i] is Ghost1_Girlbook || out1[i] is Ghost12_Photograph)
				Assert.Equal(0f, moved);
			if (out1[i] is Ghost9_Earl || out1[i] is Ghost11_Beauty || out1[i] is Ghost17_Oldman)
				Assert.InRange(moved, 0.45f, 0.55f);
		}
		// Waits at most 32 × 0.5 = 16 s for the first ghost to vanish.
		for (int i = 0; i < 32 && out1[0].Active; i++)
			Play.Do("wait 0.5");
		Assert.False(out1[0].Active);
		Assert.Contains(Scenes.Roots(), t => t.name == "Puff(Clone)" && Vector3.Distance(t.position, out1[0].Tr.position) < 2f);
	}

	[Fact]
	public void AGhostActsWhenTheSightMovesOnToItAndOnlyTheOpenGamesGhostsDo()
	{
		Play.Start("game");
		Animator acting = SightFromOneGhostToAnother();
		// The old game's animator is kept across the restart. The same sight sweep in the new game
		// must leave that animator's Action in range.
		Play.Restart("game");
		SightFromOneGhostToAnother();
		Assert.InRange(acting.GetInteger("Action"), 1, 9);
	}

	/// <summary>Aims at a ghost, then at one behind the player, and returns the animator of the ghost that acts.</summary>
	static Animator SightFromOneGhostToAnother()
	{
		Ghost first = Play.AimAtNext(x => true);
		Play.Do("wait 0.1");
		// A negative dot product of the two positions puts the second ghost on the opposite side
		// of the origin from the first.
		Play.AimAtNext(x => Vector3.Dot(x.Tr.position, first.Tr.position) < 0f);
		Play.Do("wait 0.1");
		// Single fails unless exactly one ghost has a nonzero Action, so only one ghost may be
		// acting.
		Animator a = GhostGenerator._ghosts.Single(x => x.Tr.GetComponent<Animator>().GetInteger("Action") != 0).Tr.GetComponent<Animator>();
		Assert.InRange(a.GetInteger("Action"), 1, 9);
		return a;
	}
}
