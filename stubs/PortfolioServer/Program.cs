// Stand-in for the portfolio web server: console start of the HttpListener server (see Server.cs).
using System;
using System.Threading;

namespace StandIn.PortfolioServer
{
    public static class Program
    {
        /// <summary>
        /// PortfolioServer.exe &lt;port&gt; &lt;dataFile&gt; [--basic]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PortfolioServer.exe <port> <dataFile> [--basic]");
                return 1;
            }

            bool basic = Array.Exists(args, a => a == "--basic");
            using (var server = new Server(args[1], int.Parse(args[0]), basic))
            {
                server.Log = Console.Out;
                server.Start();
                Console.WriteLine("Portfolio server listening on {0}{1} (Ctrl+C stops it)", server.Url, basic ? " with Basic authentication" : "");
                new ManualResetEvent(false).WaitOne();
            }

            return 0;
        }
    }
}
