// Stand-in of the MCM catalog server, which cannot be had: a small program that serves a folder
// of files to MCMV2 on 127.0.0.1.
// Usage: McmServer <port> <folder>
using System;
using System.Threading;

namespace McmServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: McmServer <port> <folder>");
                return 1;
            }
            CatalogServer server = new CatalogServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("MCM server on " + server.Url + " serving " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
