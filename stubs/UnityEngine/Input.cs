// Stand-in for the Unity engine's input, screen, camera, physics, audio and particles (no engine here): input comes from the host, nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Types that mimic Unity's input, screen, camera, colliders, physics, ping, renderer,
	/// particles and audio; Input takes what the host queued when a frame begins and clears it when
	/// the frame ends, Camera converts points against the fixed Screen size, and Physics tests the
	/// scene's BoxColliders.
	/// </summary>
	public enum KeyCode
	{
		None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32,
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// State is set by the host (EngineHost.SetKey/SetMouse/SetTouches) and seen during the next frame.
	public static class Input
	{
		static readonly object gate = new object();
		static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
		static Touch[] pendingTouches = new Touch[0], touchesNow = new Touch[0];
		static Vector3 pendingMouse, mouse;
		static bool pendingButton, button, lastButton;

		internal static void QueueKey(KeyCode key) { lock (gate) pendingKeys.Add(key); }
		internal static void QueueMouse(Vector3 position, bool pressed) { lock (gate) { pendingMouse = position; pendingButton = pressed; } }
		internal static void QueueTouches(Touch[] touches) { lock (gate) pendingTouches = touches ?? new Touch[0]; }

		internal static void BeginFrame()
		{
			lock (gate)
			{
				keys.Clear();
				keys.UnionWith(pendingKeys);
				pendingKeys.Clear();
				touchesNow = pendingTouches;
				pendingTouches = new Touch[0];
				mouse = pendingMouse;
				lastButton = button;
				button = pendingButton;
			}
		}

		internal static void EndFrame()
		{
			lock (gate)
			{
				keys.Clear();
				touchesNow = new Touch[0];
				lastButton = button;
			}
		}

		internal static void Reset()
		{
			lock (gate)
			{
				pendingKeys.Clear();
				keys.Clear();
				pendingTouches = touchesNow = new Touch[0];
				pendingMouse = mouse = Vector3.zero;
				pendingButton = button = lastButton = false;
			}
		}

		public static bool GetKeyDown(KeyCode key) { lock (gate) return keys.Contains(key); }
		/// <summary>
		/// Only the left button exists here, so any other index gives false, while Unity also
		/// reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && button && !lastButton; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && !button && lastButton; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get { return (Touch[])touchesNow.Clone(); } }
		public static int touchCount { get { return touchesNow.Length; } }
		public static Touch GetTouch(int index) { return touchesNow[index]; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, unlike Unity, where the size follows the real window;
		/// Camera.aspect and the point conversions use these values.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class Camera : Behaviour
	{
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.components.Find(k => k is Camera) as Camera;
					if (c != null && c.enabledFlag) return c;
				}
				return null;
			}
		}

		float HalfHeight(float z) { return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = HalfHeight(p.z);
			Vector3 local = new Vector3((p.x / Screen.width * 2f - 1f) * h * aspect, (p.y / Screen.height * 2f - 1f) * h, p.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = HalfHeight(local.z);
			if (h == 0f) return new Vector3(0f, 0f, local.z);
			return new Vector3((local.x / (h * aspect) + 1f) / 2f * Screen.width, (local.y / h + 1f) / 2f * Screen.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			Vector3 far = ScreenToWorldPoint(new Vector3(p.x, p.y, farClipPlane));
			return new Ray(near, far - near);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal Bounds WorldBounds()
		{
			Vector3 s = Vector3.Scale(transform.lossyScale, size);
			return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;

		internal Bounds WorldBounds()
		{
			Vector3 s = Vector3.Scale(transform.lossyScale, size);
			Vector3 c = transform.TransformPoint(offset);
			return new Bounds(new Vector3(c.x, c.y, 0f), new Vector3(Math.Abs(s.x), Math.Abs(s.y), 1f));
		}
	}

	// Only box colliders take part: enabled BoxCollider on active objects, tested as world-aligned boxes.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			bool hit = false;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is BoxCollider box && box.enabled && !box.destroyed && Enter(ray, box.WorldBounds(), out float d) && d <= best)
					{
						best = d;
						hit = true;
						hitInfo = new RaycastHit { collider = box, distance = d, point = ray.origin + ray.direction * d };
					}
			}
			return hit;
		}

		static bool Enter(Ray ray, Bounds b, out float distance)
		{
			// tMin starts at 0, so a ray whose origin is inside a box hits it at distance 0 here,
			// whereas Unity's raycasts do not detect a collider that contains the origin.
			float tMin = 0f, tMax = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0f; return false; }
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
			}
			distance = tMin;
			return tMin <= tMax;
		}
	}

	public class Ping
	{
		volatile bool done;
		int ms = -1;

		public Ping(string address)
		{
			ip = address;
			Task.Run(async () =>
			{
				try
				{
					using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
					{
						System.Net.NetworkInformation.PingReply r = await p.SendPingAsync(address, 2000);
						if (r.Status == System.Net.NetworkInformation.IPStatus.Success) ms = (int)r.RoundtripTime;
					}
				}
				catch (Exception) { }
				finally { done = true; }
			});
		}

		public string ip { get; }
		public bool isDone { get { return done; } }
		public int time { get { return done ? ms : -1; } }
		/// <summary>
		/// Does nothing here, while Unity's DestroyPing frees the ping.
		/// </summary>
		public void DestroyPing() { }
	}

	public class Renderer : Component
	{
		Material instance;

		public Material sharedMaterial { get; set; }
		public Material material
		{
			get { return instance ?? (instance = sharedMaterial != null ? new Material(sharedMaterial) : new Material()); }
			set { instance = value; }
		}
	}

	// No particles are drawn: a system plays for Unity's default duration of 5 seconds.
	public sealed class ParticleSystem : Component
	{
		const float duration = 5f;
		double startedAt = Time.timeD;
		bool playing = true;

		public bool isPlaying { get { return playing && Time.timeD - startedAt < duration; } }
		public bool isStopped { get { return !isPlaying; } }
		public void Play() { playing = true; startedAt = Time.timeD; }
		public void Stop() { playing = false; }
		public void Simulate(float t, bool withChildren, bool restart) { if (restart) startedAt = Time.timeD; startedAt -= t; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		/// <summary>
		/// This value is only stored: a source here starts stopped even with a clip, while Unity
		/// plays it on awake when this is true.
		/// </summary>
		public bool playOnAwake { get; set; } = true;
		bool playing;

		// Clips here have no length: only a looping source keeps playing.
		public bool isPlaying { get { return playing && loop && clip != null; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		/// <summary>
		/// Empty body: no clip plays and isPlaying is unchanged, while Unity plays the clip once.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}
}
