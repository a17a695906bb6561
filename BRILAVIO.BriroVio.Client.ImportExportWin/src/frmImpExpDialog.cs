/*
 * Base form for small import/export dialogs: a two-column table of labelled fields that grows with
 * each AddPole call, and an OK/Storno strip at the bottom. Subclasses add their fields in the
 * constructor and override Uloz. OK calls Uloz and then closes with OK, while Storno closes with
 * Cancel without calling it. GetZnak and ZnakText convert between a one-character text field and a
 * char, using '\0' for an empty field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Základ malých dialogů importu a exportu: popisky s poli pod sebou a tlačítka OK a Storno.
    /// OK volá Uloz; potomek v ní přenese hodnoty polí do svého objektu.
    /// </summary>
    public class frmImpExpDialog : XtraForm
    {
        private TableLayoutPanel tlpPole;
        /// <summary>
        /// Protected so subclasses can enable or disable OK.
        /// </summary>
        protected SimpleButton sbtOK;

        public frmImpExpDialog()
        {
            tlpPole = new TableLayoutPanel();
            tlpPole.Dock = DockStyle.Fill;
            tlpPole.ColumnCount = 2;
            tlpPole.AutoScroll = true;
            // Labels get a fixed 150 px column, and fields take the rest of the width.
            tlpPole.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tlpPole.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            sbtOK = new SimpleButton();
            sbtOK.Name = "sbtOK";
            sbtOK.Text = "OK";
            sbtOK.Click += new EventHandler(sbtOK_Click);
            SimpleButton sbtStorno = new SimpleButton();
            sbtStorno.Name = "sbtStorno";
            sbtStorno.Text = "Storno";
            sbtStorno.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel flpTlacitka = new FlowLayoutPanel();
            flpTlacitka.Dock = DockStyle.Bottom;
            flpTlacitka.Height = 34;
            flpTlacitka.FlowDirection = FlowDirection.RightToLeft;
            flpTlacitka.Controls.Add(sbtStorno);
            // With right-to-left flow the first added button sits rightmost, so Storno ends up to
            // the right of OK.
            flpTlacitka.Controls.Add(sbtOK);

            Controls.Add(tlpPole);
            // The bottom strip is added after the table, so docking gives the strip its height and
            // lets the table fill the rest.
            Controls.Add(flpTlacitka);
            AcceptButton = sbtOK;
            CancelButton = sbtStorno;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 120);
        }

        /// <summary>
        /// Přidá řádek s popiskem a polem; dialog se prodlouží o jeho výšku.
        /// </summary>
        protected void AddPole(string popisek, Control pole)
        {
            Label lbl = new Label();
            lbl.Text = popisek;
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            pole.Dock = DockStyle.Fill;
            tlpPole.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
            // The new row's index is the RowCount before the increment. Example: the fourth field
            // goes to row 3 and the client height becomes 50 + 26 × 4 = 154 px, with the width
            // unchanged.
            tlpPole.Controls.Add(lbl, 0, tlpPole.RowCount);
            tlpPole.Controls.Add(pole, 1, tlpPole.RowCount);
            tlpPole.RowCount++;
            ClientSize = new Size(ClientSize.Width, 50 + 26 * tlpPole.RowCount);
        }

        protected virtual void Uloz() { }

        private void sbtOK_Click(object sender, EventArgs e)
        {
            // If Uloz throws, DialogResult is not set and the dialog stays open.
            Uloz();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Znak z textového pole; prázdné pole je znak 0.
        /// </summary>
        protected static char GetZnak(TextEdit edit)
        {
            string text = edit.Text;
            return string.IsNullOrEmpty(text) ? '\0' : text[0];
        }

        protected static string ZnakText(char znak)
        {
            return znak == '\0' ? string.Empty : znak.ToString();
        }
    }
}
