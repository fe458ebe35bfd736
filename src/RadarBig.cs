/*
 * Builds one radar dot per generator ghost by cloning donorDot. Every half second it places each
 * dot from its ghost's world x and z, colors it and hides it while the ghost is inactive. The
 * bigRadar event shows or hides the panel by scale and sends the matching illumination event.
 */
using UnityEngine;
using System.Collections;

public class RadarBig : MonoBehaviour 
{
	public GameObject donorDot;

	Transform[] dot;
	int count;
	UISprite[] dotSprite;

	void Start ()
	{
		count = GhostGenerator._ghosts.Count;
		dot = new Transform[count];
		// Dot i mirrors GhostGenerator._ghosts[i]; the donor itself is dot 0, and clones fill
		// indices 1 to count − 1.
		dot[0] = donorDot.transform;
		dotSprite = new UISprite[count];
		dotSprite[0] = dot[0].GetComponent<UISprite>();
		for (int i=1; i<count; i++)
		{
			dot[i] = (Instantiate(donorDot, donorDot.transform.position, Quaternion.identity) as GameObject).transform;
			// Clones share the donor's parent so that their local positions use the same radar
			// space; their scale is reset after reparenting.
			dot[i].parent = donorDot.transform.parent;
			dot[i].localScale = Vector3.one;
			dotSprite[i] = dot[i].GetComponent<UISprite>();
		}
		// Show(false) also sends the hide-illumination event at startup.
		Show(false);
		StartCoroutine(MyUpdate());
		transform.localScale = Vector3.zero;
	}

	void OnEnable()
	{
		GameEventManager.bigRadar += Show;
	}

	void OnDisable()
	{
		GameEventManager.bigRadar -= Show;
	}

	void Show(bool b)
	{
		if (b)
		{
			transform.localScale = Vector3.one;
			GameEventManager.SendShowIllumin();
		}
		else
		{
			transform.localScale = Vector3.zero;
			GameEventManager.SendHideIllumin();
		}
	}

	IEnumerator MyUpdate()
	{
		while (true)
		{
			for (int i=0; i<dot.Length; i++)
			{
				Ghost g = GhostGenerator._ghosts[i];
				Vector3 p = g.Tr.position;

				dotSprite[i].color = g.ObjectColor;
				// World x and z map to radar x and y at 40 units per world unit; for example, a
				// ghost at (1, y, −0.5) sits at (40, −20).
				dot[i].localPosition = 40f * new Vector3(p.x, p.z, 0f);
				dot[i].localScale = g.Active ? Vector3.one : Vector3.zero;
			}
			// Dots update twice per second, so they jump rather than glide.
			yield return new WaitForSeconds(0.5f);
		}
	}
}
