/*
 * Provides small formatting helpers. One pads text to a fixed line width of 20 characters. The
 * other packs a two-digit decimal number into one BCD byte.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    public static class Util
    {
        /// <summary>
        /// Posouvá string podle zadané š'.
        /// </summary>
        public enum AlignSmer
        {
            Left, Right, Center, None
        }
        
        /// <summary>
        /// Vrací tlapkovanej radek radek.
        /// </summary>
        /// <param name="vstup">Tlapkovaný řetězec</param>
        /// <param name="smer">Směr tlapkování.</param>
        /// <returns>Tlapkovaný řetězec</returns>
        public static string AlignString(this string vstup, AlignSmer smer = AlignSmer.Center)
        {
            int MAXLINELENGTH = 20;
            switch (smer)
            {
                case AlignSmer.Left:
                    return vstup.PadRight(MAXLINELENGTH);
                case AlignSmer.Right:
                    return vstup.PadLeft(MAXLINELENGTH);
                case AlignSmer.Center:
                    // Padding on the left to half of the free space plus the length centres the
                    // text, and the right pad fills the rest. For "ABC" this gives 8 spaces before
                    // it and 9 after. Text of 20 characters or more comes back unchanged.
                    return vstup.PadLeft((MAXLINELENGTH - vstup.Length) / 2 + vstup.Length).PadRight(MAXLINELENGTH);
                default:
                    return vstup;
            }
        }

        public static byte GetBCDCode(int number)
        {
            if (number < 0 || number > 99)
                throw new ArgumentOutOfRangeException("number", number, "Lze převádět čísla poze čísla od 0 do 99");

            // The tens digit goes in the high nibble and the units in the low one, so 47 becomes
            // 0x47.
            byte firstByte = (byte)(number / 10);
            firstByte <<= 4;
            firstByte = (byte)(firstByte + (number % 10));

            return firstByte;
        }
    }
}
