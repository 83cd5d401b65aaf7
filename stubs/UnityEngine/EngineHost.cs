// Host API of the engine stand-in (not Unity's): what the Player and the tests use to drive frames, scenes and input.
using System;
using System.IO;

namespace UnityEngine
{
	public static class EngineHost
	{
		static string resourcesRoot;

		// Called by a scene load, after the old roots are destroyed, with the scene's name: it creates the new scene's roots.
		public static Action<string> SceneBuilder;

		public static bool QuitRequested;
		public static string LastOpenedUrl;

		// The Assets/Resources folder; by default found upward from the current directory or the program's folder.
		public static string ResourcesRoot
		{
			get { return resourcesRoot ?? (resourcesRoot = Search(Directory.GetCurrentDirectory()) ?? Search(AppContext.BaseDirectory)); }
			set { resourcesRoot = value; Resources.Reset(); }
		}

		static string Search(string dir)
		{
			for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
			{
				string candidate = Path.Combine(d.FullName, "Assets", "Resources");
				if (Directory.Exists(candidate)) return candidate;
			}
			return null;
		}

		// Runs one whole frame; game time advances by deltaTime * Time.timeScale.
		public static void Frame(float deltaTime) { Engine.Frame(deltaTime); }

		// Destroys every object and clears the engine's state; SceneBuilder and ResourcesRoot stay.
		public static void Reset()
		{
			Engine.Reset();
			Resources.Reset();
			AssetBundle.Reset();
			PlayerPrefs.Reset();
			Input.Reset();
			AndroidJavaObject.Reset();
			QuitRequested = false;
			LastOpenedUrl = null;
		}

		// The live objects that have no parent, in creation order.
		public static GameObject[] Roots() { return Array.FindAll(Engine.SceneObjects(), go => go && go.transform.parent == null); }

		// Input.GetKeyDown(key) is true during the next frame.
		public static void SetKey(KeyCode key) { Input.QueueKey(key); }

		// Mouse position and left button from the next frame on; a press or release shows as GetMouseButtonDown/Up in that frame.
		public static void SetMouse(Vector3 position, bool leftButtonDown) { Input.QueueMouse(position, leftButtonDown); }

		// Input.touches during the next frame.
		public static void SetTouches(params Touch[] touches) { Input.QueueTouches(touches); }
	}
}
