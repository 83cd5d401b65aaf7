// Stand-in for NGUI's EventDelegate and UIEventListener (no NGUI here): callbacks run by buttons, tweens and inputs.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	// What is serialized of the handler, as NGUI's: the script it runs on and the method, so a copy (Instantiate) calls the
	// same method on the copy's script where the script was within the copied objects.
	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	Callback mCallback;
	public bool oneShot;

	public EventDelegate(Callback call) { mCallback = call; mTarget = call?.Target as MonoBehaviour; mMethodName = call?.Method.Name; }

	public void Execute()
	{
		if (mCallback == null && mTarget != null) mCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, mMethodName);
		if (mCallback != null) mCallback();
	}

	// Handlers may add, remove or clear entries of the list while it runs.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del == null) { list.RemoveAt(i); continue; }
			del.Execute();
			if (i >= list.Count) break;
			if (list[i] != del) continue;
			if (del.oneShot) { list.RemoveAt(i); continue; }
			++i;
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		foreach (EventDelegate d in list)
			if (d != null && d.mCallback == callback) return d;
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	// The inspector's arguments for the bound method, as NGUI's: each is obj's named property or field, read when the delegate runs.
	public Parameter[] parameters = new Parameter[0];

	public class Parameter
	{
		public Object obj;
		public string field;

		public Parameter(Object obj, string field) { this.obj = obj; this.field = field; }

		public object value
		{
			get
			{
				PropertyInfo p = obj.GetType().GetProperty(this.field);
				return p != null ? p.GetValue(obj, null) : obj.GetType().GetField(this.field).GetValue(obj);
			}
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
