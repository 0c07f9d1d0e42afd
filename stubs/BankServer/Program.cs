// Runs the stand-in bank server (see Server.cs) until the process is killed.
using System;
using System.IO;
using System.Threading;

namespace BankServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            // Arguments (all optional, an empty one means the default): port, ledger path, output folder.
            int port = Arg(args, 0) != null ? int.Parse(Arg(args, 0)) : 9718;
            string ledger = Arg(args, 1) ?? Path.Combine(exeDir, "ledger.txt");
            string outDir = Arg(args, 2) ?? Path.Combine(Path.GetTempPath(), "DetailQuery");
            string iface = Path.Combine(exeDir, "Interface.txt");

            var server = new Server(ledger, iface, outDir);
            int used = server.Start(port);
            Console.WriteLine("BankServer listening on 127.0.0.1:" + used + " (ledger " + ledger + ", batch files to " + outDir + ")");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
        }

        private static string Arg(string[] args, int i)
        {
            return i < args.Length && args[i].Trim().Length > 0 ? args[i].Trim() : null;
        }
    }
}
