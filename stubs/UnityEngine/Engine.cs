// Stand-in for the Unity engine's native core (no engine here): object registry, script life cycle, frame loop, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Engine
	{
		static readonly object gate = new object();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
		static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
		static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly ConcurrentDictionary<(Type, string, Type), MethodInfo> methods = new ConcurrentDictionary<(Type, string, Type), MethodInfo>();
		static List<GameObject> deferred;

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
		}

		internal static void Register(GameObject go) { lock (gate) objects.Add(go); }
		internal static GameObject[] SceneObjects() { lock (gate) return objects.ToArray(); }
		static MonoBehaviour[] Behaviours() { lock (gate) return behaviours.ToArray(); }

		// ---- script life cycle ----

		internal static void Refresh(GameObject go)
		{
			if (go.isAsset || go.destroyed) return;
			lock (gate)
				if (deferred != null) { deferred.Add(go); return; }
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) RefreshBehaviour(mb);
			foreach (Transform t in go.tr.children.ToArray())
				Refresh(t.go);
		}

		internal static void RefreshBehaviour(MonoBehaviour mb)
		{
			GameObject go = mb.go;
			lock (gate)
				if (deferred != null) { deferred.Add(go); return; }
			if (mb.destroyed || go.isAsset) return;
			if (!mb.awoken && go.activeInHierarchy)
			{
				mb.awoken = true;
				lock (gate) behaviours.Add(mb);
				Call(mb, "Awake");
			}
			bool on = !mb.destroyed && mb.awoken && mb.enabledFlag && go.activeInHierarchy;
			if (on && !mb.onEnabled)
			{
				mb.onEnabled = true;
				Call(mb, "OnEnable");
			}
			else if (!on && mb.onEnabled)
			{
				mb.onEnabled = false;
				Call(mb, "OnDisable");
			}
			if (!go.activeInHierarchy) StopCoroutines(mb, c => true);
		}

		// Objects created while this runs get Awake/OnEnable only after all of them exist, as a scene load or Instantiate does.
		internal static void Batch(Action build)
		{
			List<GameObject> outer;
			lock (gate) { outer = deferred; deferred = new List<GameObject>(); }
			List<GameObject> mine;
			try { build(); }
			finally { lock (gate) { mine = deferred; deferred = outer; } }
			foreach (GameObject go in mine)
				if (outer != null) lock (gate) outer.Add(go);
				else Refresh(go);
		}

		static MethodInfo Find(Type type, string name, Type arg)
		{
			return methods.GetOrAdd((type, name, arg), key =>
			{
				MethodInfo none = null;
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.IsGenericMethodDefinition) continue;
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 1 && arg != null && (arg == typeof(void) ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsAssignableFrom(arg))) return m;
						if (ps.Length == 0 && none == null) none = m;
					}
				return none;
			});
		}

		static object Run(MonoBehaviour mb, MethodInfo m, object value)
		{
			try { return m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			return null;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name, null);
			if (m == null) return;
			object r = Run(mb, m, null);
			if (r is IEnumerator routine && name == "Start") StartCoroutine(mb, routine, null);
		}

		internal static object CallReturning(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name, null);
			return m == null ? null : Run(mb, m, null);
		}

		internal static bool CallMessage(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name, value == null ? typeof(void) : value.GetType());
			if (m == null) return false;
			object r = Run(mb, m, value);
			if (r is IEnumerator routine) StartCoroutine(mb, routine, null);
			return true;
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in Behaviours())
					if (!mb.started && mb.onEnabled && !mb.destroyed)
					{
						mb.started = true;
						any = true;
						Call(mb, "Start");
					}
				if (!any) return;
			}
		}

		static void Each(string name)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && mb.onEnabled && !mb.destroyed && Find(mb.GetType(), name, null) != null)
					Call(mb, name);
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (!mb.go.activeInHierarchy || mb.destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(mb, routine, methodName);
			lock (gate) coroutines.Add(c);
			c.Step(false);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
		{
			lock (gate)
				foreach (Coroutine c in coroutines)
					if (c.owner == (object)mb && match(c)) c.done = true;
		}

		static void StepCoroutines(bool atEndOfFrame)
		{
			Coroutine[] all;
			lock (gate) all = coroutines.ToArray();
			foreach (Coroutine c in all)
				if (!c.done && c.Ready(atEndOfFrame)) c.Step(atEndOfFrame);
			lock (gate) coroutines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time)
		{
			lock (gate) invokes.Add(new Invocation { owner = mb, method = method, due = Time.timeD + time });
		}

		internal static void CancelInvokes(MonoBehaviour mb)
		{
			lock (gate) invokes.RemoveAll(i => i.owner == (object)mb);
		}

		static void RunInvokes()
		{
			Invocation[] all;
			lock (gate) all = invokes.ToArray();
			foreach (Invocation i in all)
			{
				if (i.due > Time.timeD) continue;
				lock (gate)
					if (!invokes.Remove(i)) continue;
				if (!i.owner.destroyed)
				{
					if (Find(i.owner.GetType(), i.method, null) == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
					else Call(i.owner, i.method);
				}
			}
		}

		// ---- destruction ----

		internal static void DestroyLater(Object obj, float t)
		{
			lock (gate) pendingDestroys.Add((obj, Time.timeD + t));
		}

		static void RunDestroys()
		{
			List<Object> due = new List<Object>();
			lock (gate)
				pendingDestroys.RemoveAll(p =>
				{
					if (p.due > Time.timeD) return false;
					due.Add(p.obj);
					return true;
				});
			foreach (Object o in due) DestroyNow(o);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			if (obj is Component c)
			{
				if (c is MonoBehaviour mb) Retire(mb, true);
				c.destroyed = true;
				c.go?.components.Remove(c);
				return;
			}
			if (!(obj is GameObject go))
			{
				obj.destroyed = true;
				return;
			}
			List<GameObject> tree = new List<GameObject>();
			Collect(go, tree);
			foreach (GameObject g in tree)
				foreach (Component k in g.components.ToArray())
					if (k is MonoBehaviour mb) Retire(mb, false);
			foreach (GameObject g in tree)
				foreach (Component k in g.components.ToArray())
					if (k is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
			Transform p = go.tr.parentT;
			if ((object)p != null) p.children.Remove(go.tr);
			go.tr.parentT = null;
			lock (gate)
				foreach (GameObject g in tree)
				{
					g.destroyed = true;
					foreach (Component k in g.components) k.destroyed = true;
					objects.Remove(g);
				}
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform t in go.tr.children.ToArray()) Collect(t.go, into);
		}

		static void Retire(MonoBehaviour mb, bool withDestroy)
		{
			if (mb.onEnabled)
			{
				mb.onEnabled = false;
				Call(mb, "OnDisable");
			}
			StopCoroutines(mb, c => true);
			CancelInvokes(mb);
			lock (gate) behaviours.Remove(mb);
			if (withDestroy && mb.awoken) Call(mb, "OnDestroy");
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original, Transform parent, (Vector3, Quaternion)? place)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.go;
			if ((object)src == null)
			{
				// A shallow copy in this stub: reference fields, such as a Material's property
				// table, stay shared with the original, whereas Unity's copy is independent.
				Object clone = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				clone.objName = original.objName + "(Clone)";
				return clone;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = null;
			Batch(() =>
			{
				copy = CloneTree(src, map);
				copy.objName = src.objName + "(Clone)";
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
				if ((object)parent != null) copy.tr.SetParent(parent, false);
				else
				{
					copy.tr.localPosition = src.tr.position;
					copy.tr.localRotation = src.tr.rotation;
				}
				if (place != null)
				{
					copy.tr.position = place.Value.Item1;
					copy.tr.rotation = place.Value.Item2;
				}
				Refresh(copy);
			});
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.objName, false);
			g.activeSelfFlag = src.activeSelfFlag;
			g.tag = src.tag;
			g.layer = src.layer;
			g.placeholder = src.placeholder;
			g.placeholderBindings = new Dictionary<string, string>(src.placeholderBindings);
			g.tr.localPosition = src.tr.localPosition;
			g.tr.localRotation = src.tr.localRotation;
			g.tr.localScale = src.tr.localScale;
			map[src] = g;
			map[src.tr] = g.tr;
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed) map[c] = g.AddRaw(c.GetType());
			foreach (Transform t in src.tr.children)
			{
				GameObject child = CloneTree(t.go, map);
				child.tr.parentT = g.tr;
				g.tr.children.Add(child.tr);
			}
			return g;
		}

		internal static bool Serialized(FieldInfo f)
		{
			return !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute))
				&& (f.IsPublic || f.IsDefined(typeof(SerializeField)))
				&& f.FieldType != typeof(object) && !f.FieldType.IsInterface && !typeof(Delegate).IsAssignableFrom(f.FieldType);
		}

		// Unity copies the serialized fields (public or [SerializeField]); references into the copied tree point to the copies.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				// A null field of a [Serializable] class or List type stays null in the copy here;
				// Unity's serializer gives the copy a new, empty instance.
				bool builtIn = t.Namespace == typeof(Engine).Namespace;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((builtIn && !f.IsInitOnly) || Serialized(f))
						// Unity's serializer never leaves a serialized array null.
						if (TryCopy(f.GetValue(from) ?? (f.FieldType.IsArray && !builtIn ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : null), map, 0, out object v)) f.SetValue(to, v);
			}
			if (from is Behaviour b) ((Behaviour)to).enabledFlag = b.enabledFlag;
		}

		static bool TryCopy(object v, Dictionary<Object, Object> map, int depth, out object result)
		{
			result = v;
			if (v == null) return true;
			if (v is Object o) { result = map.TryGetValue(o, out Object m) ? m : o; return true; }
			Type vt = v.GetType();
			if (vt.IsValueType || v is string) return true;
			if (depth > 10) return false;
			if (v is Array arr && vt.GetArrayRank() == 1)
			{
				Array na = Array.CreateInstance(vt.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
				{
					if (!TryCopy(arr.GetValue(i), map, depth + 1, out object e)) return false;
					na.SetValue(e, i);
				}
				result = na;
				return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(vt);
				foreach (object item in (IList)v)
				{
					if (!TryCopy(item, map, depth + 1, out object e)) return false;
					nl.Add(e);
				}
				result = nl;
				return true;
			}
			if (!vt.IsDefined(typeof(SerializableAttribute), false) || (vt.Namespace ?? "").StartsWith("System") || typeof(Delegate).IsAssignableFrom(vt)) return false;
			object n = RuntimeHelpers.GetUninitializedObject(vt);
			for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f) && TryCopy(f.GetValue(v), map, depth + 1, out object fv)) f.SetValue(n, fv);
			result = n;
			return true;
		}

		// ---- async operations and scene loads ----

		internal static void AddOperation(AsyncOperation op) { lock (gate) operations.Add(op); }

		static void RunOperations()
		{
			AsyncOperation[] all;
			lock (gate) all = operations.ToArray();
			bool sceneBusy = false;
			foreach (AsyncOperation op in all)
			{
				bool isScene = op is SceneManagement.SceneLoadOperation;
				if (isScene && sceneBusy) continue;
				bool finished;
				try { finished = op.tick(op); }
				catch
				{
					lock (gate) operations.Remove(op);
					throw;
				}
				sceneBusy |= isScene && !finished;
				if (finished)
				{
					lock (gate) operations.Remove(op);
					op.Finish();
					ResumeWaiting(op);
				}
			}
		}

		// Unity resumes a coroutine that waits on an operation as the operation completes: after a scene load's Awake calls, before its Start calls.
		static void ResumeWaiting(AsyncOperation op)
		{
			Coroutine[] all;
			lock (gate) all = coroutines.ToArray();
			foreach (Coroutine c in all)
				if (!c.done && c.wait == (object)op) c.Step(false);
		}

		internal static void LoadScene(string sceneName)
		{
			foreach (GameObject go in SceneObjects())
				if (!go.destroyed && (object)go.tr.parentT == null && !go.keepOnLoad) DestroyNow(go);
			Batch(() =>
			{
				// Scenes come from the host's builder delegate, not from scene files as in Unity;
				// with no builder set, the new scene holds only the objects kept across loads.
				if (EngineHost.SceneBuilder != null) EngineHost.SceneBuilder(sceneName);
				else Debug.LogWarning("No scene builder for scene '" + sceneName + "'.");
			});
		}

		// ---- physics ----

		static void RunTriggers()
		{
			// Only enabled BoxCollider2D components on active objects take part, and any overlap
			// of their bounds counts. No Rigidbody2D or trigger flag is needed here, whereas Unity
			// needs a Rigidbody2D on one side and a collider marked as trigger. OnTriggerStay2D is
			// never sent.
			List<BoxCollider2D> live = new List<BoxCollider2D>();
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider2D b && b.enabledFlag && !b.destroyed) live.Add(b);
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					BoxCollider2D a = live[i], b = live[j];
					if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)) continue;
					if (!a.WorldBounds().Intersects(b.WorldBounds())) continue;
					now.Add((a, b));
					if (!contacts.Contains((a, b))) Touch(a, b, "OnTriggerEnter2D");
				}
			foreach ((Collider2D, Collider2D) gone in contacts)
				if (!now.Contains(gone) && gone.Item1 && gone.Item2) Touch(gone.Item1, gone.Item2, "OnTriggerExit2D");
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static void Touch(Collider2D a, Collider2D b, string message)
		{
			foreach (Component c in a.go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && b) CallMessage(mb, message, b);
			foreach (Component c in b.go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && a) CallMessage(mb, message, a);
		}

		// ---- the frame ----

		internal static void Frame(float dt)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = dt;
			Time.unscaledD += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.timeD += Time.deltaTime;
			Time.time = (float)Time.timeD;
			Input.BeginFrame();
			AndroidJavaObject.Deliver();
			RunStarts();
			float frameDelta = Time.deltaTime;
			// The number of steps has no cap here, so after a long frame every fixed step runs;
			// Unity stops at Time.maximumDeltaTime. At 0.02 s a step, a 0.1 s frame runs five
			// FixedUpdate passes.
			while (Time.fixedDeltaTime > 0f && Time.fixedD + Time.fixedDeltaTime <= Time.timeD + 1e-9)
			{
				Time.fixedD += Time.fixedDeltaTime;
				Time.time = (float)Time.fixedD;
				Time.deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate");
				RunTriggers();
				RunStarts();
			}
			Time.time = (float)Time.timeD;
			Time.deltaTime = frameDelta;
			Each("Update");
			StepCoroutines(false);
			RunInvokes();
			RunStarts();
			Each("LateUpdate");
			StepCoroutines(true);
			RunDestroys();
			RunOperations();
			Input.EndFrame();
		}

		internal static void Reset()
		{
			foreach (GameObject go in SceneObjects())
				if (!go.destroyed && (object)go.tr.parentT == null) DestroyNow(go);
			lock (gate)
			{
				objects.Clear();
				behaviours.Clear();
				coroutines.Clear();
				invokes.Clear();
				pendingDestroys.Clear();
				operations.Clear();
				contacts.Clear();
				deferred = null;
			}
			Time.timeD = Time.unscaledD = Time.fixedD = 0;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0f;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Time.frameCount = 0;
		}
	}
}
