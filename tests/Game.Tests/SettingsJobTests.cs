/*
 * Tests the settings screen of a guest session. The sound switches are checked through
 * PlayerPrefs, SoundManager and the thumb sprite. The chat privacy choice is made from its list
 * and read back after closing and reopening the screen. A second client, a RawClient guest on the
 * same server, then has its private chat refused with CHAT_ONLY_WITH_FANS. OpenSettings clicks the
 * menu entry and waits for the screen.
 */
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SettingsJobTests
	{
		const string Social = "UI Root/Setting/content/socialSetting/";

		static void OpenSettings(GameSession game)
		{
			game.Click("UI Root/MainMenu/Left/Menu/menu_setting");
			GameSession.Until(() => game.Find("UI Root/Setting") != null);
		}

		[Fact]
		public void SoundSwitchesAreKeptOnTheDeviceAndTurnTheSoundManager()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				OpenSettings(game);
				game.Click("UI Root/Setting/content/soundSetting/musicSwitch");
				game.Click("UI Root/Setting/content/soundSetting/soundSwitch");

				// The default of 1 applies only when the key is absent, so reading -1 proves the
				// music switch wrote its off value.
				Assert.Equal(-1, PlayerPrefs.GetInt("SETTING_MUSIC_SWITCH", 1));
				Assert.False(SoundManager.Instance.EnableMusic);
				Assert.False(SoundManager.Instance.EnableSound);
				// The thumb sprite changes along with the switch state.
				Assert.Equal("setting_btn_blue", game.Find("UI Root/Setting/content/soundSetting/musicSwitch/thumb").GetComponent<UISprite>().spriteName);
				game.Click("UI Root/Setting/content/soundSetting/musicSwitch");
				// A second click on the music switch turns the music back on.
				Assert.True(SoundManager.Instance.EnableMusic);
			}
		}

		[Fact]
		public void EachSoundSwitchLeavesTheOtherOn()
		{
			using (GameSession game = new GameSession())
			{
				game.LoginAsGuest();
				OpenSettings(game);
				// Toggling only the sound switch leaves EnableMusic true. The reverse pair below
				// shows the music switch leaves EnableSound on.
				game.Click("UI Root/Setting/content/soundSetting/soundSwitch");
				Assert.False(SoundManager.Instance.EnableSound);
				Assert.True(SoundManager.Instance.EnableMusic);
				game.Click("UI Root/Setting/content/soundSetting/soundSwitch");
				game.Click("UI Root/Setting/content/soundSetting/musicSwitch");
				Assert.False(SoundManager.Instance.EnableMusic);
				Assert.True(SoundManager.Instance.EnableSound);
			}
		}

		[Fact]
		public void ChatPrivacyChosenInTheListIsReadBackAndHeldByTheServer()
		{
			// The stranger registers its own guest account on the session's TCP port before the
			// player logs in. Disposing it closes its connection.
			using (GameSession game = new GameSession())
			using (RawClient stranger = RawClient.Guest(game.TcpPort, "other"))
			{
				game.LoginAsGuest();
				OpenSettings(game);
				GameSession.Until(() => game.Text(Social + "chatSwitch/lbl_value") == "和所有人私聊");
				game.Click(Social + "chatSwitch/btn_switch");
				// Picks the first cloned item in the opened list.
				game.Click(Social + "chatSwitch/list/grid/item(Clone)/btn_bg");
				// Closing and reopening shows the label is read back from the saved choice, not
				// only set by the click.
				game.Click("UI Root/Setting/btn_exit");
				OpenSettings(game);
				GameSession.Until(() => game.Text(Social + "chatSwitch/lbl_value") == "仅和粉丝私聊");

				// The stranger's private message is aimed at the player's userId, and the server's
				// answer carries the refusal code.
				NotifyProtocol refused = stranger.Ask(ProtocolConsts.PROTOCOL_CHAT_SEND_MSG_REQ,
					r => r.sendChatMsgReq = new SendChatMsgReq { target = Consts_Fields.CHAT_TARGET_PRIVATE, tagUserid = (int)NetworkGameData.Users.userId, text = "hi" });
				Assert.Equal(ErrorCodes_Fields.CHAT_ONLY_WITH_FANS, refused.result);
				// The invite setting keeps its own value while the chat setting changes.
				Assert.Equal("和所有人约战", game.Text(Social + "inviteSwitch/lbl_value"));
			}
		}
	}
}
