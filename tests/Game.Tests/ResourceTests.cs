/*
 * Checks resource download from start to finish. Zip bundles are built from the resource folders
 * and served by an HttpListener on a free loopback port. http_proxy is pointed at that listener
 * while a GameLoadResource component loads, with frames pumped until the localization table
 * appears or ten seconds pass. The recorded request paths and the loaded tables are then checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ResourceTests
	{
		// A bundle as the engine stand-in reads it: a zip, one entry per file of the folder.
		static byte[] Zip(string folder, string entry = null, string text = null)
		{
			MemoryStream m = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(m, ZipArchiveMode.Create, true))
			{
				// The named entry, such as the manifest's list of bundle names, goes in before any
				// folder files.
				if (entry != null)
					using (StreamWriter w = new StreamWriter(zip.CreateEntry(entry).Open())) w.Write(text);
				// A null or missing folder gives a zip holding only the named entry, or an empty
				// zip.
				if (folder != null && Directory.Exists(folder))
					foreach (string f in Directory.GetFiles(folder))
						zip.CreateEntryFromFile(f, Path.GetFileName(f));
			}
			// ToArray comes after the archive is disposed, because disposing writes the zip's
			// central directory. leaveOpen true keeps the memory stream usable for this read.
			return m.ToArray();
		}

		[Fact]
		public void StartDownloadsTheBundlesAndLoadsTablesAndTexts()
		{
			TestEnv.Fresh();
			SheepJsonDate.setDic(new Dictionary<string, string>());
			// Bundles are keyed by the last segment of the request path, which is what the lookup
			// below compares. The manifest lists json and lua, one per line.
			Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>
			{
				["Android"] = Zip(null, "AssetBundleManifest", "json\nlua\n"),
				["json"] = Zip(Path.Combine(EngineHost.ResourcesRoot, "GameDate")),
				["lua"] = Zip(Path.Combine(EngineHost.ResourcesRoot, "Lua")),
			};
			// Binding to port 0 lets the system pick a free port. The probe is then stopped so
			// that HttpListener can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener web = new HttpListener();
			// The wildcard host accepts requests whatever their Host header says, including the
			// fixed host name the code asks for.
			web.Prefixes.Add("http://*:" + port + "/");
			web.Start();
			List<string> asked = new List<string>();
			Task.Run(async () =>
			{
				while (web.IsListening)
				{
					HttpListenerContext c = await web.GetContextAsync();
					// Records Host plus path for the Contains check at the end. The lock guards
					// the list, which this pool thread adds to.
					lock (asked) asked.Add(c.Request.Headers["Host"] + c.Request.Url.AbsolutePath);
					if (bundles.TryGetValue(Path.GetFileName(c.Request.Url.AbsolutePath), out byte[] body))
						c.Response.OutputStream.Write(body, 0, body.Length);
					else
						c.Response.StatusCode = 404;
					c.Response.Close();
				}
			});
			// The engine's WWW reads http_proxy when its HttpClient first sends: the code's fixed host reaches this listener.
			string oldProxy = Environment.GetEnvironmentVariable("http_proxy");
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
			try
			{
				new GameObject("StartLoading").AddComponent<GameLoadResource>();
				Stopwatch wait = Stopwatch.StartNew();
				// Ends when the localization table is loaded or after ten seconds. The short sleep
				// gives the listener task time between frames.
				while (SheepJsonDate.getDate("localization") == null && wait.ElapsedMilliseconds < 10000)
				{
					TestEnv.Frames(1);
					System.Threading.Thread.Sleep(10);
				}
			}
			finally
			{
				// Restored even when loading throws. Closing the listener ends its accept loop.
				Environment.SetEnvironmentVariable("http_proxy", oldProxy);
				web.Close();
			}

			// The fixed host in the recorded Host header shows that the json bundle request went
			// through the proxy to this listener.
			Assert.Contains("gameservice.example:8000/game-web-resource/game/SheepABs/Android/json", asked);
			Assert.NotNull(GameUtil.getJson("sheepInfo.json"));
			Assert.Equal("OK", localization.getValue(36));
			// A table name with no loaded entry gives null, not an exception.
			Assert.Null(GameUtil.getJson("no_such_table.json"));
		}
	}
}
