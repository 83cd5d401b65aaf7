// Stand-in for the Unity engine's assets (no engine here): Resources over Assets/Resources on disk, placeholder prefabs, zip AssetBundles, blank art and sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;

		internal TextAsset(string name, byte[] bytes) { objName = name; data = bytes; }

		public byte[] bytes { get { return data; } }
		public string text { get { return new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd(); } }
		public override string ToString() { return text; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		byte[] rgba;

		public Texture2D(int width, int height) { Resize(width, height); }

		bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			rgba = new byte[width * height * 4];
			return true;
		}

		public void SetPixel(int x, int y, Color color)
		{
			// Coordinates outside the texture are dropped here; Unity clamps or repeats them
			// according to the texture's wrap mode.
			if (x < 0 || y < 0 || x >= width || y >= height) return;
			int i = (y * width + x) * 4;
			rgba[i] = Byte(color.r);
			rgba[i + 1] = Byte(color.g);
			rgba[i + 2] = Byte(color.b);
			rgba[i + 3] = Byte(color.a);
		}

		static byte Byte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }
		/// <summary>
		/// Does nothing in this stub; Unity uploads the changed pixels to the graphics card.
		/// </summary>
		public void Apply() { }

		// Only the size is read: the pixels of a loaded image stay blank.
		public bool LoadImage(byte[] data)
		{
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P')
				return Resize(BigEndian(data, 16), BigEndian(data, 20));
			// A JPEG is accepted but keeps the texture's old size, 2 by 2 when AssetFile.Read made
			// it; Unity resizes the texture to the image.
			return data != null && data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8;
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }

		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = height - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					z.Write(rgba, y * width * 4, width * 4);
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			byte[] header = new byte[13];
			PutBigEndian(header, 0, width);
			PutBigEndian(header, 4, height);
			header[8] = 8;
			header[9] = 6;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void PutBigEndian(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }

		static void Chunk(Stream s, string type, byte[] body)
		{
			byte[] head = new byte[8];
			PutBigEndian(head, 0, body.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8);
			s.Write(body, 0, body.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in head.Skip(4).Concat(body))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			PutBigEndian(tail, 0, (int)~crc);
			s.Write(tail, 0, 4);
		}
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Always 0 in this stub; Unity gives the clip's duration in seconds.
		/// </summary>
		public float length { get { return 0f; } }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material() { }
		public Material(Material source) { objName = source.objName; properties = new Dictionary<string, object>(source.properties); renderQueue = source.renderQueue; }

		public int renderQueue { get; set; } = -1;
		public void SetVector(string name, Vector4 value) { properties[name] = value; }
	}

	// Reads one asset file (from Assets/Resources or a bundle entry) by its extension.
	internal static class AssetFile
	{
		static readonly string[] images = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif" };
		static readonly string[] sounds = { ".mp3", ".wav", ".ogg", ".aif", ".aiff" };
		static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

		internal static Object Read(string fileName, Func<byte[]> bytes)
		{
			string name = Path.GetFileNameWithoutExtension(fileName);
			string ext = Path.GetExtension(fileName).ToLowerInvariant();
			if (ext == ".prefab") return Placeholder(name, new TextAsset(name, bytes()).text);
			if (images.Contains(ext))
			{
				Texture2D tex = new Texture2D(2, 2) { objName = name };
				tex.LoadImage(bytes());
				return tex;
			}
			// Sound data is never read here, so a clip holds only its name; a Unity clip carries
			// the sound itself.
			if (sounds.Contains(ext)) return new AudioClip { objName = name };
			if (ext == ".mat") return new Material { objName = name };
			if (name == "AssetBundleManifest" && ext == "") return new AssetBundleManifest(new TextAsset(name, bytes()).text);
			return new TextAsset(name, bytes());
		}

		// A placeholder prefab: one line per object, "path: Component, Component key=Class.method";
		// the root is "." (or an empty path); lines starting with # are comments. An inspector reference
		// is "field=@path" (";" between the elements of an array): the object at that path in the prefab
		// ("./path" from the line's object), or its component of the field's type. "Transform localPosition=x;y;z"
		// places an object; "GameObject active=false tag=name" leaves it inactive (its components wake when it is
		// first shown) and tags it.
		static GameObject Placeholder(string name, string text)
		{
			GameObject root = new GameObject(name, true) { placeholder = true };
			List<(Component, string, string)> references = new List<(Component, string, string)>();
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				int colon = line.IndexOf(':');
				string path = (colon < 0 ? line : line.Substring(0, colon)).Trim();
				GameObject target = path.Length == 0 || path == "." ? root : root.transform.Find(path).gameObject;
				if (colon < 0) continue;
				foreach (string item in line.Substring(colon + 1).Split(','))
				{
					string[] tokens = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (tokens.Length == 0) continue;
					if (tokens[0] == "GameObject")
					{
						target.activeSelfFlag = !tokens.Contains("active=false");
						target.tag = tokens.Skip(1).Where(t => t.StartsWith("tag=")).Select(t => t.Substring(4)).FirstOrDefault() ?? target.tag;
						continue;
					}
					Type type = ComponentType(tokens[0]);
					if (type == null) Debug.LogWarning("Placeholder prefab " + name + ": no component type " + tokens[0]);
					else if (!target.components.Exists(c => type.IsInstanceOfType(c))) target.AddComponent(type);
					foreach (string binding in tokens.Skip(1))
					{
						int eq = binding.IndexOf('=');
						if (eq > 0 && type == typeof(Transform)) target.transform.localPosition = Vector(binding.Substring(eq + 1));
						else if (eq > 0 && binding[eq + 1] == '@' && type != null) references.Add((target.components.Find(c => type.IsInstanceOfType(c)), binding.Substring(0, eq), binding.Substring(eq + 1)));
						else if (eq > 0) target.placeholderBindings[tokens[0] + "." + binding.Substring(0, eq)] = binding.Substring(eq + 1);
					}
				}
			}
			foreach ((Component comp, string field, string paths) in references)
			{
				System.Reflection.FieldInfo f = comp.GetType().GetField(field);
				Type element = f == null ? null : f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (element == null) { Debug.LogWarning("Placeholder prefab " + name + ": no field " + comp.GetType().Name + "." + field); continue; }
				string[] parts = paths.Split(';');
				Array values = Array.CreateInstance(element, parts.Length);
				for (int i = 0; i < parts.Length; i++)
				{
					string path = parts[i].Substring(1);
					GameObject at = path == "." ? root : (path.StartsWith("./") ? comp.transform.Find(path.Substring(2)) : root.transform.Find(path)).gameObject;
					values.SetValue(element == typeof(GameObject) ? at : (object)at.GetComponent(element), i);
				}
				f.SetValue(comp, f.FieldType.IsArray ? values : values.GetValue(0));
			}
			return root;
		}

		static Vector3 Vector(string text)
		{
			float[] n = Array.ConvertAll((text + ";0;0").Split(';'), v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
			return new Vector3(n[0], n[1], n[2]);
		}

		static Type ComponentType(string name)
		{
			lock (componentTypes)
			{
				if (componentTypes.TryGetValue(name, out Type known)) return known;
				foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try { types = a.GetTypes(); }
					catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
					foreach (Type t in types)
						if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
							return componentTypes[name] = t;
				}
				return null;
			}
		}

		internal static Object Match(Object asset, Type type)
		{
			if (asset == null || type.IsInstanceOfType(asset)) return asset;
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
				return go.components.Find(c => type.IsInstanceOfType(c));
			return null;
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			string root = EngineHost.ResourcesRoot;
			if (root == null) return null;
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			string file = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
				if (string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".meta"))
				{
					Object found = AssetFile.Match(Read(f), systemTypeInstance);
					if (found != null) return found;
				}
			return null;
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			string root = EngineHost.ResourcesRoot;
			string dir = root == null ? null : Path.Combine(root, path);
			if (dir == null || !Directory.Exists(dir))
			{
				Object one = Load(path, systemTypeInstance);
				return one != null ? new[] { one } : new Object[0];
			}
			List<Object> all = new List<Object>();
			foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
			{
				if (f.EndsWith(".meta")) continue;
				Object found = AssetFile.Match(Read(f), systemTypeInstance);
				if (found != null) all.Add(found);
			}
			return all.ToArray();
		}

		static Object Read(string file)
		{
			lock (cache)
			{
				if (!cache.TryGetValue(file, out Object asset) || !asset)
					cache[file] = asset = AssetFile.Read(file, () => File.ReadAllBytes(file));
				return asset;
			}
		}

		internal static void Reset() { lock (cache) cache.Clear(); }
	}

	public class AssetBundleManifest : Object
	{
		readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>();

		internal AssetBundleManifest(string text)
		{
			objName = "AssetBundleManifest";
			foreach (string raw in text.Split('\n'))
			{
				string[] tokens = raw.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (tokens.Length == 0) continue;
				deps[tokens[0]] = tokens.Skip(1).ToArray();
			}
		}

		public string[] GetAllAssetBundles() { return deps.Keys.ToArray(); }

		public string[] GetAllDependencies(string assetBundleName)
		{
			List<string> all = new List<string>();
			void Add(string name)
			{
				foreach (string d in deps.TryGetValue(name, out string[] direct) ? direct : new string[0])
					if (d != assetBundleName && !all.Contains(d)) { all.Add(d); Add(d); }
			}
			Add(assetBundleName);
			return all.ToArray();
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object[] found = new Object[0];

		public Object asset { get { return found.Length > 0 ? found[0] : null; } }
		public Object[] allAssets { get { return found; } }
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		public AssetBundle assetBundle { get; internal set; }
	}

	// A bundle is a zip file, one entry per asset.
	public class AssetBundle : Object
	{
		static readonly HashSet<string> open = new HashSet<string>();
		readonly string key;
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
		readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		AssetBundle(string key, byte[] zip)
		{
			this.key = key;
			using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
				foreach (ZipArchiveEntry e in archive.Entries)
					if (!e.FullName.EndsWith("/"))
					{
						MemoryStream m = new MemoryStream();
						using (Stream s = e.Open()) s.CopyTo(m);
						entries[e.FullName] = m.ToArray();
					}
		}

		static AssetBundle Open(string key, Func<byte[]> read)
		{
			lock (open)
				if (open.Contains(key))
				{
					Debug.LogError("The AssetBundle '" + key + "' can't be loaded because another AssetBundle with the same files is already loaded.");
					return null;
				}
			AssetBundle bundle;
			try { bundle = new AssetBundle(key, read()) { objName = Path.GetFileName(key) }; }
			catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
			{
				Debug.LogError("Unable to open archive file: " + key);
				return null;
			}
			lock (open) open.Add(key);
			return bundle;
		}

		public static AssetBundle LoadFromFile(string path) { return Open(Path.GetFullPath(path), () => File.ReadAllBytes(path)); }
		public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return Later(() => LoadFromFile(path)); }

		static AssetBundleCreateRequest Later(Func<AssetBundle> load)
		{
			AssetBundleCreateRequest op = new AssetBundleCreateRequest();
			op.tick = o => { ((AssetBundleCreateRequest)o).assetBundle = load(); return true; };
			Engine.AddOperation(op);
			return op;
		}

		static bool Matches(string entry, string name)
		{
			string noExt = Path.ChangeExtension(entry, null);
			return string.Equals(entry, name, StringComparison.OrdinalIgnoreCase) || string.Equals(noExt, name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(Path.GetFileName(noExt), name, StringComparison.OrdinalIgnoreCase);
		}

		Object Read(string entry)
		{
			lock (loaded)
			{
				if (!loaded.TryGetValue(entry, out Object asset))
					loaded[entry] = asset = AssetFile.Read(entry, () => entries[entry]);
				return asset;
			}
		}

		Object[] Find(string name, Type type)
		{
			if (destroyed) return new Object[0];
			return entries.Keys.Where(e => name == null || Matches(e, name)).OrderBy(e => e, StringComparer.Ordinal)
				.Select(e => AssetFile.Match(Read(e), type)).Where(o => o != null).ToArray();
		}

		public T LoadAsset<T>(string name) where T : Object { return (T)Find(name, typeof(T)).FirstOrDefault(); }
		public T[] LoadAllAssets<T>() where T : Object { return Find(null, typeof(T)).Cast<T>().ToArray(); }
		public AssetBundleRequest LoadAssetAsync<T>(string name) { return Request(() => Find(name, typeof(T)).Take(1).ToArray()); }
		public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync<Object>(); }
		public AssetBundleRequest LoadAllAssetsAsync<T>() { return Request(() => Find(null, typeof(T))); }

		static AssetBundleRequest Request(Func<Object[]> load)
		{
			AssetBundleRequest op = new AssetBundleRequest();
			op.tick = o => { ((AssetBundleRequest)o).found = load(); return true; };
			Engine.AddOperation(op);
			return op;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			lock (open) open.Remove(key);
			if (unloadAllLoadedObjects)
				lock (loaded)
					foreach (Object o in loaded.Values) Engine.DestroyNow(o);
			destroyed = true;
		}

		internal static void Reset() { lock (open) open.Clear(); }
	}
}
