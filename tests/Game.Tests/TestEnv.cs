using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
	// A clean engine for each test: nothing alive, PlayerPrefs and downloads in a fresh folder.
	static class TestEnv
	{
		public static string Fresh()
		{
			string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
			EngineHost.SceneBuilder = null;
			EngineHost.Reset();
			return dir;
		}

		public static void Frames(int count, float deltaTime = 0.05f)
		{
			for (int i = 0; i < count; i++)
				EngineHost.Frame(deltaTime);
		}
	}
}
