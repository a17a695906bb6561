/*
 * Shows a fixed-size, centred message dialog whose only control besides the label is a Cancel
 * button. Pressing that button, or Esc because it is the form's CancelButton, raises
 * OnDialogCanceled and then closes the form. Closing the window any other way does not raise the
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Okno se zprávou (čekání na čtečku), které uživatel může zrušit tlačítkem Storno.
    /// </summary>
    public class frmDialogEcho : XtraForm
    {
        /// <summary>
        /// Raised only from the button's Click handler and before Close, so subscribers still see
        /// the open form.
        /// </summary>
        public event DialogCanceledEventHandler OnDialogCanceled;

        public frmDialogEcho(string echo, Font font)
        {
            Text = ResourceManager.ObjectRM.GetString("ApplicationName");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            LabelControl lblEcho = new LabelControl();
            lblEcho.AutoSize = false;
            // AutoSize is off and the bounds are a fixed 400×95, so the caller's font and text
            // have to fit that area.
            lblEcho.Font = font;
            lblEcho.Text = echo;
            lblEcho.TextAlign = ContentAlignment.MiddleCenter;
            lblEcho.SetBounds(10, 10, 400, 95);

            SimpleButton sbtStorno = new SimpleButton();
            sbtStorno.Text = ResourceManager.ObjectRM.GetString("Global_Dialog_Cancel");
            sbtStorno.SetBounds(165, 112, 90, 28);
            sbtStorno.Click += delegate
            {
                if (OnDialogCanceled != null)
                    OnDialogCanceled(this, EventArgs.Empty);
                Close();
            };
            CancelButton = sbtStorno;

            Controls.Add(lblEcho);
            Controls.Add(sbtStorno);
        }
    }
}
