// Stand-in for a door terminal reached by the communication server (019) over a UDP line. It listens on
// 127.0.0.1:<port> and answers the frames that 019's lines write (55 AA address length command data
// checksum) with 55 AA address length command error data checksum, for its own hardware address. It keeps
// what the server sends: the clock (2, read back by 25), the person records (17 clears, 27 adds; the
// first five bytes are the card), and answers the status (7: header and up to five events, 11 bytes
// each), the read pointer (16: drops the events last returned) and the configuration (24). Other
// commands are acknowledged. Every frame is printed. On stdin: a card number presents that card (event
// 67 for a card it holds, 69 for another), "off" stops answering, "on" answers again.
// Usage: TerminalDevice <port> [hwAddress=1] [deviceType=0x26]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TerminalDevice
{
    static class Program
    {
        static readonly object zamek = new object();
        static readonly HashSet<long> osoby = new HashSet<long>();
        static readonly List<byte[]> udalosti = new List<byte[]>();
        static int vraceno;
        static TimeSpan posunHodin = TimeSpan.Zero;
        static bool odpovida = true;

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("TerminalDevice <port> [hwAddress=1] [deviceType=0x26]");
                return;
            }
            int port = int.Parse(args[0]);
            byte adresa = args.Length > 1 ? byte.Parse(args[1]) : (byte)1;
            byte typ = args.Length > 2 ? Convert.ToByte(args[2], 16) : (byte)0x26;
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("Terminal {0} listening on udp 127.0.0.1:{1}", adresa, port);
            new Thread(() => prikazy()) { IsBackground = true }.Start();
            while (true)
            {
                IPEndPoint odesilatel = new IPEndPoint(IPAddress.Any, 0);
                byte[] paket = udp.Receive(ref odesilatel);
                if (paket.Length < 6 || paket[0] != 0x55 || paket[1] != 0xAA || paket[2] != adresa || paket.Length != paket[3] + 6)
                    continue;
                byte prikaz = paket[4];
                byte[] data = new byte[paket[3]];
                Array.Copy(paket, 5, data, 0, data.Length);
                byte crc = (byte)(paket[3] ^ prikaz);
                foreach (byte b in data) crc ^= b;
                bool crcOk = (byte)((crc ^ 0xff) + 1) == paket[paket.Length - 1];
                Console.WriteLine("<- {0,3} {1}{2}", prikaz, BitConverter.ToString(data), crcOk ? "" : " (CRC!)");
                if (!odpovida)
                    continue;
                byte chyba = crcOk ? (byte)0 : (byte)1;
                byte[] odpoved = chyba == 0 ? obsluz(prikaz, data, typ) : new byte[0];
                byte[] ven = new byte[odpoved.Length + 7];
                ven[0] = 0x55; ven[1] = 0xAA; ven[2] = adresa; ven[3] = (byte)odpoved.Length; ven[4] = prikaz; ven[5] = chyba;
                Array.Copy(odpoved, 0, ven, 6, odpoved.Length);
                byte c = (byte)(prikaz ^ chyba);
                foreach (byte b in odpoved) c ^= b;
                ven[ven.Length - 1] = (byte)((c ^ 0xff) + 1);
                udp.Send(ven, ven.Length, odesilatel);
            }
        }

        static byte[] obsluz(byte prikaz, byte[] data, byte typ)
        {
            lock (zamek)
            {
                switch (prikaz)
                {
                    case 2: // time in BCD: s m h D M YY dow CC
                        DateTime cas = new DateTime(bcd(data[7]) * 100 + bcd(data[5]), bcd(data[4]), bcd(data[3]), bcd(data[2]), bcd(data[1]), bcd(data[0]));
                        posunHodin = cas - DateTime.Now;
                        return new byte[0];
                    case 25: // time in BCD, as command 2 writes it: s m h D M YY dow CC
                        DateTime t = DateTime.Now + posunHodin;
                        return new byte[] { naBcd(t.Second), naBcd(t.Minute), naBcd(t.Hour), naBcd(t.Day), naBcd(t.Month), naBcd(t.Year % 100), naBcd((int)t.DayOfWeek), naBcd(t.Year / 100) };
                    case 7: // status: outputs alarms inputs persons(2) events(2) returned, then the events
                        vraceno = Math.Min(5, udalosti.Count);
                        List<byte> stav = new List<byte> { 0, 0, 0, (byte)(osoby.Count / 256), (byte)(osoby.Count % 256), (byte)(udalosti.Count / 256), (byte)(udalosti.Count % 256), (byte)vraceno };
                        for (int i = 0; i < vraceno; i++) stav.AddRange(udalosti[i]);
                        return stav.ToArray();
                    case 16:
                        udalosti.RemoveRange(0, vraceno);
                        vraceno = 0;
                        return new byte[0];
                    case 17:
                        osoby.Clear();
                        return new byte[0];
                    case 27:
                        osoby.Add(karta(data, 0));
                        return new byte[0];
                    case 24: // configuration, 24 bytes; byte 21 device type, 22-23 version
                        byte[] konf = new byte[24];
                        konf[3] = (byte)(osoby.Count / 256); konf[4] = (byte)(osoby.Count % 256);
                        konf[5] = (byte)(udalosti.Count / 256); konf[6] = (byte)(udalosti.Count % 256);
                        konf[21] = typ; konf[22] = (byte)'2'; konf[23] = (byte)'1';
                        return konf;
                    case 12: // memory: address, then 16 bytes
                        byte[] ram = new byte[18];
                        Array.Copy(data, ram, Math.Min(2, data.Length));
                        return ram;
                    case 43: // fingerprint reader parameters: template count in bytes 5-8
                        return new byte[9];
                    case 50: // templates of one holder
                        return new byte[1];
                    default:
                        return new byte[0];
                }
            }
        }

        static void prikazy()
        {
            string radek;
            while ((radek = Console.ReadLine()) != null)
            {
                radek = radek.Trim();
                if (radek == "off" || radek == "on")
                {
                    odpovida = radek == "on";
                    Console.WriteLine(odpovida ? "answering" : "not answering");
                    continue;
                }
                long cislo;
                if (!long.TryParse(radek, NumberStyles.None, CultureInfo.InvariantCulture, out cislo))
                    continue;
                lock (zamek)
                {
                    byte typUdalosti = osoby.Contains(cislo) ? (byte)67 : (byte)69;
                    udalosti.Add(udalost(cislo, DateTime.Now + posunHodin, typUdalosti));
                    Console.WriteLine("card {0}: event {1}, {2} stored", cislo, typUdalosti, udalosti.Count);
                }
            }
        }

        // 5 bytes card (big-endian), 5 bytes time (direction "arrival" in the seconds byte, year and
        // century bits in the upper bits of the other fields), 1 byte event type.
        static byte[] udalost(long karta, DateTime t, byte typ)
        {
            int rok = t.Year % 100, stoleti = t.Year / 100;
            return new byte[] {
                (byte)(karta >> 32), (byte)(karta >> 24), (byte)(karta >> 16), (byte)(karta >> 8), (byte)karta,
                (byte)(t.Second | 0x40),
                (byte)(t.Minute | ((rok & 0x03) << 6)),
                (byte)(t.Hour | (((rok >> 2) & 0x07) << 5)),
                (byte)(t.Day | (rok & 0x60) | ((stoleti & 0x01) << 7)),
                (byte)(t.Month | ((stoleti & 0x1E) << 3)),
                typ };
        }

        static long karta(byte[] data, int i)
        {
            return ((long)data[i] << 32) + ((long)data[i + 1] << 24) + ((long)data[i + 2] << 16) + ((long)data[i + 3] << 8) + data[i + 4];
        }

        static int bcd(byte b)
        {
            return (b >> 4) * 10 + (b & 0x0F);
        }

        static byte naBcd(int n)
        {
            return (byte)((n / 10 << 4) + n % 10);
        }
    }
}
