// Stand-in for NGUI's UIRect, UIWidget and UILabel (no NGUI here): widgets keep their state; nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();

	public abstract float alpha { get; set; }

	public bool isAnchored { get { return leftAnchor.target != null || rightAnchor.target != null; } }

	void Awake() { NGUITools.ApplyPrefabLine(this); }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[SerializeField] Material mMaterial;

	public override float alpha { get { return color.a; } set { color.a = value; } }

	// Art is blank here: an unset material reads as a blank one, as the prefab's own would.
	public Material material
	{
		get { if (mMaterial == null) mMaterial = new Material(); return mMaterial; }
		set { mMaterial = value; }
	}

	// Changing the pivot keeps the rectangle where it is on screen, as NGUI does.
	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot == value) return;
			Vector3 before = transform.TransformPoint(localCorners[0]);
			mPivot = value;
			transform.position += before - transform.TransformPoint(localCorners[0]);
		}
	}

	// Bottom-left, top-left, top-right, bottom-right, in the widget's own space.
	public Vector3[] localCorners
	{
		get
		{
			int col = (int)mPivot % 3, row = (int)mPivot / 3;
			float x0 = -col * 0.5f * width, y0 = -(2 - row) * 0.5f * height;
			float x1 = x0 + width, y1 = y0 + height;
			return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
		}
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public Effect effectStyle;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;

	public string text { get { return mText; } set { mText = value ?? ""; FitSize(); } }
	public int fontSize { get { return mFontSize; } set { mFontSize = value; FitSize(); } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; FitSize(); } }

	// Estimated layout: a half-width glyph for ASCII, a full one for others, wrapping at the width unless the label grows freely.
	public Vector2 printedSize { get { return Measure(mOverflow == Overflow.ResizeFreely ? 0 : width); } }

	Vector2 Measure(int maxWidth)
	{
		if (mText.Length == 0) return Vector2.zero;
		float widest = 0f;
		int lines = 0;
		foreach (string line in mText.Split('\n'))
		{
			float x = 0f;
			++lines;
			foreach (char c in line)
			{
				float w = c <= 127 ? mFontSize * 0.5f : mFontSize;
				if (maxWidth > 0 && x + w > maxWidth && x > 0f) { widest = Mathf.Max(widest, x); x = 0f; ++lines; }
				x += w;
			}
			widest = Mathf.Max(widest, x);
		}
		return new Vector2(widest, lines * mFontSize);
	}

	void FitSize()
	{
		if (mOverflow == Overflow.ResizeFreely)
		{
			Vector2 size = Measure(0);
			width = Mathf.Max(2, Mathf.CeilToInt(size.x));
			height = Mathf.Max(2, Mathf.CeilToInt(size.y));
		}
		else if (mOverflow == Overflow.ResizeHeight)
			height = Mathf.Max(2, Mathf.CeilToInt(Measure(width).y));
	}
}
