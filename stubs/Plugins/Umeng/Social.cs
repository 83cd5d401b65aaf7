// Stand-in for the Umeng social SDK (no phone SDK here): sign-in and share answer from environment settings.
// Social and Platform sit in the global namespace so that the game's bare names resolve beside `using UnityEngine;` and in namespace XLua.
using System;
using System.Collections.Generic;

public enum Platform
{
	WEIXIN,
	WEIXIN_CIRCLE
}

public static class Social
{
	public delegate void AuthDelegate(Platform platform, int stCode, Dictionary<string, string> message);
	public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

	const int Success = 200, Failed = -1;

	// Signs in as UMENG_AUTH_UID (name UMENG_AUTH_NAME, else the id); fails when it is not set.
	public static void Authorize(Platform platform, AuthDelegate callback)
	{
		string uid = Environment.GetEnvironmentVariable("UMENG_AUTH_UID");
		if (string.IsNullOrEmpty(uid))
		{
			callback(platform, Failed, new Dictionary<string, string> { { "msg", "no account set (UMENG_AUTH_UID)" } });
			return;
		}
		string name = Environment.GetEnvironmentVariable("UMENG_AUTH_NAME");
		callback(platform, Success, new Dictionary<string, string> { { "unionid", uid }, { "screen_name", string.IsNullOrEmpty(name) ? uid : name } });
	}

	// Succeeds when UMENG_SHARE_RESULT is "success"; otherwise the share is cancelled.
	public static void OpenShareWithImagePath(Platform[] platforms, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
	{
		bool shared = Environment.GetEnvironmentVariable("UMENG_SHARE_RESULT") == "success";
		Console.WriteLine("[Umeng] share \"" + title + "\" " + targetUrl + ": " + (shared ? "success" : "cancel"));
		callback(platforms[0], shared ? Success : Failed, shared ? "" : "cancel");
	}
}
