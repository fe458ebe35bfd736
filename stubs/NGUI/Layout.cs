// Stand-in for NGUI's layout parts (UITable, UIScrollView, UICenterOnClick): the table stacks its
// active children in a column, and a centre-on-click item scrolls its scroll view to bring it to
// the centre.
using UnityEngine;

public class UITable : MonoBehaviour
{
	/// <summary>Places the active children one under another, top down, by their widgets' height.</summary>
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf)
				continue;
			float top = float.MinValue, bottom = float.MaxValue;
			foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
			{
				float at = 0f;
				for (Transform t = w.transform; t != child; t = t.parent)
					at += t.localPosition.y;
				top = System.Math.Max(top, at + w.height / 2f);
				bottom = System.Math.Min(bottom, at - w.height / 2f);
			}
			if (top < bottom)
				top = bottom = 0f;
			child.localPosition = new Vector3(child.localPosition.x, -y - top, child.localPosition.z);
			y += top - bottom;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
}

public class UICenterOnClick : MonoBehaviour
{
	/// <summary>Moves the nearest vertical scroll view above this item so the item sits at the centre of the
	/// view's panel; an item already there stays.</summary>
	public void OnClick()
	{
		for (Transform t = transform.parent; t != null; t = t.parent)
		{
			if (t.GetComponent<UIScrollView>() == null)
				continue;
			Vector3 offset = t.parent.InverseTransformPoint(transform.position);
			t.localPosition -= new Vector3(0f, offset.y, 0f);
			return;
		}
	}
}
