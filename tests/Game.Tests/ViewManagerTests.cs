/*
 * Exercises ViewManager's view history without a server. StartWith builds a bare engine with a
 * fake player and the manager objects, then each test jumps between three views with different
 * ViewType flags. It then checks depth, the current view and which views are active after
 * BackView.
 */
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ViewManagerTests
	{
		// A signed-in player, the "ctrl" object's view parts, the prefabs cached from Resources
		// (Option.Debug), and the first view entered through the "start" scene load, as LoginCtrl does.
		static void StartWith(string view, ViewType type)
		{
			TestEnv.Fresh();
			// Game data is loaded from the text assets before any view needs it.
			SheepJsonDate.setDic(GameLoadResource.TextArrConvertDic(Resources.LoadAll<TextAsset>("GameDate")));
			NetworkGameData.Users = new PlayerInfo { userId = 42, nickName = "me", exp = 10 };
			// UI Root is made by hand for the first frame, and SceneBuilder recreates it whenever
			// a scene loads.
			EngineHost.SceneBuilder = scene => new GameObject("UI Root");
			new GameObject("UI Root");
			GameObject ctrl = new GameObject("ctrl");
			ctrl.AddComponent<MemoryPool>();
			ctrl.AddComponent<SceneLoadManager>();
			ctrl.AddComponent<ViewManager>();
			// Kept across scene loads, since JumpTo loads the start scene.
			Object.DontDestroyOnLoad(ctrl);
			Option.Debug = true;
			MemoryPool.Instance.init();
			// Reset right after init, so later code runs with the flag off.
			Option.Debug = false;
			TestEnv.Frames(1);
			ViewManager.JumpTo("start", view, type);
			TestEnv.Frames(5);
		}

		static bool Shown(IView view)
		{
			return view.gameObject.activeSelf;
		}

		[Fact]
		public void JumpToKeepsHistoryLevitateKeepsTheViewBelowAndBackReturnsStepByStep()
		{
			StartWith(ChangeNameViewHandler.PrefabName, ViewType.withFortune);

			ViewManager.JumpTo(IapShopView.PrefabName, ViewType.fortune_back);
			// fortune_back raises the depth to one and hides the view below.
			Assert.Equal(1, ViewManager.GetViewDepth());
			Assert.False(Shown(ChangeNameViewHandler.Instance));

			// levitate adds a level but leaves the view below shown.
			ViewManager.JumpTo(SeasonDataHandler.PrefabName, ViewType.levitate);
			Assert.Equal(2, ViewManager.GetViewDepth());
			Assert.True(Shown(IapShopView.Instance));
			Assert.True(Shown(SeasonDataHandler.Instance));

			ViewManager.BackView();
			Assert.Equal(IapShopView.PrefabName, ViewManager.GetCurView().name);
			Assert.False(Shown(SeasonDataHandler.Instance));
			Assert.True(Shown(IapShopView.Instance));

			ViewManager.BackView();
			Assert.Equal(ChangeNameViewHandler.PrefabName, ViewManager.GetCurView().name);
			Assert.Equal(0, ViewManager.GetViewDepth());
			Assert.False(Shown(IapShopView.Instance));
			Assert.True(Shown(ChangeNameViewHandler.Instance));
		}

		[Fact]
		public void BackViewSkipsAViewMarkedJoinToHistory()
		{
			StartWith(ChangeNameViewHandler.PrefabName, ViewType.withFortune);
			// joinToHistory on the middle view makes BackView pass over it, straight to the first
			// view at depth zero.
			ViewManager.JumpTo(IapShopView.PrefabName, ViewType.withFortune | ViewType.joinToHistory);
			ViewManager.JumpTo(SeasonDataHandler.PrefabName, ViewType.withFortune);

			ViewManager.BackView();

			Assert.Equal(ChangeNameViewHandler.PrefabName, ViewManager.GetCurView().name);
			Assert.Equal(0, ViewManager.GetViewDepth());
			Assert.False(Shown(SeasonDataHandler.Instance));
			Assert.False(Shown(IapShopView.Instance));
			Assert.True(Shown(ChangeNameViewHandler.Instance));
		}

		[Fact]
		public void BackViewWithOnlySkippedViewsBelowStaysOnTheCurrentView()
		{
			// When the only view below is one that is passed over, BackView stays on the current
			// view and the depth drops to zero.
			StartWith(ChangeNameViewHandler.PrefabName, ViewType.withFortune | ViewType.joinToHistory);
			ViewManager.JumpTo(SeasonDataHandler.PrefabName, ViewType.withFortune);

			ViewManager.BackView();

			Assert.Equal(SeasonDataHandler.PrefabName, ViewManager.GetCurView().name);
			Assert.Equal(0, ViewManager.GetViewDepth());
			Assert.True(Shown(SeasonDataHandler.Instance));
			Assert.False(Shown(ChangeNameViewHandler.Instance));
		}
	}
}
