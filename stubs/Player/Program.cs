// Stand-in for the Unity player (no engine here): starts the first scene, drives frames and feeds typed input, one command a line.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
	public static class Program
	{
		public const float FrameTime = 1f / 30f;

		// Player [--dev HOST:PORT] — then commands on standard input: frames N, wait SECONDS, click PATH, tap PATH, type PATH TEXT, key NAME, dump, quit.
		public static int Main(string[] args)
		{
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--dev") WriteDev(args[i + 1]);
			Start();
			string line;
			while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
			{
				string reply = Run(line);
				if (reply == null) break;
				if (reply.Length > 0) Console.WriteLine(reply);
			}
			return 0;
		}

		public static void Start()
		{
			EngineHost.SceneBuilder = Scenes.Build;
			SceneManager.LoadScene(Scenes.First);
			EngineHost.Frame(FrameTime);
		}

		// The client's server setting: a bundle "dev" in persistentDataPath whose TextAsset "dev" names the address.
		public static void WriteDev(string hostAndPort)
		{
			string[] parts = hostAndPort.Split(':');
			string path = Path.Combine(Application.persistentDataPath, "dev");
			File.Delete(path);
			using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
			using (StreamWriter w = new StreamWriter(zip.CreateEntry("dev").Open()))
				w.Write("{\"ip\":\"" + parts[0] + "\",\"port\":" + parts[1] + "}");
		}

		// Runs one command; null means quit.
		public static string Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return "";
			string arg = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "frames":
					Frames(int.Parse(arg));
					return "";
				case "wait":
					// In step with the clock, as the server's battle runs on it.
					System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
					int frames = (int)Math.Ceiling(float.Parse(arg, CultureInfo.InvariantCulture) / FrameTime);
					for (int i = 1; i <= frames && !EngineHost.QuitRequested; i++)
					{
						Frames(1);
						int ahead = (int)(i * FrameTime * 1000 - clock.ElapsedMilliseconds);
						if (ahead > 0) System.Threading.Thread.Sleep(ahead);
					}
					return "";
				case "click":
					GameObject target = Find(arg);
					if (target == null) return "no object " + arg;
					// As in the engine's loop, a failing handler is logged and the game goes on.
					try { UICamera.Click(target); }
					catch (Exception e) { Debug.LogException(e); }
					Frames(1);
					return "";
				case "tap":
					GameObject touched = Find(arg);
					if (touched == null) return "no object " + arg;
					Tap(touched);
					return "";
				case "type":
					// The path is the longest start of the argument that names an object (paths may hold spaces).
					for (int cut = arg.Length; cut > 0; cut = arg.LastIndexOf(' ', cut - 1))
					{
						UIInput input = Find(arg.Substring(0, cut))?.GetComponent<UIInput>();
						if (input == null) continue;
						input.value = cut < arg.Length ? arg.Substring(cut + 1) : "";
						Frames(1);
						return "";
					}
					return "no input " + arg;
				case "key":
					EngineHost.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
					Frames(1);
					return "";
				case "dump":
					return Dump();
				case "quit":
					return null;
				default:
					return "commands: frames N, wait SECONDS, click PATH, tap PATH, type PATH TEXT, key NAME, dump, quit";
			}
		}

		// A finger down and up on the object's point of the screen, for code that reads Input and casts rays (a frame each).
		public static void Tap(GameObject target)
		{
			Vector3 at = UICamera.mainCamera.WorldToScreenPoint(target.transform.position);
			EngineHost.SetMouse(at, true);
			Frames(1);
			EngineHost.SetMouse(at, false);
			Frames(1);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !EngineHost.QuitRequested; i++)
			{
				EngineHost.Frame(FrameTime);
				System.Threading.Thread.Sleep(1);
			}
		}

		// The active object at a path "Root/child/..." from a root object; of siblings with the same name, the first active one,
		// or the Nth as "name#N" (looked up without the blank children that Transform.Find makes on a placeholder prefab).
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject root in EngineHost.Roots())
			{
				if (root.name != names[0] || !root.activeInHierarchy) continue;
				Transform t = root.transform;
				for (int i = 1; i < names.Length && t != null; i++)
				{
					Transform next = null;
					string name = names[i];
					int hash = name.LastIndexOf('#'), nth;
					if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) name = name.Substring(0, hash); else nth = 1;
					for (int c = 0; c < t.childCount && next == null; c++)
						if (t.GetChild(c).name == name && t.GetChild(c).gameObject.activeSelf && --nth == 0) next = t.GetChild(c);
					t = next;
				}
				if (t != null) return t.gameObject;
			}
			return null;
		}

		// The active UI: each active object's path (a name that an earlier active sibling has too gets "#N") with its label
		// text, sprite name and input value.
		public static string Dump()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject root in EngineHost.Roots())
				Dump(root.transform, root.name, sb);
			return sb.ToString().TrimEnd();
		}

		static void Dump(Transform t, string path, StringBuilder sb)
		{
			if (!t.gameObject.activeSelf) return;
			sb.Append(path);
			UILabel label = Peek<UILabel>(t);
			if (label != null && !string.IsNullOrEmpty(label.text)) sb.Append(" text=\"").Append(label.text.Replace("\n", "\\n")).Append('"');
			UISprite sprite = Peek<UISprite>(t);
			if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) sb.Append(" sprite=").Append(sprite.spriteName);
			UIInput input = Peek<UIInput>(t);
			if (input != null) sb.Append(" input=\"").Append(input.value).Append('"');
			sb.AppendLine();
			for (int i = 0; i < t.childCount; i++)
			{
				Transform c = t.GetChild(i);
				int same = 1;
				for (int j = 0; j < i; j++)
					if (t.GetChild(j).name == c.name && t.GetChild(j).gameObject.activeSelf) same++;
				Dump(c, path + "/" + c.name + (same > 1 ? "#" + same : ""), sb);
			}
		}

		// A component the object really has (GetComponent on a placeholder would add one).
		static T Peek<T>(Transform t) where T : Component
		{
			T[] found = t.GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}
	}
}
