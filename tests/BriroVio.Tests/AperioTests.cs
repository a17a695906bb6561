/*
 * Drives the Aperio module over a loopback TCP link and exercises the communication server's lock
 * worker. The private Hub listens on a free local port, registers a lock and its queued commands,
 * and lets the module connect. It then reads the module's frames and writes replies using the same
 * framing: STX, an escaped body, an XOR checksum and ETX. Decoded replies come back through
 * ReceiveAperioMessage into a blocking queue that Next drains. The lock-worker tests reach
 * internal server types by reflection through the CommServerTests helpers, build a lock at address
 * 5 with zamek, and call doWork themselves.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Threading;
using Aperio;
using Aperio.Commands;
using Aperio.Messages;
using Xunit;
using Api = BRILAVIO.BriroVio.Server.CommServer.Api;

namespace BriroVio.Tests
{
    public class AperioTests
    {
        /// <summary>
        /// The hub side of the link: a listener on 127.0.0.1 that the module connects to.
        /// </summary>
        private sealed class Hub : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port; the chosen endpoint is read from
            /// LocalEndpoint only after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly TcpClient client;
            private readonly NetworkStream stream;
            public readonly AperioGnomeModule Module = new AperioGnomeModule();
            public readonly BlockingCollection<AperioMessageEventArgs> Received = new BlockingCollection<AperioMessageEventArgs>();

            public Hub(byte hwAddress, params AperioCommand[] commands)
            {
                listener.Start();
                // Subscribing before Connect ensures that no reply decoded right after connecting
                // is missed.
                Module.ReceiveAperioMessage += (sender, args) => Received.Add(args);
                // The device and its commands are registered before Connect, so the first frame
                // the module sends already carries the first queued command.
                Module.AddDevice(hwAddress);
                foreach (AperioCommand command in commands)
                {
                    Module.AddCommandToQueue(hwAddress, command);
                }
                Module.Connect((IPEndPoint)listener.LocalEndpoint);
                // AcceptTcpClient blocks until the module connects, which is why Connect must be
                // called first.
                client = listener.AcceptTcpClient();
                stream = client.GetStream();
                // With a read timeout, a frame that never arrives makes ReadFrame throw instead of
                // hanging the test.
                stream.ReadTimeout = 5000;
            }

            /// <summary>
            /// Collects bytes up to and including the first 0x03. This works because an escaped
            /// 0x03 inside a frame is sent as 0x1B 0x83, so only the end marker is a raw 0x03.
            /// </summary>
            public byte[] ReadFrame()
            {
                List<byte> frame = new List<byte>();
                do
                {
                    frame.Add((byte)stream.ReadByte());
                }
                while (frame[frame.Count - 1] != 0x03);
                return frame.ToArray();
            }

            public void Write(params byte[] bytes)
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            /// <summary>
            /// A reply to the module (address 0) from the lock, escaped, with its XOR checksum.
            /// </summary>
            public void Reply(byte hwAddress, params byte[] payload)
            {
                // The body is the destination (0, the module), the lock's address, then the
                // payload length. An empty payload gives a length of 0.
                List<byte> body = new List<byte> { 0, hwAddress, (byte)payload.Length };
                body.AddRange(payload);
                // The XOR covers every unescaped body byte. For Reply(5) with no payload it is
                // 0^5^0 = 5.
                body.Add(body.Aggregate((byte)0, (check, b) => (byte)(check ^ b)));
                List<byte> frame = new List<byte> { 0x02 };
                foreach (byte b in body)
                {
                    // The three framing bytes are escaped. For example, 0x02 is sent as 0x1B 0x82
                    // and 0x1B as 0x1B 0x9B.
                    if (b == 0x02 || b == 0x03 || b == 0x1B)
                    {
                        frame.Add(0x1B);
                        frame.Add((byte)(b + 0x80));
                    }
                    else
                    {
                        frame.Add(b);
                    }
                }
                frame.Add(0x03);
                Write(frame.ToArray());
            }

            public AperioMessageEventArgs Next()
            {
                AperioMessageEventArgs args;
                // Waits up to 15 s for the module to decode and raise a message; if none arrives,
                // the test fails with "no message".
                Assert.True(Received.TryTake(out args, 15000), "no message");
                return args;
            }

            public void Dispose()
            {
                Module.Dispose();
                client.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void QueuedCommandIsSentFramedEscapedWithChecksumThenEmptyPolls()
        {
            using (Hub hub = new Hub(0x02, new AccessDecisionCommand(AccessDecision.AccessAllowed)))
            {
                // The lock address 0x02 is the STX value, so it appears escaped as 0x1B 0x82.
                // After the queued command, the module keeps polling with frames of length 0, as
                // the second expected frame shows.
                Assert.Equal(new byte[] { 0x02, 0x1B, 0x82, 0x00, 0x04, 0x48, 0x01, 0x0B, 0xB8, 0xFC, 0x03 }, hub.ReadFrame());
                Assert.Equal(new byte[] { 0x02, 0x1B, 0x82, 0x00, 0x00, 0x1B, 0x82, 0x03 }, hub.ReadFrame());
            }
        }

        [Fact]
        public void CredentialIsReadLittleEndianWithThePartialLastByteOfItsBitLength()
        {
            using (Hub hub = new Hub(5))
            {
                // 26 bits fill three bytes and 2 bits of a fourth. The expected number takes the
                // low byte first: 0x03 | 0x02<<8 | 0x01<<16 | 0x02<<24 = 0x02010203.
                hub.Reply(5, 0x41, 26, 0x03, 0x02, 0x01, 0x02);

                AperioMessageEventArgs args = hub.Next();
                Assert.Equal(5, args.HWAddress);
                Assert.Equal(0x02010203L, Assert.IsType<CredentialMessage>(args.Message).CardNumber);
            }
        }

        [Fact]
        public void EventResultAndParameterRepliesDecodeIntoTheirTypes()
        {
            using (Hub hub = new Hub(5))
            {
                // The date bytes give 2024-02-29 13:45:10. The last two bytes form 258 = 0x01*256
                // + 0x02, with the high byte first.
                hub.Reply(5, 0x61, 24, 2, 29, 13, 45, 10, 0x12, 0x01, 0x02);
                hub.Reply(5, 0x28, 0x70, 0x12);
                hub.Reply(5, 0x72, 0x10, 0x0B, 0xB8);

                // The three replies are matched by type, so the test does not depend on the order
                // in which they are raised.
                List<AperioMessage> messages = new List<AperioMessage> { hub.Next().Message, hub.Next().Message, hub.Next().Message };

                EventMessage e = messages.OfType<EventMessage>().Single();
                Assert.Equal(new DateTime(2024, 2, 29, 13, 45, 10), e.DateAndTime);
                Assert.Equal(EventType.BatteryLow, e.EventType);
                Assert.Equal(258, e.DeviceSpecificCode);
                ResultMessage r = messages.OfType<ResultMessage>().Single();
                Assert.Equal(0x70, r.CommandId);
                Assert.Equal(ResultCode.InvalidFormatOrParameterOutOfRange, r.ResultCode);
                ParameterMessage p = messages.OfType<ParameterMessage>().Single();
                Assert.Equal(ParameterType.UnlockTime, p.Type);
                Assert.Equal(new byte[] { 0x0B, 0xB8 }, p.Data);
            }
        }

        [Fact]
        public void UnknownShortOrInvalidRepliesBecomeUnknownMessages()
        {
            using (Hub hub = new Hub(5))
            {
                // Three failures in turn: type 0x55 is not decoded, a result reply lacks its code
                // byte, and an event carries month 13, which cannot form a date.
                hub.Reply(5, 0x55, 0x01);
                hub.Reply(5, 0x28, 0x70);
                hub.Reply(5, 0x61, 24, 13, 1, 0, 0, 0, 0x01, 0x00, 0x00);

                for (int i = 0; i < 3; i++)
                {
                    Assert.IsType<UnknownMessage>(hub.Next().Message);
                }
            }
        }

        [Fact]
        public void FramesWithBadChecksumOrAddressAreDroppedAndReadingResynchronises()
        {
            using (Hub hub = new Hub(5))
            {
                // junk before STX; checksum 0x2F where 0x2E is right; a right checksum but addressed to 7, not the module (0)
                hub.Write(0x55, 0x02, 0x00, 0x05, 0x02, 0x28, 0x01, 0x2F, 0x03);
                // The checksum 0x29 = 07^05^02^28^01 is right, so this frame is dropped only
                // because of its address.
                hub.Write(0x02, 0x07, 0x05, 0x02, 0x28, 0x01, 0x29, 0x03);
                hub.Reply(5, 0x28, 0x02, 0x00);

                Assert.Equal(0x02, Assert.IsType<ResultMessage>(hub.Next().Message).CommandId);
                // Only the valid reply arrives. Nothing else comes within 500 ms, which shows that
                // both bad frames were dropped and not queued.
                Assert.False(hub.Received.TryTake(out _, 500));
            }
        }

        [Fact]
        public void EmptyReplyRaisesNothingButClearsTheTimeoutOfANeverHeardLock()
        {
            using (Hub hub = new Hub(5))
            {
                // A registered lock that has never replied reports a TimeoutException as its last
                // state. An unregistered one throws instead, as the last test shows.
                Assert.IsType<TimeoutException>(hub.Module.GetLastState(5));

                hub.Reply(5);

                Stopwatch watch = Stopwatch.StartNew();
                // The reply is handled on the module's own thread, so the state is polled for up
                // to 5 s rather than read once.
                while (hub.Module.GetLastState(5) != null && watch.ElapsedMilliseconds < 5000)
                {
                    Thread.Sleep(50);
                }
                Assert.Null(hub.Module.GetLastState(5));
                Assert.False(hub.Received.TryTake(out _, 300));
            }
        }

        /// <summary>
        /// The communication server's lock at address 5 on a converter line whose application server is
        /// given; its worker (doWork) is not queued by the synchronisation.
        /// </summary>
        private static object zamek(CommServerTests.Server server, out object linka)
        {
            Type ovladani = CommServerTests.commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.OvladaniSpravce");
            // Gives the static URL a loopback value before the line is created.
            ovladani.GetField("DataProSpravceRemUrl", CommServerTests.vse).SetValue(null, "tcp://127.0.0.1:1/DataProSpravce");
            linka = Activator.CreateInstance(CommServerTests.commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky.AperioConvertorLinka"), true);
            server.Pripoj(linka, new Api.KomunikacniLinky.AperioConvertorLinkaInfo());
            Type typ = CommServerTests.commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.AdresoveBody.AperioAdresovyBod");
            object bod = Activator.CreateInstance(typ, linka);
            FieldInfo probiha = typ.GetField("probihaDoWork", CommServerTests.vse);
            // The flag is raised only while Synchonize runs and lowered afterwards, so the tests'
            // own doWork calls are not refused.
            probiha.SetValue(bod, true);
            CommServerTests.volej(typ, "Synchonize", bod, new Api.AdresovyBodInfo { Id = Guid.NewGuid(), Aktivni = true, Parametry_HWAdresa = 5, TypAdresovehoBodu = (Api.TypAdresovehoBodu)100 });
            probiha.SetValue(bod, false);
            return bod;
        }

        // Two workers queued in quick succession (a card read right after a sync): the second finds the first running and sends nothing.
        [Fact]
        public void LockWorkQueuedTwiceRunsOnce()
        {
            CommServerTests.Server server = new CommServerTests.Server();
            // The gate is reset before the first worker starts. It is set again on every path,
            // including the finally block, so the first thread is never left waiting.
            server.Brana.Reset();
            object linka;
            object bod = zamek(server, out linka);
            try
            {
                Thread prvni = new Thread(() => CommServerTests.volej(bod.GetType(), "doWork", bod, (object)null));
                prvni.Start();
                // Polls for up to 100 × 50 ms = 5 s until the first worker has sent once, so the
                // second call overlaps a worker that is still running.
                for (int i = 0; i < 100 && server.Odeslani == 0; i++) Thread.Sleep(50);
                CommServerTests.volej(bod.GetType(), "doWork", bod, (object)null);
                Assert.Equal(1, server.Odeslani);
                server.Brana.Set();
                prvni.Join();
            }
            finally
            {
                server.Brana.Set();
                ((IDisposable)linka).Dispose();
            }
        }

        // A server error that is no socket error ends the worker quietly and keeps the stored events.
        [Fact]
        public void LockWorkOutlivesServerErrorsOtherThanSocketOnes()
        {
            CommServerTests.Server server = new CommServerTests.Server { Chyba = new InvalidOperationException("databáze serveru") };
            object linka;
            object bod = zamek(server, out linka);
            try
            {
                Type tempDB = CommServerTests.commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.Database.TempDBWorker");
                Guid id = (Guid)bod.GetType().GetProperty("Id", CommServerTests.vse).GetValue(bod);
                // An event is stored for the lock before the worker runs. The worker then meets
                // the server's non-socket error, and the event must still be in the store
                // afterwards.
                CommServerTests.volej(tempDB, "UlozUdalost", null, id, new Api.UdalostInfo { CasUdalosti = DateTime.Now, IdKarty = "0000000000042", TypUdalosti = 67 });
                CommServerTests.volej(bod.GetType(), "doWork", bod, (object)null);
                Assert.Contains((Api.UdalostInfo[])CommServerTests.volej(tempDB, "DejUdalosti", null, id), u => u.IdKarty == "0000000000042");
            }
            finally
            {
                ((IDisposable)linka).Dispose();
            }
        }

        [Fact]
        public void LockIsAddedOnceAndUnknownLocksHaveNoState()
        {
            using (AperioGnomeModule module = new AperioGnomeModule())
            {
                module.AddDevice(1);
                // Adding an address twice throws InvalidOperationException, and so does asking for
                // the state of an address that was never added.
                Assert.Throws<InvalidOperationException>(() => module.AddDevice(1));
                Assert.Throws<InvalidOperationException>(() => module.GetLastState(2));
            }
        }
    }
}
