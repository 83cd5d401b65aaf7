// Stand-in for NGUI's UIInput, UIToggle, UIProgressBar, UISlider and UIScrollBar (no NGUI here): they keep their values and run onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			value = value ?? "";
			if (mValue == value) return;
			mValue = value;
			UIInput prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = prev; }
		}
	}

	void Awake() { NGUITools.ApplyPrefabLine(this); }
}

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] bool mValue;
	bool started;

	// Before Start a new value is only kept; Start reports the starting value once, as NGUI does.
	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (started) Notify();
		}
	}

	void Awake() { NGUITools.ApplyPrefabLine(this); }

	void Start()
	{
		started = true;
		Notify();
	}

	void Notify()
	{
		UIToggle prev = current;
		current = this;
		try { EventDelegate.Execute(onChange); }
		finally { current = prev; }
	}

	void OnClick() { if (enabled) value = !value; }
}

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue = 1f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }
