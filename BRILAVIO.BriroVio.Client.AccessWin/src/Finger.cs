using System;
using System.Drawing;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Prst na obrázku ruky v ControlHands: svislý pruh pětiny ruky (na levé ruce palec vpravo, na
    /// pravé vlevo) a průhledný obrázek přes ruku, který pruh zvýrazní, když je prst vybraný nebo
    /// pod myší.
    /// </summary>
    public class Finger
    {
        private bool selected;
        private bool focused;

        public Finger(FingerType fingerType, PictureEdit control)
        {
            FingerType = fingerType;
            Control = control;
            Control.BackColor = Color.Transparent;
        }

        public FingerType FingerType { get; private set; }
        public PictureEdit Control { get; private set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Redraw(); }
        }

        public bool Focused
        {
            get { return focused; }
            set { focused = value; Redraw(); }
        }

        /// <summary>
        /// Pruh prstu v souřadnicích ruky.
        /// </summary>
        private Rectangle Bounds
        {
            get
            {
                int index = (int)FingerType % 5;
                bool levaRuka = (int)FingerType < 5;
                int sirka = Control.Width / 5;
                int poradi = levaRuka ? 4 - index : index;
                return new Rectangle(poradi * sirka, 0, sirka, Control.Height);
            }
        }

        public bool ContainsPixel(Point pixel)
        {
            return Bounds.Contains(pixel);
        }

        private void Redraw()
        {
            if (!selected && !focused)
            {
                Control.Image = null;
                return;
            }
            Bitmap bmp = new Bitmap(Math.Max(1, Control.Width), Math.Max(1, Control.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(selected ? Color.FromArgb(110, Color.Red) : Color.FromArgb(70, Color.Blue)))
            {
                g.FillRectangle(brush, Bounds);
            }
            Control.Image = bmp;
        }
    }
}
