// Stand-in for the network device that the IP setup tool (005) configures. It listens on the address given
// on its command line: port 1 takes the connection that assigns the address and closes it; port 9999 is
// the setup menu: it sends the banner (device type and version), then answers each line it is sent with a
// prompt, and prints every line. When the tool hangs up it prints the settings the lines gave it: lines
// 2-5 the address, 6-9 the gateway, 10-13 the mask.
// Usage: IPSetupDevice <address> [banner]   (port 1 needs root or CAP_NET_BIND_SERVICE)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace IPSetupDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("IPSetupDevice <address> [banner]");
                return;
            }
            IPAddress address = IPAddress.Parse(args[0]);
            string banner = args.Length > 1 ? args[1] : "Kontroler MultiCon Ethernet\r\nVersion 01.01\r\n";

            TcpListener assign = new TcpListener(address, 1);
            TcpListener setup = new TcpListener(address, 9999);
            assign.Start();
            setup.Start();
            Console.WriteLine("Listening on {0} (ports 1 and 9999)", address);
            new Thread(() => { while (true) assign.AcceptTcpClient().Close(); }) { IsBackground = true }.Start();

            while (true)
            {
                using (TcpClient c = setup.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    StreamReader r = new StreamReader(s, Encoding.ASCII);
                    Send(s, banner);
                    List<string> lines = new List<string>();
                    string line;
                    try
                    {
                        while ((line = r.ReadLine()) != null)
                        {
                            line = line.TrimEnd('\r');
                            Console.WriteLine("line {0}: {1}", lines.Count, line);
                            lines.Add(line);
                            Send(s, "\r\n? ");
                        }
                    }
                    catch (IOException)
                    {
                        // the tool hung up
                    }
                    if (lines.Count >= 14)
                        Console.WriteLine("Set: address {0}, gateway {1}, mask {2}",
                            string.Join(".", lines.GetRange(2, 4)), string.Join(".", lines.GetRange(6, 4)), string.Join(".", lines.GetRange(10, 4)));
                    else
                        Console.WriteLine("Setup ended after {0} lines, settings unchanged", lines.Count);
                }
            }
        }

        static void Send(NetworkStream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
