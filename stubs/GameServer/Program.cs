// Stand-in for the game's server (absent here): runs it from the command line until killed.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Stubs
{
	static class Program
	{
		static void Main(string[] args)
		{
			int v = Array.IndexOf(args, "--version");
			string version = v >= 0 && v + 1 < args.Length ? args[v + 1] : null;
			if (v >= 0) args = args[..v];
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: GameServer <tcpPort> <httpPort> [resourcesDir] [--version CURRENT_CLIENT_VERSION]");
				Environment.Exit(2);
			}
			GameServer server = new GameServer(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? args[2] : null, version);
			server.Start();
			// SIGTSTP (Ctrl-Z, kill -TSTP) cuts the server off the network (connections dropped, none taken, accounts kept); the next one brings it back.
			bool down = false;
			using PosixSignalRegistration cut = PosixSignalRegistration.Create(PosixSignal.SIGTSTP, c => { c.Cancel = true; if (down = !down) { server.Stop(); Console.WriteLine("cut off"); } else server.Start(); });
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
