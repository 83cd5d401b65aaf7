// Stand-in for NGUI's UIGrid and the project's customised UIWrapContent (no NGUI here): children laid out by cell or item size.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive;

	void Awake() { NGUITools.ApplyPrefabLine(this); }

	void Start() { Reposition(); }

	List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform)
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		return list;
	}

	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index >= 0 && index < list.Count ? list[index] : null;
	}

	// Rows go right then down (Horizontal) or columns down then right (Vertical), maxPerLine to a line when above 0.
	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform t in GetChildList())
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
			if (maxPerLine > 0 && ++x >= maxPerLine) { x = 0; ++y; }
			else if (maxPerLine <= 0) ++x;
		}
	}
}

// A recycled list: its children stand for the items minIndex..maxIndex (inclusive) of a longer list. Item i sits
// i * itemSize along the scroll view's axis (right, or down when the view moves vertically). The scroll view's local
// position 0 shows item 0 in the first slot; moving it by itemSize (left, or up) shows the next one. When the view
// moves, children more than half the children's span away from the middle of the shown slots jump to the other end,
// and onInitializeItem refills them with their new real index. Children whose real index is outside the range are
// switched off. With wrapInCircle the real index runs round the range, so the list never ends.
public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public int minIndex;
	public int maxIndex;
	public bool wrapInCircle;
	public OnInitializeItem onInitializeItem;

	void Awake() { NGUITools.ApplyPrefabLine(this); }

	void Start()
	{
		UIPanel p = NGUITools.FindInParents<UIPanel>(transform);
		if (p != null) p.onClipMove += OnMove;
		ResetChildPositions();
	}

	void OnMove(UIPanel panel) { if (this != null && enabled) WrapContent(); }

	UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(transform); } }

	bool horizontal { get { UIScrollView sv = scrollView; return sv == null || sv.movement != UIScrollView.Movement.Vertical; } }

	float Along(Vector3 p) { return horizontal ? p.x : -p.y; }

	Vector3 WithAlong(Vector3 p, float a) { return horizontal ? new Vector3(a, p.y, p.z) : new Vector3(p.x, -a, p.z); }

	// How far the scroll view has moved forward from position 0.
	float Scrolled(Vector3 scrollPos) { return horizontal ? -scrollPos.x : scrollPos.y; }

	Vector3 WithScrolled(Vector3 scrollPos, float s) { return horizontal ? new Vector3(-s, scrollPos.y, scrollPos.z) : new Vector3(scrollPos.x, s, scrollPos.z); }

	float scrolled { get { UIScrollView sv = scrollView; return sv != null ? Scrolled(sv.transform.localPosition) : 0f; } }

	float viewLength
	{
		get
		{
			UIPanel p = NGUITools.FindInParents<UIPanel>(transform);
			Vector2 size = p != null ? p.GetViewSize() : Vector2.zero;
			return horizontal ? size.x : size.y;
		}
	}

	// The scroll distances that show minIndex first and maxIndex last.
	float firstScroll { get { return minIndex * itemSize; } }

	float lastScroll
	{
		get
		{
			int visible = Mathf.Max(1, Mathf.FloorToInt(viewLength / itemSize));
			return Mathf.Max(firstScroll, (maxIndex + 1 - visible) * itemSize);
		}
	}

	bool InRange(int realIndex) { return minIndex <= realIndex && realIndex <= maxIndex; }

	List<Transform> Children()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform) list.Add(t);
		return list;
	}

	public int getRealIndex(Vector3 localPos)
	{
		int i = Mathf.RoundToInt(Along(localPos) / itemSize);
		if (wrapInCircle && maxIndex >= minIndex)
		{
			int n = maxIndex - minIndex + 1;
			i = minIndex + ((i - minIndex) % n + n) % n;
		}
		return i;
	}

	void UpdateItem(Transform t, int wrapIndex)
	{
		int real = getRealIndex(t.localPosition);
		bool show = InRange(real);
		if (t.gameObject.activeSelf != show) t.gameObject.SetActive(show);
		if (show && onInitializeItem != null) onInitializeItem(t.gameObject, wrapIndex, real);
	}

	// Children back to items 0, 1, 2... in child order, each refilled.
	public void ResetChildPositions()
	{
		List<Transform> list = Children();
		for (int i = 0; i < list.Count; ++i)
		{
			list[i].localPosition = WithAlong(list[i].localPosition, i * itemSize);
			UpdateItem(list[i], i);
		}
	}

	// Every child refilled where it stands, e.g. after the data or the range changed.
	public void RefreshChildData()
	{
		List<Transform> list = Children();
		for (int i = 0; i < list.Count; ++i) UpdateItem(list[i], i);
	}

	// Children placed on the items from the one the scroll view now shows first, e.g. after it jumped to realIndex.
	public void WrapChildPosWithRealIndex(int realIndex)
	{
		UIScrollView sv = scrollView;
		int first = sv != null ? Mathf.RoundToInt(scrolled / itemSize) : realIndex;
		List<Transform> list = Children();
		for (int i = 0; i < list.Count; ++i)
		{
			list[i].localPosition = WithAlong(list[i].localPosition, (first + i) * itemSize);
			UpdateItem(list[i], i);
		}
	}

	public void WrapContent()
	{
		List<Transform> list = Children();
		float span = itemSize * list.Count;
		if (span <= 0f) return;
		float center = scrolled + viewLength * 0.5f - itemSize * 0.5f;
		for (int i = 0; i < list.Count; ++i)
		{
			Transform t = list[i];
			float a = Along(t.localPosition);
			bool moved = false;
			while (a - center < -span * 0.5f && (wrapInCircle || InRange(Mathf.RoundToInt((a + span) / itemSize)))) { a += span; moved = true; }
			while (a - center > span * 0.5f && (wrapInCircle || InRange(Mathf.RoundToInt((a - span) / itemSize)))) { a -= span; moved = true; }
			if (!moved) continue;
			t.localPosition = WithAlong(t.localPosition, a);
			UpdateItem(t, i);
		}
	}

	// A scroll view position snapped to whole items and, unless wrapInCircle, kept between showing minIndex first and maxIndex last.
	public void RoundSpringLimit(ref Vector3 scrollPos)
	{
		float s = Mathf.Round(Scrolled(scrollPos) / itemSize) * itemSize;
		if (!wrapInCircle) s = Mathf.Clamp(s, firstScroll, lastScroll);
		scrollPos = WithScrolled(scrollPos, s);
	}

	// The scroll view position that shows realIndex first, within the limits.
	public Vector3 getRealIndexShouldSpringPOS(int realIndex)
	{
		UIScrollView sv = scrollView;
		Vector3 pos = WithScrolled(sv != null ? sv.transform.localPosition : Vector3.zero, realIndex * itemSize);
		RoundSpringLimit(ref pos);
		return pos;
	}

	// Where the child holding realIndex sits, in this object's space.
	public Vector3 getRealShouldPos(int realIndex) { return WithAlong(Vector3.zero, realIndex * itemSize); }

	public bool couldSpringBack() { return wrapInCircle || scrolled > firstScroll + 0.5f; }

	public bool couldSpringForward() { return wrapInCircle || scrolled < lastScroll - 0.5f; }

	public bool isInBottom() { return !wrapInCircle && scrolled >= lastScroll - 0.5f; }
}
