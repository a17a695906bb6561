/*
 * Packs a 32-entry array of 0/1 flags into an int, with entry i becoming bit i, and unpacks an int
 * back into such an array. It also compares two arrays entry by entry. IntToByte and ByteToInt
 * undo each other for arrays holding only 0 and 1.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public class IntToBit
    {
        /// <summary>
        /// Prevede Byte[] do 32 bitoveho inta
        /// </summary>
        public static int ByteToInt(byte[] bytes)
        {
            // Missing entries leave their bits clear, so {1,0,1} yields 1 | 4 = 5.
            int l = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                // An int holds only 32 bits, so later entries are ignored.
                if (i >= 32)
                {
                    break;
                }

                if (i != 0)
                {
                    l = l | (int)((int)bytes[i] * Math.Pow(2, (double)i));
                }
                else
                {
                    l = l | bytes[i];
                }
            }
            return l;
        }

        /// <summary>
        /// Prevede Int do Byte[] 
        /// </summary>
        public static byte[] IntToByte(int Bits)
        {
            // The array always has 32 entries, lowest bit first, so 5 gives 1,0,1 followed by
            // zeros.
            byte[] Days = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                Days[i] = (Bits & Convert.ToInt64(Math.Pow(2, i))) > 0 ? (byte)1 : (byte)0;
            }
            return Days;
        }

        /// <summary>
        /// Vraci true pokud jsou bit pole stejna
        /// </summary>
        public static bool Compare(byte[] b1, byte[] b2)
        {
            if (b1.Length != b2.Length)
            {
                return false;
            }

            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
