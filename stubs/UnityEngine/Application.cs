// Stand-in for the Unity engine's application services (no engine here): Application, PlayerPrefs, WWW, JsonUtility, SceneManager, Debug, SystemInfo, QualitySettings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "sheep");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string version { get { return "1.0.0"; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		// Opens nothing: the host reads EngineHost.LastOpenedUrl.
		public static void OpenURL(string url) { EngineHost.LastOpenedUrl = url; }

		// Ends nothing: the host reads EngineHost.QuitRequested.
		public static void Quit() { EngineHost.QuitRequested = true; }

		// Nothing is rendered here: the file is a blank image of the screen's size.
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
			File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
		}

		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
	}

	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static readonly object gate = new object();
		static Store store;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Store Prefs
		{
			get
			{
				if (store == null)
				{
					string path = FilePath;
					try { store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : null; }
					catch (JsonException) { }
					store = store ?? new Store();
				}
				return store;
			}
		}

		static void Set<T>(Func<Store, Dictionary<string, T>> section, string key, T value)
		{
			lock (gate)
			{
				Store s = Prefs;
				s.ints.Remove(key);
				s.floats.Remove(key);
				s.strings.Remove(key);
				section(s)[key] = value;
				Save();
			}
		}

		static T Get<T>(Func<Store, Dictionary<string, T>> section, string key, T defaultValue)
		{
			lock (gate) return section(Prefs).TryGetValue(key, out T v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(s => s.ints, key, value); }
		public static void SetFloat(string key, float value) { Set(s => s.floats, key, value); }
		public static void SetString(string key, string value) { Set(s => s.strings, key, value); }
		public static int GetInt(string key, int defaultValue) { return Get(s => s.ints, key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(s => s.floats, key, defaultValue); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(s => s.strings, key, defaultValue); }

		public static bool HasKey(string key)
		{
			lock (gate) return Prefs.ints.ContainsKey(key) || Prefs.floats.ContainsKey(key) || Prefs.strings.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			lock (gate)
			{
				Prefs.ints.Remove(key);
				Prefs.floats.Remove(key);
				Prefs.strings.Remove(key);
				Save();
			}
		}

		public static void DeleteAll() { lock (gate) { store = new Store(); Save(); } }

		public static void Save() { lock (gate) File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }

		internal static void Reset() { lock (gate) store = null; }
	}

	// Downloads through HttpClient, through the proxy that the http_proxy environment variable names at the time of the request.
	public class WWW : CustomYieldInstruction
	{
		volatile bool done;
		byte[] data = new byte[0];
		string failure;

		public WWW(string url)
		{
			this.url = url;
			Task.Run(async () =>
			{
				try
				{
					if (url.StartsWith("file://"))
						data = await File.ReadAllBytesAsync(new Uri(url).LocalPath);
					else
					{
						string proxy = Environment.GetEnvironmentVariable("http_proxy");
						HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy), Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy) };
						using (HttpClient client = new HttpClient(handler))
						using (HttpResponseMessage r = await client.GetAsync(url))
						{
							data = await r.Content.ReadAsByteArrayAsync();
							if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
						}
					}
				}
				catch (Exception e) { failure = e.Message; }
				finally { done = true; }
			});
		}

		public string url { get; }
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? failure : null; } }
		public byte[] bytes { get { return done ? data : new byte[0]; } }
		public override bool keepWaiting { get { return !done; } }
	}

	public static class JsonUtility
	{
		// Unity's rules: public fields only (no properties), [NonSerialized] left out.
		static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			IncludeFields = true,
			NumberHandling = JsonNumberHandling.AllowReadingFromString,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
		};

		static void FieldsOnly(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			for (int i = info.Properties.Count - 1; i >= 0; i--)
				if (!(info.Properties[i].AttributeProvider is FieldInfo f) || f.IsDefined(typeof(NonSerializedAttribute)))
					info.Properties.RemoveAt(i);
		}

		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		// Empty text gives null, as in Unity.
		public static object FromJson(string json, Type type) { return string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, options); }
		public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options); }
	}

	// The player log: every line goes to standard error, standard output is left to the host.
	public static class Debug
	{
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Console.Error.WriteLine(Text(message)); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant(); }
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	internal sealed class SceneLoadOperation : AsyncOperation { }

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Queue(sceneName, false); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Queue(sceneName, true); }

		// A load happens at the end of a frame; an async one first reports progress up to 0.9 and then waits for allowSceneActivation.
		static AsyncOperation Queue(string sceneName, bool async)
		{
			SceneLoadOperation op = new SceneLoadOperation();
			op.tick = o =>
			{
				if (async && o.progress < 0.9f)
				{
					o.progress = Math.Min(0.9f, o.progress + 0.3f);
					return false;
				}
				if (async && !o.allowSceneActivation) return false;
				Engine.LoadScene(sceneName);
				return true;
			};
			Engine.AddOperation(op);
			return op;
		}
	}
}
