// Stand-in for the Unity engine's Android bridge (no phone here): AndroidJavaObject/AndroidJavaClass with a stand-in Java side for the game's SDK calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		const string Activity = "com.unity3d.player.UnityPlayerActivity";

		// The Java side answers as UnitySendMessage does: a message to this GameObject (the persistent
		// "ctrl" object that holds AndroidInterFace), delivered at the start of the next frame.
		const string Receiver = "ctrl";

		// Stand-in billing only: purchases answer unpaid unless a test sets this.
		public static bool PurchasesPaid;

		static readonly Queue<(string method, string arg)> messages = new Queue<(string, string)>();

		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			object value = className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? new AndroidJavaObject(Activity) : null;
			return (T)value;
		}

		public void Dispose() { }

		object Invoke(string method, object[] args)
		{
			if (className == Activity)
				switch (method)
				{
					case "getSkyConfig": return SkyConfig();
					case "doRegister": SignIn("RegisterSDK"); return null;
					case "doSdkLogin": SignIn("BindSDK"); return null;
					case "doPurchase": Purchase(args.Length > 0 ? args[0] as string : null); return null;
					case "doSDKQuit": Quit(); return null;
				}
			// Stand-in for the game's clipboard tool: there is no clipboard here, the copy goes nowhere.
			if (className == "com.miyigame.yydzz.ClipboardTools" && method == "copyTextToClipboard") return null;
			Debug.LogWarning("AndroidJavaObject: no Java method " + className + "." + method + " here.");
			return null;
		}

		// Stand-in for the host app's config: the channel that SKY_CHANNEL names (else "default"), this client's version, device ids from this machine.
		static string SkyConfig()
		{
			string id = SystemInfo.deviceUniqueIdentifier;
			string channel = Environment.GetEnvironmentVariable("SKY_CHANNEL");
			if (string.IsNullOrEmpty(channel)) channel = "default";
			return MiniJson(new Dictionary<string, string>
			{
				["channelId"] = channel,
				["channelName"] = channel,
				["version"] = Application.version,
				["payPlat"] = "default",
				["showexit"] = "true",
				["umeng"] = "default",
				["imei"] = id.Substring(0, 15),
				["imsi"] = id.Substring(15, 15),
			});
		}

		// Stand-in for the channel SDK's sign-in: it signs this machine's account in and answers through the given callback.
		static void SignIn(string callback)
		{
			Send(callback, MiniJson(new Dictionary<string, string> { ["id"] = SystemInfo.deviceUniqueIdentifier.Substring(0, 12), ["name"] = "Player" }));
		}

		// Stand-in for the channel SDK's billing: nothing is charged; the answer is unpaid unless PurchasesPaid is set.
		static void Purchase(string order)
		{
			string orderId = "";
			if (order != null)
				try
				{
					System.Text.Json.JsonElement root = System.Text.Json.JsonDocument.Parse(order).RootElement;
					if (root.TryGetProperty("notifyId", out System.Text.Json.JsonElement n)) orderId = n.ToString();
				}
				catch (System.Text.Json.JsonException) { }
			Send("PurchaseResult", MiniJson(new Dictionary<string, string> { ["productId"] = orderId, ["result"] = PurchasesPaid ? "OK" : "CANCEL" }));
		}

		// Stand-in for the SDK's quit: it quits the application.
		static void Quit() { Application.Quit(); }

		static string MiniJson(Dictionary<string, string> values) { return System.Text.Json.JsonSerializer.Serialize(values); }

		static void Send(string method, string arg) { lock (messages) messages.Enqueue((method, arg)); }

		internal static void Deliver()
		{
			(string method, string arg)[] due;
			lock (messages)
			{
				due = messages.ToArray();
				messages.Clear();
			}
			foreach ((string method, string arg) in due)
			{
				GameObject target = GameObject.Find(Receiver);
				if (target == null) Debug.LogError("SendMessage: object " + Receiver + " not found!");
				else target.SendMessage(method, arg);
			}
		}

		internal static void Reset()
		{
			lock (messages) messages.Clear();
			PurchasesPaid = false;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
