// Stand-in for the game's servers: the start. `--http <port>` (default 8080) and `--tcp <port>`
// (default 8090); listens on 127.0.0.1 only and runs until stopped (Ctrl+C or SIGTERM).
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int http = 8080, tcp = 8090;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http") http = int.Parse(args[i + 1]);
                else if (args[i] == "--tcp") tcp = int.Parse(args[i + 1]);
                else { Console.Error.WriteLine("usage: GameServer [--http <port>] [--tcp <port>]"); return 2; }
            }
            Server server = new Server();
            server.Start(http, tcp);
            Console.WriteLine("GameServer: http://127.0.0.1:" + server.HttpPort + "/api2/, tcp 127.0.0.1:" + server.TcpPort);
            ManualResetEvent stop = new ManualResetEvent(false);
            Action<PosixSignalContext> quit = delegate (PosixSignalContext c) { c.Cancel = true; stop.Set(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, quit))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, quit))
            {
                stop.WaitOne();
            }
            server.Stop();
            return 0;
        }
    }
}
