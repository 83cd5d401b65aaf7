using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayerPrefsTests
	{
		[Fact]
		public void SettingIsKeptPerPlayerAcrossARestart()
		{
			TestEnv.Fresh();
			NetworkGameData.Users = new PlayerInfo { userId = 42 };
			PlayerPrefsManager.setVal("shareRedPoint", 1);

			// A restart: the engine forgets everything and reads the saved prefs back from disk.
			EngineHost.Reset();

			Assert.Equal(1, PlayerPrefsManager.getVal("shareRedPoint", 0));
			NetworkGameData.Users = new PlayerInfo { userId = 7 };
			Assert.Equal(0, PlayerPrefsManager.getVal("shareRedPoint", 0));
		}
	}
}
