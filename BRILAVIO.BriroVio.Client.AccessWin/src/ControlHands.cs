using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin.Properties;
using BRILAVIO.BriroVio.Client.Access.Events;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>Stellt eine Komponente zur Anzeige und Auswahl von Fingern dar.</summary>
    public partial class ControlHands : UserControl
    {
        private Finger[] fingers = null;

        private bool focusFingers = true;

        public event ControlHandsFingerClickEventHandler OnFingerClick = null;

        /// <summary>Ruft ab oder legt fest, ob Finger mit der Komponente fokussiert werden sollen.</summary>
        public bool FocusFingers
        {
            get { return focusFingers; }
            set { focusFingers = value; }
        }

        /// <summary>Ruft alle Finger ab.</summary>
        private Finger[] Fingers
        {
            get
            {
                if (fingers == null) CreateFingers();
                return fingers;
            }
        }

        /// <summary>Erstellt eine neue Instanz der Komponente <see cref="ControlHands"/>.</summary>
        public ControlHands()
        {
            InitializeComponent();
            this.Load += new EventHandler(ControlHands_Load);
        }

        private void ControlHands_Load(object sender, EventArgs e)
        {
            CreateFingers();
        }

        /// <summary>Erzeugt versteckte Finger aufgrund des Index der Enumeration <see cref="FingerType"/>. Die Finger bestehen je Hand aus 5 verdeckten Picture-Box-Steuerelementen.</summary>
        private void CreateFingers()
        {
            // Load and the Fingers getter both call this, so only the first call builds the
            // fingers.
            if (fingers != null) return;
            Bitmap bmpLX = Resources.LX;
            // The colour of the top-left pixel is treated as the background and made transparent.
            bmpLX.MakeTransparent(bmpLX.GetPixel(0, 0));
            pceLeftHand.Image = bmpLX;
            Bitmap bmpRX = Resources.RX;
            bmpRX.MakeTransparent(bmpRX.GetPixel(0, 0));
            pceRightHand.Image = bmpRX;
            // The array must be assigned before the lines below read this.Fingers. Otherwise the
            // getter would call CreateFingers again and recurse without end.
            fingers = new Finger[10];
            // Each finger control is nested inside the previous one, all the same size at 0,0.
            // They cover the hand completely, and the last one created (the little finger) lies on
            // top.
            this.fingers[0] = new Finger(FingerType.LevyPalec, this.CreateFingerControl(this.pceLeftHand, this.pceLeftHand));
            this.fingers[1] = new Finger(FingerType.LevyUkazovacek, this.CreateFingerControl(this.Fingers[0].Control, this.pceLeftHand));
            this.fingers[2] = new Finger(FingerType.LevyProstrednicek, this.CreateFingerControl(this.Fingers[1].Control, this.pceLeftHand));
            this.fingers[3] = new Finger(FingerType.LevyPrstenicek, this.CreateFingerControl(this.Fingers[2].Control, this.pceLeftHand));
            this.fingers[4] = new Finger(FingerType.LevyMalicek, this.CreateFingerControl(this.Fingers[3].Control, this.pceLeftHand));
            this.fingers[5] = new Finger(FingerType.PravyPalec, this.CreateFingerControl(this.pceRightHand, this.pceRightHand));
            this.fingers[6] = new Finger(FingerType.PravyUkazovacek, this.CreateFingerControl(this.Fingers[5].Control, this.pceRightHand));
            this.fingers[7] = new Finger(FingerType.PravyProstrednicek, this.CreateFingerControl(this.Fingers[6].Control, this.pceRightHand));
            this.fingers[8] = new Finger(FingerType.PravyPrstenicek, this.CreateFingerControl(this.Fingers[7].Control, this.pceRightHand));
            this.fingers[9] = new Finger(FingerType.PravyMalicek, this.CreateFingerControl(this.Fingers[8].Control, this.pceRightHand));
        }

        /// <summary>Erzeugt ein Picture-Box-Steuerelement mit Größe, Position, Parent und Hand (Property Tag), setzt Methoden-Handler für Click- und MouseMove-Events.</summary>
        /// <param name="Parent">Übergeordnetes Element des zu erstellenden Picture-Box-Steuerelements.</param>
        /// <param name="Hand">Linke bzw. rechte Hand.</param>
        /// <returns>Gibt das erstellte Picture-Box-Steuerelement zurück.</returns>
        private PictureEdit CreateFingerControl(PictureEdit Parent, PictureEdit Hand)
        {
            PictureEdit picTemp = new PictureEdit();
            picTemp.BackColor = Parent.BackColor;
            picTemp.Size = Parent.Size;
            picTemp.Properties.AllowFocused = Parent.Properties.AllowFocused;
            picTemp.BorderStyle = Parent.BorderStyle;
            // With the same size and origin as the hand, a point in any finger control equals the
            // same point in the hand picture. This is why FindFinger can use these coordinates
            // directly.
            picTemp.Location = new Point(0, 0);
            picTemp.Parent = Parent;
            // Tag records the hand, so the handlers know which five fingers to search. The hand
            // controls have no Tag and fall back to themselves.
            picTemp.Tag = Hand;
            picTemp.MouseMove += new MouseEventHandler(pce_MouseMove);
            picTemp.Click += new EventHandler(pce_Click);
            return picTemp;
        }

        public void SelectFinger(FingerType finger)
        {
            try
            {
                // A finger type not among the ten is ignored.
                FindFinger(finger).Selected = true;
            }
            catch (Exception) { }
        }

        /// <summary>Ruft einen Finger anhand der verwendeten Picture-Box ab.</summary>
        /// <param name="Hand">Picture-Box, die dem Finger zugeordnet ist.</param>
        /// <param name="Pixel">Pixel im Picture-Box-Steuerelement nach dem gesuchten Finger.</param>
        /// <returns>Gibt den Finger zurück, der dem Picture-Box-Steuerelement zugeordnet ist. Die Suche resultiert aus der Hand und der Position (Pixel) des Fingers im Picture-Box-Steuerelement.</returns>
        private Finger FindFinger(PictureEdit Hand, Point Pixel)
        {
            // Any control other than the left hand counts as the right hand. For the right hand, i
            // runs from 5 to 9.
            int i = (Hand == this.pceLeftHand ? 0 : 5);
            // Indices 0 to 4 are the left fingers and 5 to 9 the right, as laid out in
            // CreateFingers. The first finger containing the pixel is returned.
            for (int ic = i + 5; i < ic; i++) if (this.Fingers[i].ContainsPixel(Pixel)) return this.Fingers[i];
            return null;
        }

        /// <summary>Ruft einen Finger ab.</summary>
        /// <param name="finger">Die Identifizierung des Fingers dessen Abruf angestrebt wird.</param>
        /// <returns>Gibt den Finger zurück, der mit dem ID angefordert wird.</returns>
        private Finger FindFinger(FingerType finger)
        {
            for (int i = 0; i < this.Fingers.Length; i++) if (this.Fingers[i].FingerType == finger) return this.Fingers[i];
            return null;
        }

        /// <summary>Entfernt die Focusierung aller Finger.</summary>
        public void UnFocus()
        {
            foreach (Finger f in this.Fingers) f.Focused = false;
        }

        /// <summary>Entfernt die Selektierung aller Finger.</summary>
        public void UnSelect()
        {
            foreach (Finger f in this.Fingers) f.Selected = false;
        }

        /// <summary>Setzt die voreingestellten Größenangaben des Steuerelements «ControlHands»</summary>
        private void ControlHands_SizeChanged(object sender, EventArgs e)
        {
            // Any resize is undone. The fixed size fits two 153-pixel-wide hands side by side.
            this.Size = new Size(306, 158);
        }

        /// <summary>Focusiert bzw. unterfocusiert einen Finger des Picture-Box-Steuerelements.</summary>
        private void pce_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.FocusFingers) return;
            PictureEdit pce = (PictureEdit)sender;
            PictureEdit pceHand = (pce.Tag is PictureEdit ? (PictureEdit)pce.Tag : pce);
            // Every finger is cleared first, so at most the finger under the pointer stays
            // focused. If no finger is there, FindFinger returns null and the exception is caught.
            this.UnFocus();
            try
            {
                this.FindFinger(pceHand, e.Location).Focused = true;
            }
            catch (Exception) { }
        }

        /// <summary>Stellt fest, welcher Finger per Mausklick angeklickt wird. Löst das benutzerdefinierte Ereignis <see cref="OnFingerClick"/> aus.</summary>
        private void pce_Click(object sender, EventArgs e)
        {
            PictureEdit pce = (PictureEdit)sender;
            PictureEdit pceHand = (pce.Tag is PictureEdit ? (PictureEdit)pce.Tag : pce);
            // Click carries no coordinates, so the cursor position is converted to the sender's
            // client area.
            Finger finger = this.FindFinger(pceHand, pce.PointToClient(MousePosition));
            // A click outside every finger raises no event.
            if (finger == null) return;
            if (this.OnFingerClick != null) this.OnFingerClick(this, new ControlHandsFingerClickEventArgs(finger.FingerType));
        }
    }
}
