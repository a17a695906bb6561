using System;
using System.Text;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    public struct ZaznamOsoby
    {

        /// <summary>
        /// Karta osoby.
        /// </summary>
        public IDKarty IDKarty;
        /// <summary>
        /// Číslo časového pásma S1. 0 je prázdné pásma..
        /// </summary>
        public byte CasovePasmoS1;
        /// <summary>
        /// Číslo časového pásma S2. 0 je prázdné pásma.
        /// </summary>
        public byte CasovePasmoS2;
        /// <summary>
        /// Platnost S1 od.
        /// </summary>
        public DateTime? PlatnostOdS1;
        /// <summary>
        /// Platnost S1 do.
        /// </summary>
        public DateTime? PlatnostDoS1;
        /// <summary>
        /// Platnost S2 od.
        /// </summary>
        public DateTime? PlatnostOdS2;
        /// <summary>
        /// Platnost S2 do.
        /// </summary>
        public DateTime? PlatnostDoS2;
        /// <summary>
        /// Pin.
        /// </summary>
        public ushort Pin;
        /// <summary>
        /// Jméno.
        /// </summary>
        public string Jmeno;
        /// <summary>
        /// Skupina podmíněných karet.
        /// </summary>
        public ushort SkupinaPodminenychKaret;
        /// <summary>
        /// ID otisku.
        /// </summary>
        public uint IdOtisku;
        
        /// <summary>
        /// Převede do dat schodných s parserem.
        /// </summary>
        /// <param name="nahravatJmena"></param>
        /// <param name="nahravatPodmineneKarty"></param>
        /// <param name="nahravatOtisky"></param>
        /// <returns></returns>
        public byte[] GetBytes(bool nahravatJmena, bool nahravatPodmineneKarty, bool nahravatOtisky)
        {
            // 41 bytes is the largest record: 5+1+2+8+19+2+4. The array is cut to the real length
            // at the end.
            byte[] poleBytu = new byte[41];
            int cursor = 0;

            IDKarty.ToBytes(poleBytu, ref cursor);

            // Both time zones share one byte, with S2 in the high nibble. Each zone must be 0–15
            // to fit.
            poleBytu[cursor++] = (byte)(CasovePasmoS2 * 16 + CasovePasmoS1);
            // The PIN is sent as 4 BCD digits. For example, 1234 gives 0x12 0x34. A PIN above 9999
            // throws in GetBCDCode.
            poleBytu[cursor++] = Util.GetBCDCode(Pin / 100);
            poleBytu[cursor++] = Util.GetBCDCode(Pin % 100);

            datumToBytes(poleBytu, ref cursor, PlatnostOdS1);
            datumToBytes(poleBytu, ref cursor, PlatnostDoS1);
            datumToBytes(poleBytu, ref cursor, PlatnostOdS2);
            datumToBytes(poleBytu, ref cursor, PlatnostDoS2);

            // The name block is present whenever any of the later blocks is present, so the
            // receiving side can find fields by position.
            if (nahravatJmena || nahravatPodmineneKarty || nahravatOtisky)
            {
                // The name is padded to 19 characters in code page 852. Only the first 19 bytes
                // are copied, so a longer name is cut off.
                string jmeno = Jmeno.PadRight(19);
                byte[] jmenoBytes = Encoding.GetEncoding(852).GetBytes(jmeno);
                for (int i = 0; i < 19; i++)
                {
                    poleBytu[cursor++] = jmenoBytes[i];
                }
            }


            if (nahravatPodmineneKarty || nahravatOtisky)
            {
                // The conditional-card group is written low byte first, unlike the fingerprint id
                // below.
                poleBytu[cursor++] = (byte)(SkupinaPodminenychKaret % 256);
                poleBytu[cursor++] = (byte)(SkupinaPodminenychKaret / 256);
            }
            if (nahravatOtisky)
            {
                // The fingerprint id is written big-endian in 4 bytes.
                poleBytu[cursor++] = (byte)(IdOtisku >> 24);
                poleBytu[cursor++] = (byte)(IdOtisku >> 16);
                poleBytu[cursor++] = (byte)(IdOtisku >> 8);
                poleBytu[cursor++] = (byte)(IdOtisku >> 0);
            }

            // Length is 16, 35, 37 or 41 bytes, depending on which flags are set.
            Array.Resize(ref poleBytu, cursor);
            return poleBytu;
        }

        private void datumToBytes(byte[] dataIn, ref int cursor, DateTime? nullableDatum)
        {
            if (nullableDatum != null)
            {
                DateTime datum = nullableDatum.Value;
                // Day goes in the low 5 bits, month bits go above them, and the top month bit goes
                // into the next byte.
                dataIn[cursor++] = (byte)((datum.Month << 5) + datum.Day);
                // Takes the last two digits of the year. For example, 2023 gives 23.
                dataIn[cursor++] = (byte)((datum.Month >> 3 << 7) +
                                          short.Parse(datum.Year.ToString().Substring(2, 2)));
            }
            else
            {
                // A missing date is encoded as two zero bytes.
                dataIn[cursor++] = 0;
                dataIn[cursor++] = 0;
            }
        }
    }
}
