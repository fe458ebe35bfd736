/*
 * Frames the nearest on-screen active ghost with four animated corner sprites and colors the
 * crosshair. Once per frame, the Start coroutine picks a target with CheckTarget. It merges the
 * screen-space boxes of the target's renderers and converts them into corner positions. It then
 * eases the corners toward those positions. SetColors makes the frame green while a target exists
 * and white otherwise, and turns the sight sprites red whenever the sight lies outside the current
 * frame. When the target changes from one ghost to another, the new object is sent through
 * GameEventManager.
 */
using UnityEngine;
using System.Collections;

public class GetObjectBounds : MonoBehaviour 
{
	GameObject target = null;
	GameObject previousTarget = null;

	public Camera cam;
	public float margin;
	Vector3[] pts = new Vector3[8];
	public Transform LT, LB, RT, RB;
	public Transform sight;
	public Transform sight2;

	UISprite[] LR;
	UISprite sightSpr, sightSpr2;

	IEnumerator Start()
	{
		// Viewport fractions are scaled by these to get corner positions relative to the center;
		// for example, viewport x 0.25 gives 1920 × (0.25 − 0.5) = −480.
		float camSizeV = 1080f, camSizeH = 1920f;

		// These corner targets live outside the loop, so when a target is found but counts as not
		// visible they keep the values from an earlier frame.
		Vector3 nlt, nlb, nrt, nrb;
		nlt = nlb = nrt = nrb = Vector3.zero;

		float smoothSpeed = 10f;
		float dist = 50f;	// Стартовое смещение точек рамки, чтобы не видно было

		LR = new UISprite[] {LT.GetComponent<UISprite>(), LB.GetComponent<UISprite>(), RT.GetComponent<UISprite>(), RB.GetComponent<UISprite>()};
		sightSpr = sight.GetComponent<UISprite>();
		sightSpr2 = sight2.GetComponent<UISprite>();

		while(true)
		{
			target = CheckTarget();
			if (target != null)
			{
				// The event fires only when one target replaces another. previousTarget starts
				// null and is never cleared, so the first target ever found sends no event.
				if (previousTarget != null && previousTarget != target)
				{
					GameEventManager.SendGameObject(target);
				}

				// Seeded with opposite extremes so that the first renderer's box replaces them.
				Vector3 max = new Vector3 (float.MinValue, float.MinValue, float.MinValue);
		        Vector3 min = new Vector3 (float.MaxValue, float.MaxValue, float.MaxValue);

				Transform[] resourceRenderer = target.GetComponentsInChildren<Transform>();

				bool visible = true;

				foreach (Transform re in resourceRenderer)
		        {
		            if(re.GetComponent<Renderer>() != null)
		            {
		                Bounds bd = re.GetComponent<Renderer>().bounds;

						// A bounds center behind the camera has negative screen z. The whole
						// target then counts as not visible, and the frame keeps its previous
						// corners and colors.
						if (cam.WorldToScreenPoint (bd.center).z < 0)
						{
							visible = visible & false;
							continue;
						}

		                // Projects the eight corners of the world-space box; their per-axis
		                // minimum and maximum give its extent in viewport units.
		                pts [0] = cam.WorldToViewportPoint (new Vector3 (bd.center.x + bd.extents.x, bd.center.y + bd.extents.y, bd.center.z + bd.extents.z));
		                pts [1] = cam.WorldToViewportPoint (new Vector3 (bd.center.x + bd.extents.x, bd.center.y + bd.extents.y, bd.center.z - bd.extents.z));
		                pts [2] = cam.WorldToViewportPoint (new Vector3 (bd.center.x + bd.extents.x, bd.center.y - bd.extents.y, bd.center.z + bd.extents.z));
		                pts [3] = cam.WorldToViewportPoint (new Vector3 (bd.center.x + bd.extents.x, bd.center.y - bd.extents.y, bd.center.z - bd.extents.z));
		                pts [4] = cam.WorldToViewportPoint (new Vector3 (bd.center.x - bd.extents.x, bd.center.y + bd.extents.y, bd.center.z + bd.extents.z));
		                pts [5] = cam.WorldToViewportPoint (new Vector3 (bd.center.x - bd.extents.x, bd.center.y + bd.extents.y, bd.center.z - bd.extents.z));
		                pts [6] = cam.WorldToViewportPoint (new Vector3 (bd.center.x - bd.extents.x, bd.center.y - bd.extents.y, bd.center.z + bd.extents.z));
		                pts [7] = cam.WorldToViewportPoint (new Vector3 (bd.center.x - bd.extents.x, bd.center.y - bd.extents.y, bd.center.z - bd.extents.z));

		                Vector3 m = pts[0], M = pts[0];

		                for (int i=1; i<pts.Length; i++)
		                {
		                    m = Vector3.Min(m, pts[i]);
		                    M = Vector3.Max(M, pts[i]);
		                }

						min = Vector3.Min(min, m);
						max = Vector3.Max(max, M);

						visible = visible & true;
					}
				}

				// If no child has a Renderer, min and max keep their seeds, and the clamps put the
				// left edge at +lim and the right edge at −lim.
				if (visible)
				{
					float X_l, X_r, Y_u, Y_d;


					// Each edge is kept within size/2.1 of the center; for example, max.x 1.2
					// gives 1344, which is pinned to 1920/2.1 ≈ 914.3.
					X_l = ClampBound(camSizeH * (min.x - 0.5f), camSizeH/2.1f);
					X_r = ClampBound(camSizeH * (max.x - 0.5f), camSizeH/2.1f);
					Y_u = ClampBound(camSizeV * (min.y - 0.5f), camSizeV/2.1f);
					Y_d = ClampBound(camSizeV * (max.y - 0.5f), camSizeV/2.1f);

					// Viewport y grows upward, so Y_d from max.y is the top edge and Y_u from
					// min.y is the bottom edge.
					nlt = new Vector3(X_l, Y_d, 0f);
					nlb = new Vector3(X_l, Y_u, 0f);
					nrt = new Vector3(X_r, Y_d, 0f);
					nrb = new Vector3(X_r, Y_u, 0f);

					SetColors(LR, true);
				}
				
				previousTarget = target;
			}

			// Анимация рамки
			else if (target == null)
			{
				// With no target, the corners shrink to a square reaching dist (50) from the
				// center on each side.
				nlt = new Vector3(-dist, dist, 0f);
				nlb = new Vector3(-dist, -dist, 0f);
				nrt = new Vector3(dist, dist, 0f);
				nrb = new Vector3(dist, -dist, 0f);

				SetColors(LR, false);
			}

			// исполняем анимацию
			LT.localPosition = Vector3.Lerp(LT.localPosition, nlt, smoothSpeed * Time.deltaTime);
			// Each corner covers a smoothSpeed × deltaTime share of its remaining gap per frame,
			// about 17% at 60 fps, so it eases in rather than snapping.
			LB.localPosition = Vector3.Lerp(LB.localPosition, nlb, smoothSpeed * Time.deltaTime);
			RT.localPosition = Vector3.Lerp(RT.localPosition, nrt, smoothSpeed * Time.deltaTime);
			RB.localPosition = Vector3.Lerp(RB.localPosition, nrb, smoothSpeed * Time.deltaTime);

			// Resumes once per rendered frame for as long as the component runs.
			yield return new WaitForEndOfFrame();
		}
	}

