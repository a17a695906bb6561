/*
 * Holds one window's saved placement, keyed by FormOptionIdentifier. The constructor packs left
 * and top into Location and width and height into Size. After construction only WindowStateBase
 * can still be changed.
 */
using System;
using System.Drawing;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Uložená poloha, velikost a stav (FormWindowState jako číslo) okna s identifikátorem FormOptionIdentifier.
    /// </summary>
    [Serializable]
    public class FormOption
    {
        public FormOption(string formOptionIdentifier, int windowStateBase, int left, int top, int width, int height)
        {
            FormOptionIdentifier = formOptionIdentifier;
            WindowStateBase = windowStateBase;
            Location = new Point(left, top);
            Size = new Size(width, height);
        }

        public string FormOptionIdentifier { get; private set; }
        public int WindowStateBase { get; set; }
        public Point Location { get; private set; }
        public Size Size { get; private set; }
    }
}
