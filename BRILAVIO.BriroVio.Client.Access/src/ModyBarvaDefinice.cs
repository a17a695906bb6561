/*
 * Maps a mode code and a small byte index to a display colour, using a separate palette for each
 * mode. GetColorDef picks the palette by the KodAgenda value, then indexes into it. It falls back
 * to Color.White when the index runs past that palette or the mode has no palette.
 */
using System.Windows.Forms;
using System.Drawing;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    public static class ModyBarvaDefinice
    {
        static Color[] ColorArrayModAktualizace = 
        {
            Color.White, Color.FromArgb(255, 192, 128)
        };

        static Color[] ColorArrayModDochazka = 
        {
            Color.White, Color.FromArgb(128, 192, 255), Color.FromArgb(192, 255, 128)
        };

        /// <summary>
        /// Seven entries, so Otevirani accepts indexes 0 to 6; index 6 gives the only Black entry
        /// in any palette.
        /// </summary>
        static Color[] ColorArrayModOtevirani = 
        {
            Color.FromArgb(192, 255, 128), Color.FromArgb(255, 192, 128), Color.White, Color.FromArgb(128, 192, 255), Color.FromArgb(255, 192, 255), Color.FromArgb(192, 192, 192), Color.Black
        };

        static Color[] ColorArrayModPristup = 
        {
            Color.White, Color.FromArgb(255, 192, 128)
        };

        /// <summary>
        /// value is a byte and cannot be negative, so only the upper bound is checked. For example,
        /// Dochazka with 2 returns (192, 255, 128), while Dochazka with 3 falls back to White.
        /// </summary>
        public static Color GetColorDef(KodAgenda kodAgendaMod, byte value)
        {
            switch (kodAgendaMod)
            {
                case KodAgenda.Aktualizace :
                    if (value >= ColorArrayModAktualizace.Length)
                        return Color.White;
                    else
                        return ColorArrayModAktualizace[value];
                case KodAgenda.Dochazka :      
                        if (value >= ColorArrayModDochazka.Length)
                            return Color.White;
                        else
                            return ColorArrayModDochazka[value];
                case KodAgenda.Otevirani :
                        if (value >= ColorArrayModOtevirani.Length)
                            return Color.White;
                        else
                            return ColorArrayModOtevirani[value];
                case KodAgenda.Pristup :
                        if (value >= ColorArrayModPristup.Length)
                            return Color.White;
                        else
                            return ColorArrayModPristup[value];
                default :
                   return Color.White;
            }
        }
    }
}
