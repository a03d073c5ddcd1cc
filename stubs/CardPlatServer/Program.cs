// Stand-in for the platform server, used for trying the client and for its tests.
using System;
using System.IO;
using System.Threading;

namespace CardPlatServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            StubServer server = new StubServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start(port);
            Console.WriteLine("CardPlatServer listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
