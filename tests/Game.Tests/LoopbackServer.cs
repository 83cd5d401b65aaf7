using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;

namespace Game.Tests
{
	// The server's end of the game's own connection, on loopback: a NetWorkManager on the given object
	// connects to it; the test reads the requests and writes the answers in the game's frames.
	sealed class LoopbackServer : IDisposable
	{
		static readonly ProtoBuf.Meta.RuntimeTypeModel ser = ProtoBuf.Meta.TypeModel.Create();
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly TcpClient client;

		public LoopbackServer(GameObject ctrl)
		{
			listener.Start();
			ctrl.AddComponent<replay>();
			NetWorkManager net = ctrl.AddComponent<NetWorkManager>();
			net.Url = "127.0.0.1";
			net.portNo = ((IPEndPoint)listener.LocalEndpoint).Port;
			TestEnv.Frames(1);
			client = listener.AcceptTcpClient();
			client.GetStream().ReadTimeout = 5000;
			FramesUntil(() => net.Connected);
		}

		public ReqProtocol Read()
		{
			NetworkStream stream = client.GetStream();
			byte[] head = new byte[4];
			stream.ReadExactly(head);
			byte[] body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
			stream.ReadExactly(body);
			return (ReqProtocol)ser.Deserialize(new MemoryStream(DesUtil.Decrypt(body)), null, typeof(ReqProtocol));
		}

		// Sends msg as the answer to req: its response id and req's messageId, result 200.
		public void Answer(ReqProtocol req, NotifyProtocol msg)
		{
			msg.protocolId = req.protocolId + ProtocolConsts_Fields.RESP_PROTOCOL_DT;
			msg.messageId = req.messageId;
			msg.result = ProtocolConsts_Fields.SUCCESS;
			Send(msg);
		}

		// Sends msg as it is (a push carries its own protocolId and result).
		public void Send(NotifyProtocol msg) { Write(Frame(msg)); }

		public void Write(byte[] bytes) { client.GetStream().Write(bytes, 0, bytes.Length); }

		// msg in the game's frame: 4-byte big-endian length, then the DES-wrapped body.
		public static byte[] Frame(NotifyProtocol msg)
		{
			MemoryStream plain = new MemoryStream();
			ser.Serialize(plain, msg);
			byte[] body = DesUtil.Encrypt(plain.ToArray());
			byte[] frame = new byte[4 + body.Length];
			frame[0] = (byte)(body.Length >> 24);
			frame[1] = (byte)(body.Length >> 16);
			frame[2] = (byte)(body.Length >> 8);
			frame[3] = (byte)body.Length;
			body.CopyTo(frame, 4);
			return frame;
		}

		// Runs frames until done() holds, for at most 5 s.
		public static void FramesUntil(Func<bool> done)
		{
			Stopwatch wait = Stopwatch.StartNew();
			while (!done() && wait.ElapsedMilliseconds < 5000)
			{
				TestEnv.Frames(1);
				System.Threading.Thread.Sleep(5);
			}
		}

		public void Dispose()
		{
			client.Close();
			listener.Stop();
		}
	}
}
