/*
 * Checks that the game's loader component runs the Lua texts under the resources root at start,
 * and that their xlua.hotfix calls take over C# methods. The test builds a temporary root holding
 * a copy of the real GameDate folder and one Lua text that patches two methods, then points the
 * shared settings at that root.
 */
using System;
using System.IO;
using Sky.Privirex;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
	public class HotfixTests
	{
		[Fact]
		public void StartRunsTheLuaTextsAndTheirPatchReplacesTheMethod()
		{
			TestEnv.Fresh();
			string resources = EngineHost.ResourcesRoot;
			string root = Path.Combine(Path.GetTempPath(), "game-tests-res-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "GameDate"));
			foreach (string f in Directory.GetFiles(Path.Combine(resources, "GameDate")))
				File.Copy(f, Path.Combine(root, "GameDate", Path.GetFileName(f)));
			Directory.CreateDirectory(Path.Combine(root, "Lua"));
			File.WriteAllText(Path.Combine(root, "Lua", "shop.lua.txt"),
				"xlua.hotfix(CS.Sky.Privirex.ShopMgr, 'GetShopContentByShopId', function(self, id) return {id = id, patched = true} end)\n" +
				"xlua.hotfix(CS.Sky.Privirex.GameLoadResource, 'LoadScene', function(self) self.name = 'patched' end)");
			Option.Debug = true;
			EngineHost.ResourcesRoot = root;
			try
			{
				GameObject loader = new GameObject("GameLoadResource");
				loader.AddComponent<GameLoadResource>();
				TestEnv.Frames(1);

				var product = ShopMgr.Instance.GetShopContentByShopId(7);

				Assert.Equal(7L, product["id"]);
				Assert.Equal(true, product["patched"]);
				Assert.Equal("patched", loader.name);
			}
			finally
			{
				// Passing nil to xlua.hotfix removes a patch. Both patches are cleared before the
				// settings are restored, so other tests in the process see the unpatched methods.
				new LuaEnv().DoString("xlua.hotfix(CS.Sky.Privirex.ShopMgr, 'GetShopContentByShopId', nil) xlua.hotfix(CS.Sky.Privirex.GameLoadResource, 'LoadScene', nil)");
				EngineHost.ResourcesRoot = resources;
				Option.Debug = false;
				Directory.Delete(root, true);
			}
		}
	}
}
