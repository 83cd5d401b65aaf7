// Stand-in for the game's server (absent here): runs it from the command line until killed.
using System;
using System.Threading;

namespace Stubs
{
	static class Program
	{
		static void Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: GameServer <tcpPort> <httpPort> [resourcesDir]");
				Environment.Exit(2);
			}
			new GameServer(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? args[2] : null).Start();
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
