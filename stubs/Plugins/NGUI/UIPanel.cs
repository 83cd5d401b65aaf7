// Stand-in for NGUI's UIPanel, UIScrollView, SpringPanel, UICenterOnChild and UIDragScrollView (no NGUI here): clip regions and scroll offsets.
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public int depth;
	[SerializeField] float mAlpha = 1f;
	[SerializeField] Vector2 mClipOffset;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset == value) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	// Centre (x, y) and size (z, w) of the clipped area before clipOffset.
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

	public Vector2 GetViewSize() { return new Vector2(mClipRange.z, mClipRange.w); }

	// Bottom-left, top-left, top-right, bottom-right of the visible area in world space.
	public Vector3[] worldCorners
	{
		get
		{
			float cx = mClipRange.x + mClipOffset.x, cy = mClipRange.y + mClipOffset.y;
			float hw = mClipRange.z * 0.5f, hh = mClipRange.w * 0.5f;
			Transform t = transform;
			return new Vector3[] {
				t.TransformPoint(new Vector3(cx - hw, cy - hh, 0f)), t.TransformPoint(new Vector3(cx - hw, cy + hh, 0f)),
				t.TransformPoint(new Vector3(cx + hw, cy + hh, 0f)), t.TransformPoint(new Vector3(cx + hw, cy - hh, 0f)) };
		}
	}

	// The visible area's centre in the space of t.
	internal Vector3 CenterIn(Transform t)
	{
		Vector3[] c = worldCorners;
		return t.InverseTransformPoint((c[0] + c[2]) * 0.5f);
	}

	// Content moves by relative while the clip window stays in place on screen.
	internal void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		clipOffset = new Vector2(mClipOffset.x - relative.x, mClipOffset.y - relative.y);
	}
}

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// A scroll view always has its panel, as NGUI requires.
	void Awake()
	{
		if (NGUITools.Own<UIPanel>(gameObject) == null) gameObject.AddComponent<UIPanel>();
		NGUITools.ApplyPrefabLine(this);
	}

	public UICenterOnChild centerOnChild { get { return GetComponentInChildren<UICenterOnChild>(); } }

	// Back to the top-left of the content. The game's views are laid out so that this is local position 0 with clip
	// offset 0 (their own reset code sets exactly that), and placeholder prefabs carry no layout to measure.
	public void ResetPosition()
	{
		DisableSpring();
		transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z);
		panel.clipOffset = Vector2.zero;
	}

	public void DisableSpring()
	{
		SpringPanel sp = NGUITools.Own<SpringPanel>(gameObject);
		if (sp != null) sp.enabled = false;
	}
}

// Moves a panel's content towards target, easing out, and keeps the clip window in place.
public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	void Update()
	{
		UIPanel p = GetComponent<UIPanel>();
		Vector3 before = transform.localPosition;
		Vector3 after = NGUIMath.SpringLerp(before, target, strength, RealTime.deltaTime);
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		if (p != null) p.MoveRelative(after - before);
		else transform.localPosition = after;
		if (done) enabled = false;
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}
}

// Springs the scroll view above so that a child of this object sits at the centre of the clip area.
public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;

	public void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(transform);
		UIPanel p = sv != null ? sv.panel : null;
		if (p == null) return;
		Vector3 center = p.CenterIn(transform);
		Transform closest = null;
		float best = float.MaxValue;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeInHierarchy) continue;
			float d = (child.localPosition - center).sqrMagnitude;
			if (d < best) { best = d; closest = child; }
		}
		if (closest != null) CenterOn(closest);
	}

	public void CenterOn(Transform target)
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(transform);
		UIPanel p = sv != null ? sv.panel : null;
		if (p == null || target == null) return;
		Transform pt = p.transform;
		Vector3 offset = pt.InverseTransformPoint(target.position) - p.CenterIn(pt);
		if (sv.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
		if (sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
		offset.z = 0f;
		SpringPanel.Begin(p.gameObject, pt.localPosition - offset, springStrength);
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
