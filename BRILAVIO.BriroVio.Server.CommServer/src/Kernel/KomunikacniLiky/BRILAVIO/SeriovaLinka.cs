/*
 * Sends a command frame to a terminal over a serial port and returns the data from the terminal's
 * reply. Synchronize stores the line settings, and it must run before SendMessage, which reads
 * them. SendMessage opens the port, or reopens it when the port or speed has changed, then writes
 * a frame made of 0x55 0xAA, the address, the length, the command, the data and a checksum. It
 * then reads until the whole reply has arrived, checks it with checkCRC, rejects nonzero status
 * codes and returns the reply's data. countCRC and checkCRC use the same XOR-then-negate checksum.
 */
using System;
using System.IO.Ports;
using System.IO;

using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO
{
    internal class SeriovaLinka : BRILAVIOKomunikacniLinka, IDisposable
    {
        SeriovaLinkaInfo info;
        SerialPort serialPort;

        public override byte[] SendMessage(byte commandNumber, byte[] data, byte hwAddress)
        {
            // Locking serializes callers, so each write-and-read exchange on the shared port
            // finishes before the next one starts.
            lock (this)
            {
                string port = "COM" + info.COMPortNumber.ToString();
                int baud = convertSpeed(info.COMPortSpeed);
                // The port is reopened when Synchronize has changed its settings since the last
                // call, for example from COM3 to COM4 or to a new baud rate.
                if (this.serialPort == null || this.serialPort.PortName != port || this.serialPort.BaudRate != baud)
                {
                    if (this.serialPort != null)
                        this.serialPort.Close();

                    try
                    {
                        serialPort = new SerialPort(port);
                        serialPort.BaudRate = baud;
                        serialPort.StopBits = StopBits.One;
                        serialPort.Parity = Parity.None;
                        serialPort.Open();
                    }
                    catch (IOException ex)
                    {
                        // Clearing the field makes the next call try to open the port again.
                        this.serialPort = null;
                        throw new TerminalNetworkException("Seriový port " + port + " nelze otevřít", ex);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        this.serialPort = null;
                        throw new TerminalNetworkException("Seriový port " + port + " nelze otevřít", ex);
                    }
                }
                int dataLength = data == null ? 0 : data.Length;
                // The frame takes six bytes besides the data, and only actualPosition bytes, which
                // is dataLength + 6, are written.
                byte[] dataToWrite = new byte[dataLength + 8];
                int actualPosition = 0;
                dataToWrite[actualPosition++] = 0x55;
                dataToWrite[actualPosition++] = 0xAA;
                dataToWrite[actualPosition++] = hwAddress;
                if (dataLength > 66) throw new Exception("Prikazy delsi než 66 se nedá na seriové lince použít");
                dataToWrite[actualPosition++] = (byte)dataLength;
                dataToWrite[actualPosition++] = commandNumber;
                for (int i = 0; i < dataLength; i++) dataToWrite[actualPosition++] = data[i];
                // The checksum covers the length, the command and the data, but not the two sync
                // bytes or the address.
                dataToWrite[actualPosition++] = countCRC(commandNumber, data, dataLength);
                try
                {
                    this.serialPort.Write(dataToWrite, 0, actualPosition);
                    // Applies to each Read below, which go on until the reply's six leading bytes, its
                    // data (length at offset 3) and checksum are in; a timeout is rethrown as
                    // TerminalNetworkException.
                    this.serialPort.ReadTimeout = 12000; //12sekund
                    MemoryStream result = new MemoryStream();
                    byte[] buffer = new byte[1024];
                    int count;
                    while ((result.Length < 4 || result.Length < result.GetBuffer()[3] + 7) && (count = serialPort.Read(buffer, 0, 1024)) > 0) result.Write(buffer, 0, count);
                    result.Position = 0;
                    buffer = result.ToArray();
                    if (!checkCRC(buffer, buffer.Length, commandNumber))
                        throw new TerminalNetworkException("CRC chyba odpovědi terminálu!", null);
                    // Byte 5 of the reply is a status code, and any nonzero value becomes a
                    // TerminalException that carries that code.
                    if (buffer[5] != 0)
                        throw new TerminalException("Terminál odpověděl chybovým kódem " + buffer[5].ToString(), buffer[5]);
                    // The returned data runs from offset 6 up to the byte before the checksum, so
                    // a 9-byte reply gives 2 bytes.
                    byte[] nese = new byte[buffer.Length - 7];
                    Array.Copy(buffer, 6, nese, 0, nese.Length);
                    return nese;
                }
                catch (TimeoutException ex)
                {
                    throw new TerminalNetworkException("Chyba při komunikaci s terminálem", ex);
                }
                catch (IOException ex)
                {
                    throw new TerminalNetworkException("Chyba při komunikaci s terminálem", ex);
                }
            }
        }

        /// <summary>
        /// The method XORs the length's high and low bytes, the command and every data byte, then
        /// takes the two's complement. For length 1, command 0x10 and data 0x05, the XOR is 0x14,
        /// 0x14 ^ 0xFF gives 0xEB, and adding 1 gives 0xEC. Adding that result to the XOR value
        /// gives zero modulo 256.
        /// </summary>
        internal static byte countCRC(int commandNumber, byte[] data, int dataLength)
        {
            byte crc = (byte)(dataLength / 0x100);
            crc ^= (byte)(dataLength % 0x100);
            crc ^= (byte)commandNumber;
            for (int i = 0; i < dataLength; i++) crc ^= data[i];
            crc = (byte)((crc ^ 0xff) + 1);
            return crc;
        }

        /// <summary>
        /// The method XORs the bytes from offset 4 through the second-to-last byte, negates the
        /// result the way countCRC does, and compares it with the last byte. The commandNumber
        /// argument is not used, and packets of four bytes or fewer return false.
        /// </summary>
        internal static bool checkCRC(byte[] data, int packetLength, int commandNumber)
        {
            if (packetLength == 0) return false;
            byte x;
            if (packetLength > 4) x = data[4]; else return false;
            byte crc = x;
            crc ^= data[5];
            for (int i = 6; i < packetLength - 1; i++) crc ^= data[i];
            crc = (byte)((crc ^ 0xff) + 1);
            if (crc != data[packetLength - 1]) return false;
            return true;
        }

        /// <summary>
        /// The new settings are only stored here, and the port itself is reopened on the next
        /// SendMessage call.
        /// </summary>
        public override void Synchronize(Api.KomunikacniLinkaInfo linkaInfo)
        {
            SeriovaLinkaInfo info = linkaInfo as SeriovaLinkaInfo;
            if (info == null) throw new ArgumentException("linkaInfo musí být typu SeriovaLinkaInfo");
            this.info = info;
            base.Synchronize(linkaInfo);
        }

        /// <summary>
        /// Each enum value maps to its baud rate, and any unmapped value throws an exception whose
        /// message is the value's name.
        /// </summary>
        private int convertSpeed(COMportSpeeds comPortSpeed)
        {
            switch (comPortSpeed)
            {
                case COMportSpeeds.speed_115200: return 115200;
                case COMportSpeeds.speed_57600: return 57600;
                case COMportSpeeds.speed_38400: return 38400;
                case COMportSpeeds.speed_28800: return 28800;
                case COMportSpeeds.speed_23040: return 23040;
                case COMportSpeeds.speed_19200: return 19200;
                case COMportSpeeds.speed_16457: return 16457;
                case COMportSpeeds.speed_14400: return 14400;
                case COMportSpeeds.speed_12800: return 12800;
                case COMportSpeeds.speed_11520: return 11520;
                case COMportSpeeds.speed_10473: return 10473;
                case COMportSpeeds.speed_9600: return 9600;
                default: throw new NotImplementedException(comPortSpeed.ToString());
            }
        }

        ~SeriovaLinka()
        {
            Dispose();
        }
        /// <summary>
        /// The port is closed and disposed only when it is still open.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this.serialPort != null)
            {
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.Close();
                    this.serialPort.Dispose();
                }
            }
        }
    }
}
