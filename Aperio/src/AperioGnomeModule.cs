/*
 * Talks to a converter over TCP and polls a set of devices, each known by a one-byte address. A
 * send thread walks the device list round-robin. For each device it writes the next queued
 * command, or an empty frame, then waits up to 300 ms for the receive thread. The receive thread
 * decodes incoming frames, updates the matching device's last-contact time and error state, and
 * raises ReceiveAperioMessage on the thread pool. Both threads share the client and stream under
 * clientLock and the device list under its own lock. The connection opens lazily on the send
 * thread, and any I/O or socket error closes it so the next pass reconnects.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using Aperio.Messages;
using Aperio.Commands;

namespace Aperio
{
    public class AperioGnomeModule : IDisposable
    {
        /// <summary>
        /// Written as the second address field of every outgoing frame and required as the first
        /// address field of every incoming one; incoming frames with any other value there are
        /// dropped.
        /// </summary>
        private const byte LOCAL_ADDRESS = 0;

        /// <summary>
        /// Frame delimiters; any of these three values inside a frame body is sent as ESC followed
        /// by the value plus 0x80 (see writeEscaped).
        /// </summary>
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ESC = 0x1B;

        private Thread sendThread;
        private Thread receiveThread;

        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Guards client and stream for connecting, writing and closing; C# locks are reentrant, so
        /// the send thread can hold it while writeCommand and interConnect take it again.
        /// </summary>
        object clientLock = new object();
        private IPEndPoint adresaPrevodniku;

        /// <summary>
        /// Polled in list order by the send thread; every access goes through lock(devices).
        /// </summary>
        List<Device> devices = new List<Device>();
        /// <summary>
        /// AddDevice sets this so an idle send thread wakes, and RemoveDevice resets it when the
        /// last device goes; being auto-reset, each Set releases one wait.
        /// </summary>
        AutoResetEvent noDeviceSuspend = new AutoResetEvent(false);
        /// <summary>
        /// Set by the receive thread after each frame, valid or not, so the send thread can poll
        /// the next device before its 300 ms wait runs out.
        /// </summary>
        AutoResetEvent waitToResponse = new AutoResetEvent(false);


        public AperioGnomeModule()
        {

        }

        /// <summary>
        /// Stores the endpoint and starts each worker thread only if it is not already running, so
        /// a repeated call just changes the endpoint used at the next reconnect. No socket is
        /// opened here; the send thread connects when it first has a device to poll.
        /// </summary>
        public void Connect(IPEndPoint adresaPrevodniku)
        {
            this.adresaPrevodniku = adresaPrevodniku;
            if (sendThread == null)
            { 
                sendThread = new Thread(sendThreadMethod);
                sendThread.Start();
            }

            if (receiveThread == null)
            {
                receiveThread = new Thread(receiveThreadMethod);
                receiveThread.Start();
            }
        }

        /// <summary>
        /// Aborts both threads; the send thread's abort handler closes the connection. Both thread
        /// fields are cleared, so Connect can start fresh threads afterwards.
        /// </summary>
        public void Disconnect()
        {
            if (receiveThread != null)
            {
                receiveThread.Abort();
                receiveThread = null;
            }
            if (sendThread != null)
            {
                sendThread.Abort();
                sendThread = null;
            }
        }


        public IPEndPoint AdresaPrevodniku
        {
            get { return adresaPrevodniku; }
        }

        /// <summary>
        /// Throws on a duplicate address. Setting noDeviceSuspend after the add lets a send thread
        /// waiting on an empty list resume.
        /// </summary>
        public void AddDevice(byte hwAddress)
        {
            if (this.getDeviceByHWAddress(hwAddress) != null)
            {
                throw new InvalidOperationException(string.Format("Zařízení s adresou {0} již bylo přidáno", hwAddress));
            }

            Device d = new Device(hwAddress);
            lock (devices)
            {
                devices.Add(d);
            }
            noDeviceSuspend.Set();
        }

        /// <summary>
        /// Unknown addresses are ignored. Resetting noDeviceSuspend when the list empties makes the
        /// send thread block on its next empty pass instead of waking from a leftover signal.
        /// </summary>
        public void RemoveDevice(byte hwAddress)
        {
            Device d = this.getDeviceByHWAddress(hwAddress);
            if (d != null)
            {
                lock (devices)
                {
                    devices.Remove(d);
                    if (devices.Count == 0)
                    {
                        noDeviceSuspend.Reset();
                    }
                }
            }
        }

        public bool ContainsDevice(byte hwAddress)
        {
            lock (devices)
            {
                foreach (var d in devices)
                {
                    if (d.HWAddress == hwAddress)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Commands for an address that was never added are dropped without error; otherwise they
        /// go out one per poll of that device, in queue order.
        /// </summary>
        public void AddCommandToQueue(byte hwAddress, AperioCommand command)
        {
            Device d = getDeviceByHWAddress(hwAddress);
            if (d != null)
            {
                d.AddCommandToQueue(command);
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue until the device's first valid reply, because Device starts
        /// with a default DateTime.
        /// </summary>
        public DateTime GetLastCommunication(byte hwAddress)
        {
            Device d = getDeviceByHWAddress(hwAddress);
            if (d != null)
            {
                return d.LastCommunication;
            }
            else
            {
                throw new InvalidOperationException(string.Format("Zařízení s adresou {0} nebylo přidáno", hwAddress));
            }
        }

        /// <summary>
        /// Returns the last I/O or socket exception recorded for the device, or null after a valid
        /// reply. With no recorded exception but no reply for more than 2000 seconds, a new
        /// TimeoutException is returned. A freshly added device that never answered gets one at
        /// once, because its last contact is DateTime.MinValue.
        /// </summary>
        public Exception GetLastState(byte hwAddress)
        {
            Device d = getDeviceByHWAddress(hwAddress);
            if (d != null)
            {
                if (d.LastState == null)
                {
                    if (d.LastCommunication < DateTime.Now.AddSeconds(-2000))
                    {
                        return new TimeoutException("Zařízení neodpovědělo v časovém intervalu.");
                    }
                }
                return d.LastState;
            }
            else
            {
                throw new InvalidOperationException(string.Format("Zařízení s adresou {0} nebylo přidáno", hwAddress));
            }
        }

        /// <summary>
        /// Returns null when the address is absent; if the list holds duplicates, the last match
        /// wins.
        /// </summary>
        private Device getDeviceByHWAddress(byte hwAddress)
        {
            Device d = null;
            lock (devices)
            {
                foreach (var di in devices)
                {
                    if (di.HWAddress == hwAddress)
                    {
                        d = di;
                    }
                }
            }
            return d;
        }    

        /// <summary>
        /// index is incremented before use, so with three devices the order is 1, 2, 0, 1, ...;
        /// with one device it wraps to 0 every pass. A missing connection is opened inside
        /// clientLock just before writing. When the device has nothing queued, an empty payload is
        /// sent so it is still polled.
        /// </summary>
        private void sendThreadMethod()
        {
            try
            {
                int index = 0;
                while (true)
                {
                    Device d = null;
                    try
                    {
                        lock (devices)
                        {
                            if (devices.Count > 0)
                            {
                                index++;
                                if (index >= devices.Count)
                                {
                                    index = 0;
                                }
                                d = devices[index];
                            }
                        }
                        if (d != null)
                        {
                            lock (clientLock)
                            {
                                if (client == null || stream == null)
                                {
                                    interConnect();
                                }
                                AperioCommand command = d.DequeueCommand();
                                if (command != null)
                                {
                                    writeCommand(d.HWAddress, command.ToTransportData());
                                }
                                else
                                {
                                    writeCommand(d.HWAddress, new byte[0]);
                                }
                            }
                            // Waits for a reply or 300 ms, whichever comes first; a timeout alone
                            // does not mark the device as failed.
                            waitToResponse.WaitOne(300);
                        }
                        else
                        {
                            // Blocks until AddDevice signals, so an empty list does not spin.
                            noDeviceSuspend.WaitOne();
                        }

                    }
                    catch (IOException e)
                    {
                        // Only the device being served gets the exception; dropping the connection
                        // makes the next pass reconnect through interConnect.
                        if (d != null)
                        { 
                            d.LastState = e;
                        }
                        interDisconnect();

                    }
                    catch (SocketException e)
                    {
                        if (d != null)
                        {
                            d.LastState = e;
                        }
                        interDisconnect();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Disconnect aborts this thread, and closing here releases the socket.
                interDisconnect();
            }
        }

        /// <summary>
        /// Reads frames while a connection exists, otherwise checks again every second.
        /// waitToResponse is set even for frames that readCommand rejects, so the send thread is
        /// not held for the full timeout. A zero-length payload answers an empty poll: it raises no
        /// event but still refreshes the device's last-contact time and clears its error.
        /// </summary>
        private void receiveThreadMethod()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (stream != null && client != null)
                        {
                            byte hwAddress;
                            byte[] data = readCommand(out hwAddress);

                            waitToResponse.Set();
                                
                            if (data != null)
                            {
                                if (data.Length > 0)
                                {
                                    onReceiveMessage(hwAddress, parseMessage(data));
                                }

                                Device d = getDeviceByHWAddress(hwAddress);
                                if (d != null)
                                {
                                    d.LastCommunication = DateTime.Now;
                                    d.LastState = null;
                                }
                            }
                        }
                        else
                        {
                            Thread.Sleep(1000);
                        }


                    }
                    catch (IOException e)
                    {
                        // A broken stream affects every device behind the converter, so all of
                        // them get the exception.
                        lock (devices)
                        {
                            foreach (var d in devices)
                            {
                                d.LastState = e;
                            }
                        }
                        interDisconnect();
                    }
                    catch (SocketException e)
                    {
                        lock (devices)
                        {
                            foreach (var d in devices)
                            {
                                d.LastState = e;
                            }
                        }
                        interDisconnect();
                    }
                    catch (ObjectDisposedException)
                    {
                        // The send thread dropped the link mid-read; it reconnects on its next pass.
                    }
                    catch (NullReferenceException)
                    {
                        // The send thread cleared the stream mid-read; it reconnects on its next pass.
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Picks the message type from the first byte and checks the minimum length each
        /// constructor indexes. Anything unknown, too short or failing to build falls back to
        /// UnknownMessage. The caller passes at least one byte.
        /// </summary>
        private static AperioMessage parseMessage(byte[] data)
        {
            switch (data[0])
            {
                case ResultMessage.MESSAGE_ID:
                    if (data.Length >= 3)
                    {
                        return new ResultMessage(data);
                    }
                    break;
                case CredentialMessage.MESSAGE_ID:
                    // Needs the bit-count byte plus that many bits rounded up to whole bytes: 26
                    // bits gives (26+7)/8 = 4, so at least 6 bytes.
                    if (data.Length >= 2 && data.Length >= 2 + (data[1] + 7) / 8)
                    {
                        return new CredentialMessage(data);
                    }
                    break;
                case EventMessage.MESSAGE_ID:
                    if (data.Length >= 10)
                    {
                        // The DateTime constructor throws ArgumentOutOfRangeException for
                        // impossible fields such as month 0; such events become UnknownMessage.
                        try
                        {
                            return new EventMessage(data);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                    }
                    break;
                case ParameterMessage.MESSAGE_ID:
                    if (data.Length >= 2)
                    {
                        return new ParameterMessage(data);
                    }
                    break;
            }
            return new UnknownMessage(data);
        }

        /// <summary>
        /// Opens a connection only when none is held, so concurrent callers under the lock connect
        /// once. A failed connect surfaces as SocketException to the send thread's handler.
        /// </summary>
        private void interConnect()
        {
            lock (clientLock)
            {
                if (client == null || stream == null)
                {
                    client = new TcpClient();
                    client.Connect(adresaPrevodniku);
                    stream = client.GetStream();
                }
            }
        }

        /// <summary>
        /// Clears stream first so the receive thread sees no connection on its next check; works
        /// when already disconnected since client is checked for null.
        /// </summary>
        private void interDisconnect()
        {
            lock (clientLock)
            {
                stream = null;
                if (client != null)
                {
                    client.Close();
                }
                client = null;
            }
        }

        public event AperioMessageEventHandler ReceiveAperioMessage;

        /// <summary>
        /// Delivers on the thread pool so a slow handler does not stall frame reading; handlers can
        /// therefore run concurrently and in a different order than frames arrived.
        /// </summary>
        private void onReceiveMessage(byte hwAddress, AperioMessage message)
        {
            if (ReceiveAperioMessage != null)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(onReceiveMessage_async), new AperioMessageEventArgs(hwAddress, message));
            }
        }

        private void onReceiveMessage_async(object state)
        {
            ReceiveAperioMessage(this, (AperioMessageEventArgs)state);
        }


        #region Apero protokol

        /// <summary>
        /// Frame: STX, device address, LOCAL_ADDRESS, length, data, XOR checksum, ETX, with
        /// everything between STX and ETX escaped. The checksum covers unescaped bytes: address 5
        /// with no data gives 5^0^0 = 5, so the frame is 02 05 00 00 05 03. The length field is one
        /// byte, so payloads are expected to be at most 255 bytes.
        /// </summary>
        private void writeCommand(byte address, params byte[] data)
        {
            lock (clientLock)
            {
                stream.WriteByte(STX);

                //Zapsat registrační číslo
                writeEscaped(address);

                //Zapsat kontrolní součet
                byte check = address;

                //Zapsat adesu 0
                writeEscaped(LOCAL_ADDRESS);
                check ^= LOCAL_ADDRESS;

                //Zapsat velikost dat
                writeEscaped((byte)data.Length);
                check ^= ((byte)data.Length);

                //Zapsat data
                foreach (var b in data)
                {
                    writeEscaped(b);
                    check ^= b;
                }

                //Zapsat kontrolní součet
                writeEscaped(check);

                //Zapsat ETX, ukončit komunikaci
                stream.WriteByte(ETX);
                // Flushes so the whole frame leaves before the send thread starts waiting for the
                // reply.
                stream.Flush();
            }
        }

        /// <summary>
        /// Escapes a delimiter as ESC plus the byte with its top bit set: 0x02 becomes 1B 82, which
        /// readUnescaped turns back into 0x82 - 0x80 = 0x02.
        /// </summary>
        private void writeEscaped(byte b)
        {

            switch (b)
            {
                case STX:
                   
                    stream.WriteByte(ESC);
                    stream.WriteByte(0x82);
                    break;
                case ETX:
                    stream.WriteByte(ESC);
                    stream.WriteByte(0x83);

                    break;
                case ESC:
                    stream.WriteByte(ESC);
                    stream.WriteByte(0x9B);
                    break;
                default:
                    stream.WriteByte(b);
                    break;
            }

        }



        /// <summary>
        /// Skips bytes until STX, then reads the first address, second address, length, data,
        /// checksum and final byte. A frame that fails the checksum, ETX or LOCAL_ADDRESS test is
        /// still fully consumed; data is then null while hwAddress is still set. End of stream
        /// while hunting for STX becomes an IOException, which the receive thread treats as a lost
        /// link.
        /// </summary>
        private byte[] readCommand(out byte hwAddress)
        {
            //cekat na stx
            int first;
            while ((first = stream.ReadByte()) != STX)
            {
                if (first == -1)
                {
                    throw new IOException("Spojení bylo uzavřeno protistranou.");
                }
            }

            //Nacist sender address
            byte senderAddress = readUnescaped();
            // XOR over every unescaped byte between STX and the checksum, matching writeCommand.
            byte check = senderAddress;

            //Nacist registracni cislo
            byte hwAdr = readUnescaped();
            check ^= hwAdr;

            // Nacist delku dat
            byte length = readUnescaped();
            check ^= length;

            //Nacist data
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                byte value = readUnescaped();
                data[i] = value;
                check ^= value;
            }

            //Nacist check sum
            byte fileCheck = readUnescaped();

            // Read raw because ETX is never escaped.
            byte etx = (byte)stream.ReadByte();

            if (check != fileCheck || etx != ETX || senderAddress != LOCAL_ADDRESS)
            {
                data = null;
            }

            hwAddress = hwAdr;
            return data;
        }

        /// <summary>
        /// Reverses writeEscaped by subtracting 0x80 from the byte that follows ESC.
        /// </summary>
        private byte readUnescaped()
        {
            byte value = (byte)stream.ReadByte();
            if (value == ESC)
            {
                return (byte)(stream.ReadByte() - 0x80);
            }

            return value;
        }

        #endregion

        /// <summary>
        /// Stops both threads and the connection through Disconnect.
        /// </summary>
        public void Dispose()
        {
            this.Disconnect();
        }
    }
}
