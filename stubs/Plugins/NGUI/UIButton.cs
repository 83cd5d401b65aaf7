// Stand-in for NGUI's UIButtonColor, UIButton and UICamera (no NGUI here): UICamera.Click(go) is what a tap on go does.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	[SerializeField] protected State mState = State.Normal;

	public State state { get { return mState; } set { SetState(value); } }

	protected virtual void SetState(State value) { mState = value; }
}

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	[SerializeField] bool mIsEnabled = true;
	[SerializeField] string mNormalSprite;

	// A disabled component or a switched-off button takes no tap.
	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set { mIsEnabled = value; SetState(value ? State.Normal : State.Disabled); }
	}

	public string normalSprite
	{
		get { return mNormalSprite; }
		set
		{
			mNormalSprite = value;
			if (mState == State.Normal) SetState(State.Normal);
		}
	}

	protected override void SetState(State value)
	{
		base.SetState(value);
		if (value != State.Normal || string.IsNullOrEmpty(mNormalSprite)) return;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null) sprite.spriteName = mNormalSprite;
	}

	void Awake() { NGUITools.ApplyPrefabLine(this); }
}

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject current;
	}

	static readonly List<UICamera> list = new List<UICamera>();

	public static MouseOrTouch currentTouch;
	public static GameObject hoveredObject;

	public static Camera mainCamera
	{
		get
		{
			foreach (UICamera c in list)
			{
				Camera cam = c.GetComponent<Camera>();
				if (cam != null) return cam;
			}
			return Camera.main;
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	// What a tap on go does: its buttons' onClick (with UIButton.current set), its UIEventListener.onClick, then OnClick on its scripts.
	// An inactive object, or one whose button is switched off or whose collider is off, takes no tap.
	public static void Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return;
		UIButton[] buttons = go.GetComponents<UIButton>();
		foreach (UIButton b in buttons)
			if (!b.isEnabled) return;
		Collider col = NGUITools.Own<Collider>(go);
		if (col != null && !col.enabled) return;

		currentTouch = new MouseOrTouch { current = go };
		hoveredObject = go;
		try
		{
			foreach (UIButton b in buttons)
			{
				UIButton prev = UIButton.current;
				UIButton.current = b;
				try { EventDelegate.Execute(b.onClick); }
				finally { UIButton.current = prev; }
			}
			UIEventListener listener = NGUITools.Own<UIEventListener>(go);
			if (listener != null && listener.onClick != null) listener.onClick(go);
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		finally { currentTouch = null; }
	}
}
