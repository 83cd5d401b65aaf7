/*
 * Runs NetWorkManager against a LoopbackServer to check its framing both ways. A request must
 * arrive as one length-prefixed DES frame with its protocol id. Two frames sent in one write must
 * be split, with the answer reaching the request's callback through its messageId and the push,
 * with messageId -1, setting NetworkGameData.Users.
 */
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class NetworkTests
	{
		[Fact]
		public void RequestGoesOutAsOneDesFrameWithItsProtocolId()
		{
			TestEnv.Fresh();
			GameObject ctrl = new GameObject("ctrl");
			using (LoopbackServer server = new LoopbackServer(ctrl))
			{
				ctrl.GetComponent<NetWorkManager>().SendMessage(new LoginReq { type = 1, userID = 42, token = "t0k" }, msg => true);

				ReqProtocol req = server.Read();

				Assert.Equal((int)ProtocolConsts.PROTOCOL_LOGIN_REQ, req.protocolId);
				// The first request on this fresh connection has messageId 0, and unset
				// sub-messages such as modeReq decode as null.
				Assert.Equal(0, req.messageId);
				Assert.Equal(42, req.loginReq.userID);
				Assert.Equal("t0k", req.loginReq.token);
				Assert.Null(req.modeReq);
			}
		}

		[Fact]
		public void TwoMessagesInOneReadReachTheirCallbackAndPushHandler()
		{
			TestEnv.Fresh();
			// Clearing Users means the wait below passes only once the push has set it.
			NetworkGameData.Users = null;
			GameObject ctrl = new GameObject("ctrl");
			using (LoopbackServer server = new LoopbackServer(ctrl))
			{
				NotifyProtocol answer = null;
				ctrl.GetComponent<NetWorkManager>().SendMessage(new ModeReq(), msg => { answer = (NotifyProtocol)msg; return true; });
				ReqProtocol req = server.Read();

				// Pairs the answer with the request the same way LoopbackServer.Answer does: id
				// plus RESP_PROTOCOL_DT, the same messageId, and SUCCESS.
				NotifyProtocol resp = new NotifyProtocol { protocolId = req.protocolId + ProtocolConsts_Fields.RESP_PROTOCOL_DT, messageId = req.messageId, result = ProtocolConsts_Fields.SUCCESS, modeResp = new ModeResp() };
				resp.modeResp.modeInfo.Add(new ModeInfo { id = 1, name = "classic", type = 1 });
				PlayerInfo player = new PlayerInfo { userId = 77, nickName = "pushed", token = "t", gold = 5 };
				NotifyProtocol push = new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PLAYER_CHANGED_BDC, messageId = -1, result = ProtocolConsts_Fields.SUCCESS, playerInfoChangeBDC = new PlayerInfoChangeBDC { player = player } };
				byte[] first = LoopbackServer.Frame(resp), second = LoopbackServer.Frame(push), both = new byte[first.Length + second.Length];
				first.CopyTo(both, 0);
				second.CopyTo(both, first.Length);
				server.Write(both);

				LoopbackServer.FramesUntil(() => answer != null && NetworkGameData.Users != null && NetworkGameData.Users.userId == 77);

				Assert.NotNull(answer);
				Assert.Equal("classic", answer.modeResp.modeInfo[0].name);
				Assert.Equal("pushed", NetworkGameData.Users.nickName);
			}
		}
	}
}
