// Stand-in for NGUI's helpers (no NGUI here): NGUITools (children), NGUIMath (widget bounds, rect moves) and RealTime.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.SetParent(parent.transform, false);
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static void DestroyChildren(Transform t)
	{
		while (t.childCount != 0)
			Destroy(t.GetChild(0).gameObject);
	}

	// Detached at once so the parent's child list no longer holds it while the engine destroys it at frame end.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.SetParent(null, false);
		Object.Destroy(obj);
	}

	// Lookups that never add the component (the engine adds a missing one on placeholder objects).
	internal static T Own<T>(GameObject go) where T : class
	{
		T[] all = go.GetComponents<T>();
		return all.Length > 0 ? all[0] : null;
	}

	// What a placeholder prefab line says of a component, e.g. "btn: UIButton onClick=PopupTip.onClickConfirm" or
	// "Scroll View: UIScrollView movement=Vertical": an event list gets a handler that calls the named method of the nearest
	// component of that class among the object and its parents (looked up when the event runs), with the handler's
	// parameters if named, e.g. "onClick=Class.method(@./path.Component.member;...)" (a member of a component of an object
	// below the line's object); a field or property of a plain type, enum or vector (numbers split by ';') gets the value.
	internal static void ApplyPrefabLine(MonoBehaviour comp)
	{
		Type type = comp.GetType();
		string prefix = type.Name + ".";
		foreach (KeyValuePair<string, string> b in comp.gameObject.placeholderBindings)
		{
			if (!b.Key.StartsWith(prefix)) continue;
			string member = b.Key.Substring(prefix.Length);
			FieldInfo f = type.GetField(member);
			PropertyInfo p = f == null ? type.GetProperty(member) : null;
			Type t = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
			object value = null;
			if (t == typeof(List<EventDelegate>))
			{
				string[] call = b.Value.Split('(', ')');
				int dot = call[0].LastIndexOf('.');
				string cls = call[0].Substring(0, Math.Max(dot, 0)), method = call[0].Substring(dot + 1);
				GameObject go = comp.gameObject;
				EventDelegate del = null;
				del = new EventDelegate(() => CallBound(go, cls, method, del.parameters));
				if (call.Length > 1) del.parameters = Array.ConvertAll(call[1].Split(';'), a => Parameter(go, a.Substring(3)));
				((List<EventDelegate>)(f != null ? f.GetValue(comp) : p.GetValue(comp))).Add(del);
				continue;
			}
			if (t != null && t.IsEnum) value = Enum.Parse(t, b.Value);
			else if (t != null && (t.IsPrimitive || t == typeof(string))) value = Convert.ChangeType(b.Value, t, CultureInfo.InvariantCulture);
			else if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4))
			{
				float[] n = Array.ConvertAll((b.Value + ";0;0;0").Split(';'), s => float.Parse(s, CultureInfo.InvariantCulture));
				value = t == typeof(Vector4) ? new Vector4(n[0], n[1], n[2], n[3]) : t == typeof(Vector3) ? (object)new Vector3(n[0], n[1], n[2]) : new Vector2(n[0], n[1]);
			}
			else
			{
				Debug.LogWarning("Placeholder prefab: can't apply " + b.Key + "=" + b.Value + " on " + comp.name);
				continue;
			}
			if (f != null) f.SetValue(comp, value);
			else p.SetValue(comp, value);
		}
	}

	// "path.Component.member" from go.
	static EventDelegate.Parameter Parameter(GameObject go, string text)
	{
		string[] parts = text.Split('.');
		Component[] on = go.transform.Find(string.Join(".", parts, 0, parts.Length - 2)).GetComponents<Component>();
		return new EventDelegate.Parameter(Array.Find(on, c => c.GetType().Name == parts[parts.Length - 2]), parts[parts.Length - 1]);
	}

	static object Tapped(GameObject go, Type type)
	{
		return type == typeof(GameObject) ? go : typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
	}

	static void CallBound(GameObject go, string cls, string method, EventDelegate.Parameter[] parameters)
	{
		int n = parameters.Length;
		for (Transform t = go.transform; t != null; t = t.parent)
			foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
				for (Type ty = mb.GetType(); ty != null; ty = ty.BaseType)
				{
					if (ty.Name != cls) continue;
					// Without named parameters, a handler that takes the tapped object (or its component) gets it, as its inspector parameter would name it.
					MethodInfo m = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.Where(x => x.Name == method && (x.GetParameters().Length == n || n == 0 && x.GetParameters().Length == 1 && Tapped(go, x.GetParameters()[0].ParameterType) != null))
						.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
					if (m == null) break;
					object[] args = n > 0 ? Array.ConvertAll(parameters, a => a.value) : m.GetParameters().Length == 0 ? null : new[] { Tapped(go, m.GetParameters()[0].ParameterType) };
					try { m.Invoke(mb, args); }
					catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
					return;
				}
		Debug.LogWarning("No " + cls + "." + method + "() above " + go.name);
	}

	internal static T FindInParents<T>(Transform t) where T : class
	{
		for (; t != null; t = t.parent)
		{
			T found = Own<T>(t.gameObject);
			if (found != null) return found;
		}
		return null;
	}
}

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans, false, true);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		return CalculateRelativeWidgetBounds(relativeTo, content, false, true);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren)
	{
		if (relativeTo == null || content == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = considerChildren ? content.GetComponentsInChildren<UIWidget>(considerInactive) : content.GetComponents<UIWidget>();
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in widgets)
		{
			if (!considerInactive && !w.gameObject.activeInHierarchy) continue;
			Vector3[] corners = w.localCorners;
			for (int i = 0; i < 4; i++)
			{
				Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corners[i]));
				if (!any) { min = max = p; any = true; }
				else { min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
			}
		}
		if (!any) return new Bounds(Vector3.zero, Vector3.zero);
		return new Bounds((min + max) * 0.5f, max - min);
	}

	// Moves the rect by (x, y) rounded to whole units; its anchors move with it so they don't pull it back.
	public static void MoveRect(UIRect rect, float x, float y)
	{
		int ix = Mathf.FloorToInt(x + 0.5f);
		int iy = Mathf.FloorToInt(y + 0.5f);
		rect.transform.localPosition += new Vector3(ix, iy, 0f);
		rect.leftAnchor.absolute += ix;
		rect.rightAnchor.absolute += ix;
	}

	internal static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp(from, to, 1f - (float)Math.Exp(-strength * deltaTime));
	}
}

// Time that runs while timeScale is 0.
public static class RealTime
{
	public static float time { get { return Time.unscaledTime; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
