/*
 * Tests the communication server's terminal protocol from outside. The server assembly's internal
 * types are reached by name through reflection, and volej invokes a method and rethrows its inner
 * exception so that Assert.Throws sees the real type. Frame tests use a real UDP socket on
 * loopback as the terminal, and odpovezJednou answers exactly one frame on a helper thread while
 * the line's send blocks. Point tests build a terminal on an unstarted line with terminal, queue
 * work through TempDBWorker and read the queued commands back with fronta. The Server proxy stands
 * in for the application server, failing every call and optionally holding the first SendEvent to
 * test overlapping passes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Aperio.Commands;
using Aperio.Messages;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;
using Xunit;
using Api = BRILAVIO.BriroVio.Server.CommServer.Api;

namespace BriroVio.Tests
{
    /// <summary>
    /// Protocol rules of the communication server (019): the terminal frame and its checksums, the
    /// status reply with its events, card numbers, person records, time-window maps, the clock, BCD and
    /// display alignment, the Aperio command bytes, and the event forwarding's overlap and server errors.
    /// </summary>
    public class CommServerTests
    {
        /// <summary>
        /// Any public type of the server assembly is enough to reach it; every internal type below
        /// is looked up in it by full name.
        /// </summary>
        internal static readonly Assembly commServer = typeof(IDKarty).Assembly;
        /// <summary>
        /// These flags make reflection lookups find private and static members as well as public
        /// ones.
        /// </summary>
        internal static readonly BindingFlags vse = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// The method is looked up by name only, so the name must be unambiguous in the type. An
        /// exception thrown inside the target surfaces as itself rather than as
        /// TargetInvocationException.
        /// </summary>
        internal static object volej(Type typ, string metoda, object instance, params object[] args)
        {
            try
            {
                return typ.GetMethod(metoda, vse).Invoke(instance, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The application server of a line: every call fails with Chyba; the first SendEvent first waits
        /// for Brana. Odeslani counts the SendEvent calls.
        /// </summary>
        internal sealed class Server : RealProxy
        {
            /// <summary>
            /// Incremented with Interlocked because SendEvent may run on the point's worker thread
            /// while the test reads the count.
            /// </summary>
            public int Odeslani;
            /// <summary>
            /// Defaults to a SocketException; a test can set another type to see how non-socket
            /// errors are handled.
            /// </summary>
            public Exception Chyba = new SocketException();
            /// <summary>
            /// Starts signalled so nothing waits. After Reset, the first SendEvent blocks until Set
            /// is called or ten seconds pass.
            /// </summary>
            public readonly ManualResetEvent Brana = new ManualResetEvent(true);

            public Server() : base(typeof(Api.IDataProSpravce)) { }

            public override IMessage Invoke(IMessage msg)
            {
                // Only the call that brings the count to 1 waits, so later SendEvent calls are
                // counted without blocking.
                if (((IMethodCallMessage)msg).MethodName == "SendEvent" && Interlocked.Increment(ref Odeslani) == 1)
                    Brana.WaitOne(10000);
                // Returning the exception in a ReturnMessage makes the transparent proxy throw it
                // to the caller.
                return new ReturnMessage(Chyba, (IMethodCallMessage)msg);
            }

            // Puts this server and the line info (update interval 10 min) into a line.
            public void Pripoj(object linka, Api.KomunikacniLinkaInfo info)
            {
                // Writes the line's private serverConnector and info fields directly, replacing
                // whatever the line held.
                Type typ = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLinka");
                typ.GetField("serverConnector", vse).SetValue(linka, GetTransparentProxy());
                info.IntervalAktualizace = TimeSpan.FromMinutes(10);
                typ.GetField("info", vse).SetValue(linka, info);
            }
        }

        private static byte crc(byte command, byte[] data)
        {
            // Calls the serial line's static checksum routine, passing the command as an int and
            // the data length, which is 0 for null data.
            return (byte)volej(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.SeriovaLinka"), "countCRC", null, (int)command, data, data == null ? 0 : data.Length);
        }

        // A terminal on 127.0.0.1 answering one frame with the given error code and data.
        private static byte[] odpovezJednou(UdpClient terminal, byte chyba, byte[] data, bool pokazitCrc)
        {
            // Receives one request and keeps the sender's endpoint to answer it.
            IPEndPoint od = new IPEndPoint(IPAddress.Any, 0);
            byte[] paket = terminal.Receive(ref od);
            byte[] ven = new byte[data.Length + 7];
            // The reply frame is 0x55 0xAA, the request's address byte echoed, the data length,
            // the request's command echoed, the error code, the data and a checksum, so it is
            // seven bytes plus the data.
            ven[0] = 0x55; ven[1] = 0xAA; ven[2] = paket[2]; ven[3] = (byte)data.Length; ven[4] = paket[4]; ven[5] = chyba;
            Array.Copy(data, 0, ven, 6, data.Length);
            // The reply checksum is the XOR of the command, the error code and the data, negated
            // in two's complement. pokazitCrc adds one so that the line must reject the frame.
            byte c = (byte)(paket[4] ^ chyba);
            foreach (byte b in data) c ^= b;
            ven[ven.Length - 1] = (byte)(((c ^ 0xff) + 1) + (pokazitCrc ? 1 : 0));
            terminal.Send(ven, ven.Length, od);
            return paket;
        }

        [Fact]
        public void ChecksumIsTheNegatedXorOfLengthCommandAndData()
        {
            // Length 0 XOR 0x10 is 0x10, and its two's complement negation is 0xF0.
            Assert.Equal(0xF0, crc(0x10, null));
            // 2 ^ 0x1B ^ 0x01 ^ 0x02 = 0x1A, negated 0xE6
            Assert.Equal(0xE6, crc(0x1B, new byte[] { 0x01, 0x02 }));
        }

        [Fact]
        public void UdpLineFramesTheCommandAndReturnsTheReplyDataOrTheTerminalsError()
        {
            Type ovladani = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.OvladaniSpravce");
            // Gives the static remoting URL a value before any line is created.
            ovladani.GetField("DataProSpravceRemUrl", vse).SetValue(null, "tcp://127.0.0.1:1/DataProSpravce");
            // Port 0 lets the system pick a free loopback port, which the line info below reads
            // back from the socket.
            using (UdpClient terminal = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Type typLinky = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky.EthernetLinka");
                object linka = Activator.CreateInstance(typLinky, true);
                EthernetLinkaInfo info = new EthernetLinkaInfo { Id = Guid.NewGuid(), IPAddress = IPAddress.Loopback, Port = ((IPEndPoint)terminal.Client.LocalEndPoint).Port, AdresoveBody = new BRILAVIO.BriroVio.Server.CommServer.Api.AdresovyBodInfo[0] };
                // Synchronize applies the line info: here the terminal's endpoint and no address
                // points.
                volej(typLinky, "Synchronize", linka, info);
                try
                {
                    byte[] odeslano = null;
                    // The terminal must answer on another thread because SendMessage blocks until
                    // the reply arrives.
                    Thread t = new Thread(() => odeslano = odpovezJednou(terminal, 0, new byte[] { 7, 8 }, false));
                    t.Start();
                    byte[] vysledek = (byte[])volej(typLinky, "SendMessage", linka, (byte)25, new byte[] { 0x01, 0x02 }, (byte)3);
                    t.Join();
                    // The request frame is the header, address 3, data length 2, command 25, the
                    // data, and the checksum computed by crc. The reply's data bytes are returned
                    // as they came.
                    Assert.Equal(new byte[] { 0x55, 0xAA, 3, 2, 25, 0x01, 0x02, crc(25, new byte[] { 0x01, 0x02 }) }, odeslano);
                    Assert.Equal(new byte[] { 7, 8 }, vysledek);

                    t = new Thread(() => odpovezJednou(terminal, 5, new byte[0], false));
                    t.Start();
                    // A nonzero error code in the reply becomes a TerminalException that carries
                    // the code.
                    TerminalException chyba = Assert.Throws<TerminalException>(() => volej(typLinky, "SendMessage", linka, (byte)7, null, (byte)3));
                    t.Join();
                    Assert.Equal(5, chyba.ErrorCode);

                    t = new Thread(() => odpovezJednou(terminal, 0, new byte[] { 1 }, true));
                    t.Start();
                    // A wrong reply checksum is treated as a network error, not as a terminal
                    // error.
                    Assert.Throws<TerminalNetworkException>(() => volej(typLinky, "SendMessage", linka, (byte)7, null, (byte)3));
                    t.Join();
                }
                finally
                {
                    // Shuts the line down even when an assertion above fails.
                    volej(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky.BRILAVIOKomunikacniLinka"), "Dispose", linka);
                }
            }
        }

        [Fact]
        public void StatusReplyReadsBigEndianCountsAndOnlyTheReturnedEvents()
        {
            // 13.12.2026 17:05:09, arrival: year 26 and century 20 spread over the upper bits.
            byte[] data = { 1, 2, 4, 0x01, 0x2C, 0x00, 0x07, 1,
                            0x00, 0x00, 0x12, 0xD6, 0x87,
                            0x40 | 9, 5 | (2 << 6), 17 | (6 << 5), 13, 12 | (20 << 3),
                            67,
                            0xFF, 0xFF };
            // Bytes 3-4 and 5-6 are big-endian counts: 0x012C is 300 persons and 0x0007 is 7
            // events. Even so, only the events actually present are parsed, and the trailing 0xFF
            // bytes are not read as an event.
            StavTerminalu stav = StavTerminalu.FromBytes(data);
            Assert.Equal(300, stav.PocetOsob);
            Assert.Equal(7, stav.PocetUdalosti);
            Assert.Single(stav.Udalosti);
            Udalost u = stav.Udalosti[0];
            // The five card bytes 00 00 12 D6 87 are read big-endian, and 0x12D687 is 1234567.
            Assert.Equal("1234567", u.IDKarty.ToString());
            // The time bytes carry extra bits: 0x40 on the seconds byte marks an arrival. The year
            // 26 is split into 2 in the minute byte's top two bits and 6 in the hour byte's top
            // three bits, since 6 << 2 | 2 is 26.
            Assert.Equal("13/12/2026 17:05:09", u.CasUdalosti);
            Assert.Equal(TypUdalosti.Pruchod, u.TypUdalosti);
            Assert.Equal(Smer.Prichod, u.Smer);
        }

        [Fact]
        public void EventWithBothDirectionBitsIsADeparture()
        {
            int cursor = 0;
            // 0xC0 sets both direction bits. The parser reads 5 card bytes, 5 time bytes and the
            // type byte, which leaves the cursor at 11.
            Udalost u = Udalost.FromBytes(new byte[] { 0, 0, 0, 0, 1, 0xC0, 0, 0, 1, 1, 69 }, ref cursor);
            Assert.Equal(Smer.Odchod, u.Smer);
            Assert.Equal(11, cursor);
        }

        [Fact]
        public void CardNumberIsFiveBytesBigEndianAndLosesHigherBits()
        {
            byte[] buffer = new byte[5];
            int cursor = 0;
            // The 6-byte value 0x010203040506 keeps only its low five bytes, so reading it back
            // gives 0x0203040506, which is 8640529670.
            IDKarty.Parse("1108152157446").ToBytes(buffer, ref cursor); // 0x10203040506
            Assert.Equal(new byte[] { 0x02, 0x03, 0x04, 0x05, 0x06 }, buffer);
            cursor = 0;
            Assert.Equal("8640529670", IDKarty.FromBytes(buffer, ref cursor).ToString());
            // Input with a non-digit character throws FormatException.
            Assert.Throws<FormatException>(() => IDKarty.Parse("12A"));
        }

        [Fact]
        public void PersonRecordGrowsWithNamesConditionalCardsAndFingerprints()
        {
            ZaznamOsoby z = new ZaznamOsoby { IDKarty = IDKarty.Parse("1"), CasovePasmoS1 = 3, CasovePasmoS2 = 2, Pin = 1234, Jmeno = "Novak", PlatnostOdS1 = new DateTime(2026, 12, 13), SkupinaPodminenychKaret = 0x0102, IdOtisku = 0x0A0B0C0D };
            // The base record is 16 bytes. It holds the card (5 bytes), zone byte 0x23 with S1 in
            // the low nibble and S2 in the high nibble, and PIN 1234 as BCD 12 34. Then comes the
            // S1 start date: the day in the low five bits with the month's low three bits above
            // it, then the two-digit year in the next byte's low seven bits with the month's top
            // bit at bit 7.
            byte[] zaklad = z.GetBytes(false, false, false);
            Assert.Equal(16, zaklad.Length);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0x23, 0x12, 0x34, (12 << 5 | 13) & 0xFF, (1 << 7) + 26 }, zaklad.Take(10));
            // The first flag adds the names, 19 more bytes.
            Assert.Equal(35, z.GetBytes(true, false, false).Length);
            // The third flag gives the 35-byte form plus six bytes: the conditional card group
            // 0x0102 low byte first, then the fingerprint id big-endian.
            byte[] vse = z.GetBytes(false, false, true);
            Assert.Equal(41, vse.Length);
            Assert.Equal(new byte[] { 0x02, 0x01, 0x0A, 0x0B, 0x0C, 0x0D }, vse.Skip(35));
            // The PIN has to fit in four BCD digits, so 10000 throws when the record is built.
            z.Pin = 10000;
            Assert.Throws<ArgumentOutOfRangeException>(() => z.GetBytes(false, false, false));
        }

        // A MultiCon controller (0x1F) with 12 modules (0x10-0x1B) and names: each person goes in three parts of
        // command 40 (63, 65 and 9 bytes), parts 2 and 3 led by their number and carrying the rest of the record.
        [Fact]
        public void SplitPersonUploadSendsAllThreePartsOfTheRecord()
        {
            Type typLinky = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky.EthernetLinka");
            Type typBodu = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody.BRILAVIOAdresovyBod");
            Type tempDB = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.Database.TempDBWorker");
            commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.OvladaniSpravce").GetField("DataProSpravceRemUrl", vse).SetValue(null, "tcp://127.0.0.1:1/DataProSpravce");
            object linka = Activator.CreateInstance(typLinky, true);
            System.Collections.Hashtable body = (System.Collections.Hashtable)commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLinka").GetField("adresoveBody", vse).GetValue(linka);
            // Builds and synchronizes an active address point with name upload on, and registers
            // it by id in the line's private point table.
            Func<int, Api.TypAdresovehoBodu, object> pridej = (adresa, typ) =>
            {
                Api.AdresovyBodInfo info = new Api.AdresovyBodInfo { Id = Guid.NewGuid(), Aktivni = true, Parametry_HWAdresa = (byte)adresa, Parametry_NahravatJmena = true, TypAdresovehoBodu = typ };
                object bod = Activator.CreateInstance(typBodu, linka);
                volej(typBodu, "Synchonize", bod, info);
                body.Add(info.Id, bod);
                return bod;
            };
            object master = pridej(0x1F, Api.TypAdresovehoBodu.ATC_KM);
            // Adds twelve modules at addresses 0x10 to 0x1B.
            for (int adresa = 0x10; adresa <= 0x1B; adresa++) pridej(adresa, Api.TypAdresovehoBodu.Mod4);
            Guid id = (Guid)typBodu.GetProperty("Id", vse).GetValue(master);
            // All 32 readers grant access, and the per-reader arrays are sized to the 32 readers.
            Api.IdentifikatorRow osoba = new Api.IdentifikatorRow { InterniCislo = "1", Drzitel = "Novak", PIN = "1234", PristupS = Enumerable.Repeat(true, 32).ToArray(),
                IdModS = new Guid[32], PlatnostOdS = new DateTime?[32], PlatnostDoS = new DateTime?[32], RezimS = new byte?[32] };
            // Loads the permissions for the master into the temporary store; command 40 is then
            // prepared and read back from that store's queue.
            volej(tempDB, "PlnaSynchronizacePovoleni", null, new Api.GetIdentifiersResult { PocetSnimacu = 32, Identifikatory = new[] { osoba }, CasoveZony = new Api.CasovaZonaRow[0] }, id);
            volej(typBodu, "prepareDataForCommand40", master, false, true, true, false);
            Api.Prikaz[] prikazy = (Api.Prikaz[])volej(tempDB, "Prikazy_DejPrikazy", null, true, id);
            // Each part's first data byte is its part number, and sorting the text makes the check
            // independent of queue order.
            Assert.Equal(new[] { "1:63", "2:65", "3:9" }, prikazy.Where(p => p.CommandNumber == 40).Select(p => p.Data[0] + ":" + p.Data.Length).OrderBy(t => t));
        }

        private static readonly Type typBodu = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody.BRILAVIOAdresovyBod");
        private static readonly Type tempDB = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.Database.TempDBWorker");

        // A terminal of the given type (hardware address 3, events read hourly) on a UDP line that is not started.
        private static object terminal(Api.TypAdresovehoBodu typ, out object linka, Action<Api.AdresovyBodInfo> nastav = null)
        {
            // Sets the same static URL as the frame test, before the line is created.
            commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.OvladaniSpravce").GetField("DataProSpravceRemUrl", vse).SetValue(null, "tcp://127.0.0.1:1/DataProSpravce");
            linka = Activator.CreateInstance(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky.EthernetLinka"), true);
            Api.AdresovyBodInfo info = new Api.AdresovyBodInfo { Id = Guid.NewGuid(), Aktivni = true, Parametry_HWAdresa = 3, TypAdresovehoBodu = typ, Parametry_IntervalVycitani = TimeSpan.FromHours(1) };
            // The callback edits the info before Synchonize, so the point takes on its settings.
            if (nastav != null) nastav(info);
            object bod = Activator.CreateInstance(typBodu, linka);
            volej(typBodu, "Synchonize", bod, info);
            return bod;
        }

        // A KMC terminal whose UDP line is set to the given device socket.
        private static object terminalNaLince(UdpClient zarizeni, out object linka)
        {
            // A KMC terminal whose line is then pointed at the given socket, so its commands reach
            // the test's device.
            object bod = terminal(Api.TypAdresovehoBodu.KMC, out linka);
            volej(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky.EthernetLinka"), "Synchronize", linka,
                new EthernetLinkaInfo { Id = Guid.NewGuid(), IPAddress = IPAddress.Loopback, Port = ((IPEndPoint)zarizeni.Client.LocalEndPoint).Port, AdresoveBody = new Api.AdresovyBodInfo[0] });
            return bod;
        }

        // The terminal's queued commands as "command:data".
        private static string[] fronta(object bod)
        {
            // Reads the point's queued commands from the temporary store. BitConverter prints the
            // data as dash-separated hex, and null data print as empty.
            return ((Api.Prikaz[])volej(tempDB, "Prikazy_DejPrikazy", null, true, (Guid)typBodu.GetProperty("Id", vse).GetValue(bod)))
                .Select(p => p.CommandNumber + ":" + BitConverter.ToString(p.Data ?? new byte[0])).ToArray();
        }

        // HD_KAD_KL reloads its persons as the clear (17) and then one single-part record of command 40 each:
        // card, PIN 1234, the zone byte (reader 2 without access: 15) and both readers' validity (reader 1 until 31.12.2026).
        [Fact]
        public void PersonReloadOfAnHdKadKlTerminalSendsTheRecordsAfterTheClear()
        {
            object linka;
            object bod = terminal(Api.TypAdresovehoBodu.HD_KAD_KL, out linka);
            // Reader 1 grants access until the given end date, and reader 2 has no access.
            Api.IdentifikatorRow osoba = new Api.IdentifikatorRow { InterniCislo = "1", Drzitel = "Novak", PIN = "1234", PristupS = new[] { true, false },
                IdModS = new Guid[2], PlatnostOdS = new DateTime?[2], PlatnostDoS = new DateTime?[] { new DateTime(2026, 12, 31), null }, RezimS = new byte?[2] };
            volej(tempDB, "PlnaSynchronizacePovoleni", null, new Api.GetIdentifiersResult { PocetSnimacu = 2, Identifikatory = new[] { osoba }, CasoveZony = new Api.CasovaZonaRow[0] }, typBodu.GetProperty("Id", vse).GetValue(bod));
            volej(typBodu, "nahraniOsob", bod);
            // The clear (17) comes before the record. In the record, F0 holds reader 2's no-access
            // zone 15 in its high nibble. 9F-9A is reader 1's end date in the same day, month and
            // year packing as the person record, and reader 2's dates stay zero.
            Assert.Equal(new[] { "17:", "40:01-00-00-00-00-01-12-34-F0-00-00-9F-9A-00-00-00-00" }, fronta(bod));
        }

        // An opening mode free in the first half of the week and card-and-fingerprint in the second, and an
        // arrival all week: the maps' bytes 0xFF reach the terminal as they are (areas 0, 32 and 18).
        [Fact]
        public void TimeWindowAndAttendanceMapsKeepTheirBytesAbove0x7F()
        {
            Guid otevirani = Guid.NewGuid(), dochazka = Guid.NewGuid();
            // The opening mode has 1056 mode characters in two halves of 528, '0' in the first
            // half and '5' in the second. The attendance mode is '1' throughout.
            volej(tempDB, "AktualizujCasoveMody", null, new[] { new Api.CasovyModRow { CasovyModId = otevirani, Hodnota = new string('0', 528) + new string('5', 528), Typ = Api.CasovyModTyp.ModOtevirani } }, Api.CasovyModTyp.ModOtevirani);
            volej(tempDB, "AktualizujCasoveMody", null, new[] { new Api.CasovyModRow { CasovyModId = dochazka, Hodnota = new string('1', 1056), Typ = Api.CasovyModTyp.ModDochazky } }, Api.CasovyModTyp.ModDochazky);
            object linka;
            object bod = terminal(Api.TypAdresovehoBodu.HD, out linka, i =>
            {
                // Reader 1 is active with fingerprint and uses both modes, so their maps are among
                // those sent.
                i.Snimac[0].Aktivni = i.Snimac[0].FingerPrint = true;
                i.Snimac[0].ModOtevirani = otevirani;
                i.Snimac[0].PrepinaniSmeruPruchodu_ModDochazky = dochazka;
            });
            volej(typBodu, "command_10_a", bod);
            volej(typBodu, "command_10_b", bod);
            // Each of the three calls queues command 10 entries whose first data byte is the area.
            volej(typBodu, "nastaveniCasovychPasemPoTretinach", bod);
            string[] mapy = fronta(bod);
            // A fully set map is 44 bytes of 0xFF, and it is expected for areas 0x00, 0x20 and
            // 0x12.
            string plna = string.Join("-", Enumerable.Repeat("FF", 44));
            Assert.Contains("10:00-" + plna, mapy);
            Assert.Contains("10:20-" + plna, mapy);
            Assert.Contains("10:12-" + plna, mapy);
        }

        // The clock that NastavCas sets (in BCD) reads back as the same time.
        [Fact]
        public void ClockReadsBackTheBcdThatNastavCasWrites()
        {
            using (UdpClient zarizeni = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                object linka;
                object bod = terminalNaLince(zarizeni, out linka);
                try
                {
                    byte[] hodiny = null;
                    // Captures the 8 data bytes of the set-time frame, which follow its 5-byte
                    // header, and answers with no data.
                    Thread t = new Thread(() => hodiny = odpovezJednou(zarizeni, 0, new byte[0], false).Skip(5).Take(8).ToArray());
                    t.Start();
                    volej(typBodu, "NastavCas", bod, new DateTime(2026, 12, 13, 17, 5, 9));
                    t.Join();
                    // Replays the captured bytes as the reply to the read, so the check passes
                    // only if setting and reading use the same BCD layout.
                    t = new Thread(() => odpovezJednou(zarizeni, 0, hodiny, false));
                    t.Start();
                    Assert.Equal(new DateTime(2026, 12, 13, 17, 5, 9), volej(typBodu, "DejCas", bod));
                    t.Join();
                }
                finally
                {
                    volej(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky.BRILAVIOKomunikacniLinka"), "Dispose", linka);
                }
            }
        }

        // A KP_1 terminal (RAM 0x0000-0x07FF) that answers the configuration and three addresses and then falls
        // silent: the dump ends with the network error within the line's tries, and the state goes back to OK.
        [Fact]
        public void RamDumpOfATerminalThatFallsSilentEndsWithTheNetworkError()
        {
            using (UdpClient zarizeni = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                object linka;
                object bod = terminalNaLince(zarizeni, out linka);
                try
                {
                    byte[] konfigurace = new byte[24];
                    // The configuration reply is 24 bytes, and byte 21 gives the device type,
                    // which sets the RAM range the dump reads.
                    konfigurace[21] = (byte)Api.TypZarizeni.KP_1;
                    // Sends one configuration reply and three 18-byte RAM replies, then stays
                    // silent for every later request.
                    new Thread(() => { odpovezJednou(zarizeni, 0, konfigurace, false); for (int i = 0; i < 3; i++) odpovezJednou(zarizeni, 0, new byte[18], false); }).Start();
                    System.Threading.Tasks.Task<object> vypis = System.Threading.Tasks.Task.Run(() => volej(typBodu, "DejVypisRAM", bod));
                    // Waits up to 30 seconds, so a dump that keeps retrying fails the test instead
                    // of hanging it.
                    Assert.True(System.Threading.Tasks.Task.WaitAny(new[] { vypis }, 30000) == 0, "DejVypisRAM does not return");
                    Assert.IsType<TerminalNetworkException>(vypis.Exception.InnerException);
                    // After the failed dump, the point's update state is back to OK.
                    Assert.Equal(Api.Ovladani.StavAktualizace.OK, ((Api.Ovladani.StavAdresovehoBodu)typBodu.GetProperty("Stav", vse).GetValue(bod)).AktualniStav);
                }
                finally
                {
                    volej(commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky.BRILAVIOKomunikacniLinka"), "Dispose", linka);
                }
            }
        }

        // A pass that starts while the stored events are still being sent queues no second sending.
        [Fact]
        public void EventForwardingRunsOnceAtATime()
        {
            object linka;
            object bod = terminal(Api.TypAdresovehoBodu.HD, out linka);
            Server server = new Server();
            server.Pripoj(linka, new EthernetLinkaInfo());
            // Blocks the first SendEvent, so the first pass is still sending when the second pass
            // starts.
            server.Brana.Reset();
            volej(typBodu, "DoWork", bod);
            // Polls up to 100 times, 50 ms apart, until the first pass has reached SendEvent.
            for (int i = 0; i < 100 && server.Odeslani == 0; i++) Thread.Sleep(50);
            volej(typBodu, "DoWork", bod);
            // Gives a second pass time to reach SendEvent; the count must still be 1.
            Thread.Sleep(1000);
            Assert.Equal(1, server.Odeslani);
            // Releases the blocked call so the first pass can finish.
            server.Brana.Set();
        }

        // A server error that is no socket error leaves the stored events and the pass itself unharmed.
        [Fact]
        public void ServerErrorsOtherThanSocketOnesKeepTheEventsAndEndNoPass()
        {
            object linka;
            object bod = terminal(Api.TypAdresovehoBodu.HD, out linka);
            // Every server call now fails with an error that is not a socket error.
            Server server = new Server { Chyba = new InvalidOperationException("databáze serveru") };
            server.Pripoj(linka, new EthernetLinkaInfo());
            Guid id = (Guid)typBodu.GetProperty("Id", vse).GetValue(bod);
            // Stores one event for the point in the temporary store.
            volej(tempDB, "UlozUdalost", null, id, new Api.UdalostInfo { CasUdalosti = DateTime.Now, IdKarty = "0000012345678", TypUdalosti = 67 });
            // Runs event forwarding, then a full pass; both meet the server error.
            volej(typBodu, "synchronizaceUdalosti", bod, (object)null);
            volej(typBodu, "DoWork", bod);
            // The event is still in the store after both calls.
            Assert.Contains(((Api.UdalostInfo[])volej(tempDB, "DejUdalosti", null, id)), u => u.IdKarty == "0000012345678");
        }

        [Fact]
        public void BcdAndDisplayAlignment()
        {
            // 42 becomes 0x42, one decimal digit per nibble, while 100 needs three digits and
            // throws.
            Assert.Equal(0x42, Util.GetBCDCode(42));
            Assert.Throws<ArgumentOutOfRangeException>(() => Util.GetBCDCode(100));
            // Lines are padded to 20 characters. Centering 3 characters puts 8 spaces before and 9
            // after, and right alignment puts 17 before. A 25-character string is returned as it
            // is, not cut.
            Assert.Equal(new string(' ', 8) + "abc" + new string(' ', 9), "abc".AlignString(Util.AlignSmer.Center));
            Assert.Equal(new string(' ', 17) + "abc", "abc".AlignString(Util.AlignSmer.Right));
            Assert.Equal(new string('x', 25), new string('x', 25).AlignString(Util.AlignSmer.Left));
        }

        [Fact]
        public void AperioResetAndParameterCommandBytes()
        {
            // ToTransportData is called through volej by name on the base command type.
            Func<AperioCommand, byte[]> bajty = c => (byte[])volej(typeof(AperioCommand), "ToTransportData", c);
            // Each command is encoded as its command byte followed by its parameters: reset 0x30
            // with 0x01, get parameter 0x71 with 0x00, and set parameter 0x70 with 0x10 and the
            // value 5.
            Assert.Equal(new byte[] { 0x30, 0x01 }, bajty(new ResetCommand(ResetType.ResetCylinder)));
            Assert.Equal(new byte[] { 0x71, 0x00 }, bajty(new GetParameterCommand(ParameterType.RealTimeClock)));
            Assert.Equal(new byte[] { 0x70, 0x10, 5 }, bajty(new SetParameterCommand(ParameterType.UnlockTime, 5)));
            // A null value is refused when the command is constructed.
            Assert.Throws<ArgumentNullException>(() => new SetParameterCommand(ParameterType.UnlockTime, null));
        }
    }
}
