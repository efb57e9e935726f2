// Stand-in panel: a plain replacement for the access-control panel (a device) that ACCESS_TEST
// configures and tests. It keeps its state in memory, answers the program's TCP (port 9780) and
// UDP (port 9781) commands from that state, reports its events to the program's TCP Online server
// (port 9782) when given the program's address, and prints one line for each frame it receives.
//
//   mono Panel.exe <panel ip> [program ip]
//
// Lines on standard input make events:
//   card <data> [reader]      an access event, stored as a log entry stamped with the panel's clock
//   io <relays> <inputs>      relay and input bits (decimal or 0x hex)
using System;
using System.Net;

namespace Panel
{
    static class Program
    {
        static void Main(string[] args)
        {
            IPAddress ip = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.2");
            Panel panel = new Panel();
            panel.StartTcp(ip);
            panel.StartUdp(ip);
            if (args.Length > 1)
                panel.StartOnline(ip, IPAddress.Parse(args[1]));
            Panel.Print("ready " + ip);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length >= 2 && words[0] == "card")
                        panel.AddCard(ParseNumber(words[1]), words.Length > 2 ? (byte)ParseNumber(words[2]) : (byte)0);
                    else if (words.Length >= 3 && words[0] == "io")
                        panel.SetIo((ushort)ParseNumber(words[1]), (ushort)ParseNumber(words[2]));
                    else if (words.Length > 0)
                        Panel.Print("unknown input: " + line);
                }
                catch (FormatException)
                {
                    Panel.Print("bad input: " + line);
                }
            }
        }

        static long ParseNumber(string s)
        {
            return s.StartsWith("0x") ? Convert.ToInt64(s.Substring(2), 16) : Convert.ToInt64(s);
        }
    }
}
