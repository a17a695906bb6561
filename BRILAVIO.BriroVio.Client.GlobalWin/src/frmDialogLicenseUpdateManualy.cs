/*
 * Builds a fixed-size modal prompt entirely in code, with a message label and three buttons. Each
 * button's DialogResult is what ShowDialog returns, so the caller acts on Yes, No or Cancel
 * itself.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Licenci se nepodařilo aktualizovat online: Yes = načíst licenci ze souboru,
    /// No = uložit požadavek do souboru, Cancel = nic.
    /// </summary>
    public class frmDialogLicenseUpdateManualy : XtraForm
    {
        public frmDialogLicenseUpdateManualy()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            Text = rm.GetString("ApplicationName");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(460, 140);
            Label lblMessage = new Label { Left = 10, Top = 10, Width = 440, Height = 80, Text = rm.GetString("frmDialogLicenseUpdateManualy_Text") };
            // Assigning DialogResult to a button makes a click close the modal form with that
            // result, so the buttons need no click handlers.
            SimpleButton btnLoad = new SimpleButton { Left = 10, Top = 100, Width = 140, Text = rm.GetString("frmDialogLicenseUpdateManualy_Load"), DialogResult = DialogResult.Yes };
            SimpleButton btnSave = new SimpleButton { Left = 160, Top = 100, Width = 140, Text = rm.GetString("frmDialogLicenseUpdateManualy_SaveRequest"), DialogResult = DialogResult.No };
            SimpleButton btnCancel = new SimpleButton { Left = 310, Top = 100, Width = 140, Text = rm.GetString("Global_Dialog_Cancel"), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblMessage, btnLoad, btnSave, btnCancel });
            // Esc also returns Cancel. There is no AcceptButton, so Enter does not choose loading
            // or saving.
            CancelButton = btnCancel;
        }
    }
}
