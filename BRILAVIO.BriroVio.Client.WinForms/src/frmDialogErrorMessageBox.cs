/*
 * Builds a fixed error dialog in code: the message in a label, an unchecked e-mail checkbox and an
 * OK button that closes with OK. Nothing is sent here; the caller reads SendMail after ShowDialog
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.WinForms
{
    /// <summary>
    /// Chybové hlášení aplikace; SendMail říká, zda uživatel chce chybu odeslat e-mailem.
    /// </summary>
    public class frmDialogErrorMessageBox : XtraForm
    {
        private readonly CheckEdit chkSendMail;

        public frmDialogErrorMessageBox(string message)
        {
            Text = ResourceManager.ObjectRM.GetString("ApplicationName");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Centred on the screen, so no owner window is needed.
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 200);

            LabelControl lblMessage = new LabelControl();
            lblMessage.Text = message;
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(396, 120);
            // With AutoSize off the label stays 396 × 120 px, so the checkbox and button below
            // keep their places whatever the message length.
            lblMessage.AutoSize = false;

            chkSendMail = new CheckEdit();
            chkSendMail.Text = "Odeslat hlášení o chybě e-mailem";
            chkSendMail.Location = new Point(12, 140);
            chkSendMail.Size = new Size(300, 20);

            SimpleButton spbOK = new SimpleButton();
            spbOK.Text = "OK";
            spbOK.DialogResult = DialogResult.OK;
            spbOK.Location = new Point(333, 166);
            spbOK.Size = new Size(75, 23);

            Controls.Add(lblMessage);
            Controls.Add(chkSendMail);
            Controls.Add(spbOK);
            // Enter presses OK; no CancelButton is set.
            AcceptButton = spbOK;
        }

        public bool SendMail
        {
            get { return chkSendMail.Checked; }
        }
    }
}
