using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    /// <summary>
    /// Terminal status reply: an 8-byte header followed by the events.
    /// </summary>
    public struct StavTerminalu
    {
        /// <summary>
        /// Info o přítomnosti a stavu jednotlivých výstupů. Bit 0 je PF, bit 1 je P1, bit 2 je P2..
        /// </summary>
        public byte Vystupy;
        /// <summary>
        /// Info o alarmu na dverích. Bit 0 je sabotazni zarizeni, bit 1 je otevrena dvere, bit 2 je 
        /// alarm otevrene dvere.
        /// </summary>
        public byte Alarmy;

        /// <summary>
        /// Info o přítomnosti a stavu jednotlivých vstupů. Bit 0 je IQ2, bit 1 je I1, bit 2 je I2.
        /// </summary>
        public byte VstupyAPriznaky;

        /// <summary>
        /// Počet uživatelů na terminálu.
        /// </summary>
        public int PocetOsob;

        /// <summary>
        /// Počet událostí na terminálu.
        /// </summary>
        public int PocetUdalosti;

        /// <summary>
        /// Počet událostí vrácených v dotazu.
        /// </summary>
        public byte PocetVracenychUdalosti;

        /// <summary>
        /// Pole vrácených událostí.
        /// </summary>
        public List<Udalost> Udalosti;

        /// <summary>
        /// Naparsuje strukturu z byte pole.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static StavTerminalu FromBytes(byte[] data)
        {
            StavTerminalu st = new StavTerminalu();
            st.Vystupy = data[0];
            st.Alarmy = data[1];
            st.VstupyAPriznaky = data[2];
            // The two counts are big-endian 16-bit values. For example, bytes 01 02 give 258.
            st.PocetOsob = data[3] * 256 + data[4];
            st.PocetUdalosti = (int)data[5] * 256 + data[6];
            st.PocetVracenychUdalosti = data[7];
            st.Udalosti = new List<Udalost>();
            // The events start right after the 8-byte header.
            int cursor = 8;
            // Reads only as many events as data[7] says. Each event takes 11 bytes: a 5-byte card,
            // 5 bytes of time, and 1 byte of type.
            for (int i = 0; i < st.PocetVracenychUdalosti; i++)
            {
                st.Udalosti.Add(Udalost.FromBytes(data, ref cursor));
            }
            return st;
        }
    }
}
