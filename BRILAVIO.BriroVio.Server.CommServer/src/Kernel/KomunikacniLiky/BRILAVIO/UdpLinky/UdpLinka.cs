/*
 * Sends one command to a terminal over UDP and returns the data of its reply. The packet is two
 * sync bytes, the hardware address, the data length, the command, the data and a CRC computed by
 * SeriovaLinka. It is sent up to three times with a 2000 ms receive timeout, skipping replies that
 * don't match this address and command. A matching reply is checked for CRC and status before its
 * data is returned.
 */
using System;
using System.Net;
using System.Net.Sockets;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky
{
    /// <summary>
    /// Linka na IP adrese a UDP portu: stejný paket jako na sériové lince (SeriovaLinka) jde jako
    /// jeden datagram a odpověď je jeden datagram. Paket se opakuje, dokud nepřijde odpověď;
    /// bez odpovědi TerminalNetworkException.
    /// </summary>
    internal abstract class UdpLinka : BRILAVIOKomunikacniLinka
    {
        /// <summary>
        /// Three tries of 2000 ms each mean a silent terminal fails after about six seconds.
        /// </summary>
        private const int POCET_POKUSU = 3;
        private const int INTERVAL_OPAKOVANI_MS = 2000;

        private UdpLinkaInfo info;

        public override void Synchronize(Api.KomunikacniLinkaInfo linkaInfo)
        {
            // Synchronize must run before SendMessage, which builds the endpoint from this.info.
            UdpLinkaInfo info = linkaInfo as UdpLinkaInfo;
            if (info == null) throw new ArgumentException("linkaInfo musí být typu UdpLinkaInfo");
            this.info = info;
            base.Synchronize(linkaInfo);
        }

        public override byte[] SendMessage(byte commandNumber, byte[] data, byte hwAddress)
        {
            // One command and its reply use the socket at a time.
            lock (this)
            {
                // Null data is sent as zero data bytes.
                int dataLength = data == null ? 0 : data.Length;
                // The length must fit the single byte at index 3.
                if (dataLength > 255) throw new ArgumentException("Příkaz delší než 255 bytů nelze odeslat", "data");
                // Six bytes frame the data: 0x55, 0xAA, address, length, command and CRC. For
                // example, 3 data bytes give a 9-byte packet.
                byte[] paket = new byte[dataLength + 6];
                int pozice = 0;
                paket[pozice++] = 0x55;
                paket[pozice++] = 0xAA;
                paket[pozice++] = hwAddress;
                paket[pozice++] = (byte)dataLength;
                paket[pozice++] = commandNumber;
                for (int i = 0; i < dataLength; i++) paket[pozice++] = data[i];
                paket[pozice++] = SeriovaLinka.countCRC(commandNumber, data, dataLength);

                IPEndPoint cil = new IPEndPoint(info.IPAddress, info.Port);
                // Each call opens a new socket, so a late datagram sent to the socket of an
                // earlier call is not read here.
                using (UdpClient udp = new UdpClient(cil.AddressFamily))
                {
                    udp.Client.ReceiveTimeout = INTERVAL_OPAKOVANI_MS;
                    SocketException posledni = null;
                    for (int pokus = 0; pokus < POCET_POKUSU; pokus++)
                    {
                        byte[] odpoved;
                        try
                        {
                            // A receive timeout raises SocketException, which starts the next try
                            // and resends the same packet.
                            udp.Send(paket, paket.Length, cil);
                            IPEndPoint odesilatel = new IPEndPoint(IPAddress.Any, 0);
                            odpoved = udp.Receive(ref odesilatel);
                        }
                        catch (SocketException ex)
                        {
                            posledni = ex;
                            continue;
                        }
                        // A reply to another address or command (a late answer to an earlier
                        // try) is not this command's reply.
                        if (odpoved.Length < 7 || odpoved[2] != hwAddress || odpoved[4] != commandNumber)
                            continue;
                        // A CRC failure ends the call at once, without trying again.
                        if (!SeriovaLinka.checkCRC(odpoved, odpoved.Length, commandNumber))
                            throw new TerminalNetworkException("CRC chyba odpovědi terminálu!", null);
                        // Byte 5 is the terminal's status; any non-zero value is raised with that
                        // code.
                        if (odpoved[5] != 0)
                            throw new TerminalException("Terminál odpověděl chybovým kódem " + odpoved[5].ToString(), odpoved[5]);
                        // The data is the reply without its six header bytes and its last CRC
                        // byte. A 10-byte reply gives 3 bytes, copied from index 6; a 7-byte reply
                        // gives none.
                        byte[] nese = new byte[odpoved.Length - 7];
                        Array.Copy(odpoved, 6, nese, 0, nese.Length);
                        return nese;
                    }
                    // Reached after all tries. The inner SocketException is null if every try got
                    // only replies that didn't match.
                    throw new TerminalNetworkException(string.Format("Terminál {0} na {1} neodpovídá", hwAddress, cil), new TimeoutException(null, posledni));
                }
            }
        }
    }
}
