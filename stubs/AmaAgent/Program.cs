// Stand-in for the device (a TV/satellite signal analyzer, which is not rebuilt): a console SNMP
// agent for the program to talk to. Start: mono AmaAgent.exe [--bind 127.0.0.1] [--port 161]
// [--trap-port 162]. Lines on standard input force the receiver state and the level, so that
// traps can be seen arriving, and stop or resume answering, so that a silent device can be seen.
using System;
using System.Globalization;
using System.Net;
using System.Threading;

namespace AmaAgent
{
    internal static class Program
    {
        private const string Help = "Commands: state LOCK|UNLK|SCAN|BOOT (forces amaState), level <dBuV> (forces the level), answer off|on (stops or resumes answering)";

        private static int Main(string[] args)
        {
            var bind = IPAddress.Loopback;
            int port = 161, trapPort = 162;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--bind": bind = IPAddress.Parse(args[i + 1]); break;
                    case "--port": port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    case "--trap-port": trapPort = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    default:
                        Console.Error.WriteLine("Usage: AmaAgent [--bind address] [--port port] [--trap-port port]");
                        return 2;
                }
            }

            var agent = new Agent(new IPEndPoint(bind, port), trapPort);
            new Thread(agent.Run) { IsBackground = true }.Start();
            Console.WriteLine("AmaAgent answers on " + bind + ":" + port + ", traps go to the event owner's port " + trapPort + ".");
            Console.WriteLine(Help);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                lock (agent.Device.Sync)
                {
                    if (words.Length == 2 && words[0] == "state" && Array.IndexOf(new[] { "LOCK", "UNLK", "SCAN", "BOOT" }, words[1]) >= 0)
                        agent.Device.ForceState(words[1]);
                    else if (words.Length == 2 && words[0] == "level" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double level))
                        agent.Device.ForceLevel(level);
                    else if (words.Length == 2 && words[0] == "answer" && (words[1] == "on" || words[1] == "off"))
                        agent.Answering = words[1] == "on";
                    else if (words.Length > 0)
                        Console.WriteLine(Help);
                }
            }
            // Without standard input (started in the background) the agent keeps answering.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
