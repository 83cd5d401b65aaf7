// Stand-in for the Umeng analytics SDK (no phone SDK here): events are written to the console.
using System;

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Console.WriteLine("[Umeng] start, channel " + channelId);
		}

		// The SDK's own debug log; there is none here.
		public static void SetLogEnabled(bool value) { }

		public static void Event(string eventId)
		{
			Console.WriteLine("[Umeng] event " + eventId);
		}
	}
}
