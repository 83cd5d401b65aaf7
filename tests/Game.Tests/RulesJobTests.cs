/*
 * Tests the rules screen of a guest session. The first test checks the sheep rows filled from the
 * table. It then checks that the teach button loads the "level" scene in guide mode with room 900,
 * by wrapping EngineHost.SceneBuilder to record the scene name. The second test toggles the hint
 * switch and reads Guide's hint flag after each click.
 */
using System;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RulesJobTests
	{
		[Fact]
		public void RulesListEachSheepFromTheTableAndTheTeachButtonStartsTheTutorialLevel()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Right/Menu/menu_rule");
				// Two frames let the rules list fill before its labels are read.
				Player.Program.Frames(2);

				Assert.Equal("Lamb", game.Text("UI Root/Rule/content/sheeps/sheep1/lbl_name"));
				Assert.Equal("50", game.Text("UI Root/Rule/content/sheeps/sheep5/desc_power/lbl_Val"));
				Assert.Equal("60", game.Text("UI Root/Rule/content/sheeps/sheep5/desc_volecity/lbl_Val"));
				Assert.Equal("sheep_3", game.Find("UI Root/Rule/content/sheeps/sheep3/sheep_icon").GetComponent<UISprite>().spriteName);
				Assert.Equal(3, game.Find("UI Root/Rule/content/sheeps/sheep3/stars").transform.childCount);

				// The previous builder is kept and still called, so the scene is really built
				// while its name is recorded.
				Action<string> build = EngineHost.SceneBuilder;
				string loaded = null;
				EngineHost.SceneBuilder = scene => { loaded = scene; build(scene); };
				game.Click("UI Root/Rule/btn_teach");
				GameSession.Until(() => loaded != null);

				Assert.Equal("level", loaded);
				Assert.True(Guide.bGuideLevel);
				Assert.Equal(900, RoomChooseMgr.Instance.CurRoom.id);
			}
		}

		[Fact]
		public void TheHintSwitchTurnsTheHintsOffAndOn()
		{
			const string Switch = "UI Root/Rule/content/btn_guideSwitch";
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				game.Click("UI Root/MainMenu/Right/Menu/menu_rule");
				// Each click waits until the knob sits at its end position: -30 before switching
				// hints off (flag 0) and +30 before switching them back on (flag 1).
				GameSession.Until(() => game.Find(Switch + "/moveBtn").transform.localPosition.x == -30);
				game.Click(Switch);
				Assert.Equal(0, Guide.getGuideUIActive());

				GameSession.Until(() => game.Find(Switch + "/moveBtn").transform.localPosition.x == 30);
				game.Click(Switch);
				Assert.Equal(1, Guide.getGuideUIActive());
			}
		}
	}
}
