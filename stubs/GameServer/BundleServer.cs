// Stand-in for the game's resource web server (absent here): packs the bundles from Assets/Resources at start and serves each by the last segment of the path, whatever the host (the client reaches it through http_proxy).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
	class BundleServer
	{
		// Bundle name, folder of Assets/Resources.
		static readonly string[,] Packs = { { "json", "GameDate" }, { "lua", "Lua" }, { "ui", "UIPrefab" }, { "alts", "alts" } };
		const string Manifest = "Android";
		readonly HttpListener http = new HttpListener();
		readonly Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();

		public BundleServer(int port, string resourcesDir)
		{
			StringBuilder manifest = new StringBuilder();
			for (int i = 0; i < Packs.GetLength(0); i++)
			{
				string dir = Path.Combine(resourcesDir, Packs[i, 1]);
				string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories) : new string[0];
				bundles[Packs[i, 0]] = Zip(files.OrderBy(f => f, StringComparer.Ordinal).Select(f => (Path.GetFileName(f), File.ReadAllBytes(f))));
				manifest.Append(Packs[i, 0]).Append('\n');
			}
			bundles[Manifest] = Zip(new[] { ("AssetBundleManifest", Encoding.UTF8.GetBytes(manifest.ToString())) });
			http.Prefixes.Add("http://*:" + port + "/");
		}

		static byte[] Zip(IEnumerable<(string Name, byte[] Data)> entries)
		{
			MemoryStream m = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(m, ZipArchiveMode.Create, true))
				foreach (var (name, data) in entries)
					using (Stream s = zip.CreateEntry(name).Open())
						s.Write(data, 0, data.Length);
			return m.ToArray();
		}

		public void Start()
		{
			http.Start();
			new Thread(Serve) { IsBackground = true, Name = "BundleServer" }.Start();
		}

		public void Stop() { http.Close(); }

		void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = http.GetContext(); }
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { return; }
				string path = ctx.Request.RawUrl.Split('?')[0];
				string name = path.Substring(path.LastIndexOf('/') + 1);
				byte[] body;
				ctx.Response.StatusCode = bundles.TryGetValue(name, out body) ? 200 : 404;
				Console.WriteLine("http " + ctx.Request.HttpMethod + " " + name + " " + ctx.Response.StatusCode);
				try
				{
					if (body != null)
					{
						ctx.Response.ContentType = "application/octet-stream";
						ctx.Response.ContentLength64 = body.Length;
						ctx.Response.OutputStream.Write(body, 0, body.Length);
					}
					ctx.Response.Close();
				}
				catch (Exception e) when (e is HttpListenerException || e is IOException) { }
			}
		}
	}
}
