/*
 * Round-trips a login answer through a protobuf-net runtime model. A NotifyProtocol with protocol
 * id, message id, result and a filled LoginResp is serialized into memory, rewound and read back.
 * Its fields are then compared one by one.
 */
using System.IO;
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using Xunit;

namespace Game.Tests
{
	public class ProtocolTests
	{
		[Fact]
		public void LoginRespSurvivesTheModelNetWorkManagerUses()
		{
			var ser = ProtoBuf.Meta.TypeModel.Create();
			var sent = new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_LOGIN_RESP, messageId = 7, result = ProtocolConsts_Fields.SUCCESS };
			sent.loginResp = new LoginResp
			{
				player = new PlayerInfo { userId = 42, nickName = "guest42", token = "t0k", gold = 1500, diamond = 20, exp = 3 },
				shareUrl = "http://127.0.0.1/share"
			};
			var stream = new MemoryStream();
			ser.Serialize(stream, sent);
			// Serialize leaves the stream at its end, so without rewinding, Deserialize would
			// start reading at the end of the stream.
			stream.Position = 0;

			// Passing null as the existing instance makes protobuf-net create a new NotifyProtocol
			// of the given type.
			var got = (NotifyProtocol)ser.Deserialize(stream, null, typeof(NotifyProtocol));

			Assert.Equal(ProtocolConsts_Fields.PROTOCOL_LOGIN_RESP, got.protocolId);
			Assert.Equal(7, got.messageId);
			Assert.Equal(ProtocolConsts_Fields.SUCCESS, got.result);
			Assert.Equal(42, got.loginResp.player.userId);
			Assert.Equal("guest42", got.loginResp.player.nickName);
			Assert.Equal("t0k", got.loginResp.player.token);
			Assert.Equal(1500, got.loginResp.player.gold);
			Assert.Equal("http://127.0.0.1/share", got.loginResp.shareUrl);
		}
	}
}
