// Stand-in for the maker's attribute value service: serves the values of a name=value file on
// loopback. Start: mono AttributeValueStub.exe <port> <values file>
using System;
using System.Threading;

namespace AttributeValueStub
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 2 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("usage: mono AttributeValueStub.exe <port> <values file>");
				return 1;
			}
			AttributeValueServer server = new AttributeValueServer();
			server.Start(port, args[1]);
			Console.WriteLine("Attribute value stub on http://127.0.0.1:{0}/, Enter stops it", port);
			// Without a console to read from, it runs until it is killed.
			if (Console.ReadLine() == null)
			{
				Thread.Sleep(Timeout.Infinite);
			}
			server.Stop();
			return 0;
		}
	} // Program
} // AttributeValueStub
