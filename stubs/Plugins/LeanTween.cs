// Stand-in for the LeanTween library: moveLocal, rotateLocal and scale run on game time from a
// hidden object, as LeanTween's own does; cancel stops an object's tweens.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tweens an object's local position, rotation or scale once a frame, but with only linear and
/// ease-in-out-sine easing and only setEase on a tween, unlike LeanTween, which has many more ease
/// types and setters such as delays and completion callbacks.
/// </summary>
public enum LeanTweenType { linear, easeInOutSine }

public class LTDescr
{
	internal GameObject target;
	internal int kind;
	internal Vector3 from, to;
	internal float duration, elapsed;
	internal LeanTweenType ease = LeanTweenType.linear;

	public LTDescr setEase(LeanTweenType type)
	{
		ease = type;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTween runner;

	public static void cancel(GameObject gameObject) { tweens.RemoveAll(t => t.target == gameObject); }

	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, 0, gameObject.transform.localPosition, to, time);
	}

	public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time)
	{
		Vector3 from = gameObject.transform.localEulerAngles;
		return Add(gameObject, 1, from, new Vector3(Near(from.x, to.x), Near(from.y, to.y), Near(from.z, to.z)), time);
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, 2, gameObject.transform.localScale, to, time);
	}

	// The target angle turned by whole turns to lie within half a turn of the start.
	static float Near(float from, float to)
	{
		while (to - from > 180f)
			to -= 360f;
		while (from - to > 180f)
			to += 360f;
		return to;
	}

	static LTDescr Add(GameObject gameObject, int kind, Vector3 from, Vector3 to, float time)
	{
		if (runner == null)
		{
			GameObject holder = new GameObject("~LeanTween");
			DontDestroyOnLoad(holder);
			runner = holder.AddComponent<LeanTween>();
		}
		LTDescr d = new LTDescr { target = gameObject, kind = kind, from = from, to = to, duration = time };
		tweens.Add(d);
		return d;
	}

	void Update()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			if (d.target == null)
			{
				tweens.Remove(d);
				continue;
			}
			d.elapsed += Time.deltaTime;
			float t = d.duration <= 0f ? 1f : Mathf.Clamp01(d.elapsed / d.duration);
			float k = d.ease == LeanTweenType.easeInOutSine ? -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f) : t;
			Vector3 v = d.from + (d.to - d.from) * k;
			Transform tr = d.target.transform;
			if (d.kind == 0)
				tr.localPosition = v;
			else if (d.kind == 1)
				tr.localEulerAngles = v;
			else
				tr.localScale = v;
			if (t >= 1f)
				tweens.Remove(d);
		}
	}
}
