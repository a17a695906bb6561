using System.Drawing;
using System.IO;

namespace BRILAVIO.BriroVio.Client.AccessWin.Properties
{
    /// <summary>
    /// Obrázky modulu: levá a pravá ruka pro výběr prstu (prázdné zástupné obrázky). Každé čtení
    /// vrací novou bitmapu, kterou volající smí měnit.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap LX { get { return GetBitmap("LX.png"); } }
        internal static Bitmap RX { get { return GetBitmap("RX.png"); } }

        private static Bitmap GetBitmap(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("BRILAVIO.BriroVio.Client.AccessWin.Properties." + name))
            {
                return new Bitmap(new Bitmap(stream));
            }
        }
    }
}