	float ClampBound(float value, float lim)
	{
		return Mathf.Clamp(value, -lim, lim);
	}

	void SetColors(UISprite[] spr, bool selected)
	{
		Color color;
		// Compares the sight only, not sight2, with the corners' current animated positions rather
		// than their targets, taking LT as upper-left and RB as lower-right.
		bool inTheFrame = sight.localPosition.x >= LT.localPosition.x &&
						  sight.localPosition.y <= LT.localPosition.y &&
						  sight.localPosition.x <= RB.localPosition.x &&
						  sight.localPosition.y >= RB.localPosition.y;

		if (selected)
			color = Color.green;
		else
			color = Color.white;

		for (int i=0; i<spr.Length; i++)
			spr[i].color = color;

		// Inside the frame, the sight takes the frame color; outside it turns red, whether or not
		// a target is selected.
		if (inTheFrame)
		{
			sightSpr.color = color;
			sightSpr2.color = color;
		}
		else
		{
			sightSpr.color = Color.red;
			sightSpr2.color = Color.red;
		}
	}

	GameObject CheckTarget()
	{
		// Squared distances keep the same order as real distances, so no square root is needed.
		float minDist = float.MaxValue;
		GameObject tar = null;
		for (int i=0; i<GhostGenerator._ghosts.Count; i++)
		{
			if (GhostGenerator._ghosts[i].Active)
			{
				Vector3 screenPoint = cam.WorldToViewportPoint(GhostGenerator._ghosts[i].Tr.position);
				// Counts as on screen if the ghost is in front of the camera and within a 10%
				// margin past each viewport edge; for example, x = 1.05 still counts.
				bool onScreen = screenPoint.z > 0f && screenPoint.x > -.1f && screenPoint.x < 1.1f && screenPoint.y > -.1f && screenPoint.y < 1.1f;

				if (onScreen)
				{
					float currentDist = (cam.transform.position - GhostGenerator._ghosts[i].Tr.position).sqrMagnitude;
					if (currentDist < minDist)
					{
						minDist = currentDist;
						tar = GhostGenerator._ghosts[i].Obj;
					}
				}
			}
		}
		// Null when no active ghost qualifies, which sends Start into the idle-frame branch.
		return tar;
	}
}
