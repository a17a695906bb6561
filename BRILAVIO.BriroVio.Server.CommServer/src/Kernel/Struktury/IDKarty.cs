/*
 * Converts a card ID between a long and the fixed five-byte wire form used for cards in terminal
 * records and events. Only the low 40 bits of the value are written, most significant byte first.
 * Parsing advances a shared cursor so the caller can read the next field right after it.
 */
using System.IO;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    public struct IDKarty
    {
        private long idKarty;

        /// <summary>
        /// Writes bytes 4 down to 0 of the value at the cursor and moves the cursor on by five. For
        /// example, 0x0102030405 becomes 01 02 03 04 05. Any bits above bit 39 are dropped.
        /// </summary>
        public void ToBytes(byte[] buffer, ref int cursor)
        {
            buffer[cursor++] = (byte)(idKarty >> 32);
            buffer[cursor++] = (byte)(idKarty >> 24);
            buffer[cursor++] = (byte)(idKarty >> 16);
            buffer[cursor++] = (byte)(idKarty >> 8);
            buffer[cursor++] = (byte)(idKarty);

        }

        public void ToBytes(Stream stream)
        {
            stream.WriteByte((byte)(idKarty >> 32));
            //Ostatní jsou z long ID
            stream.WriteByte((byte)(idKarty >> 24));
            stream.WriteByte((byte)(idKarty >> 16));
            stream.WriteByte((byte)(idKarty >> 8));
            stream.WriteByte((byte)(idKarty));
        }

        /// <summary>
        /// Naparsuje strukturu z pole Bytes.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="cursor"></param>
        /// <returns></returns>
        public static IDKarty FromBytes(byte[] buffer, ref int cursor)
        {
            // Builds the value back from five big-endian bytes, so 01 02 03 04 05 becomes
            // 0x0102030405. The buffer must hold five bytes from the cursor on, or indexing
            // throws.
            IDKarty idKarty = new IDKarty();
            idKarty.idKarty += ((long)buffer[cursor++]) << 32;
            idKarty.idKarty += ((long)buffer[cursor++]) << 24;
            idKarty.idKarty += ((long)buffer[cursor++]) << 16;
            idKarty.idKarty += ((long)buffer[cursor++]) << 8;
            idKarty.idKarty += ((long)buffer[cursor++]);
            return idKarty;
        }

        /// <summary>
        /// Vrací pole bytů.
        /// </summary>
        /// <returns></returns>
        internal byte[] GetBytes()
        {
            // The buffer has exactly five bytes because ToBytes always writes five.
            byte[] buffer= new byte[5];
            int cursor = 0;
            this.ToBytes(buffer, ref cursor);
            return buffer;
        }

        /// <summary>
        /// Převede odpovídající string na podkladový typ.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static IDKarty Parse(string s)
        {
            IDKarty idKarty = new IDKarty();
            // long.Parse throws on text that is not a number. A number wider than 40 bits parses
            // here but loses its high bits when it is written.
            idKarty.idKarty = long.Parse(s);
            return idKarty;
        }


        public override string ToString()
        {
            return idKarty.ToString();
        }
    }
}
