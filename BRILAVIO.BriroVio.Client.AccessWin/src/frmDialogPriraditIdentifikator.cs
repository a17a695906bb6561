/*
 * Modal question dialog with a centred message label and three buttons. Each button's DialogResult
 * (OK, Retry or Cancel) closes the form when it is shown with ShowDialog and tells the caller
 * which choice was made; Esc maps to Cancel. The text is supplied afterwards through SetMessage.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Dotaz na přiřazení přečteného identifikátoru vybranému záznamu: OK přiřadí, Retry přiřadí
    /// tento i další přečtené (posun na další řádek), Cancel nepřiřadí.
    /// </summary>
    public class frmDialogPriraditIdentifikator : XtraForm
    {
        private LabelControl lblMessage;

        public frmDialogPriraditIdentifikator()
        {
            Text = ResourceManager.ObjectRM.GetString("ApplicationName");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            // The label is kept in a field so that SetMessage can change its text at any time
            // after construction, including before the form is shown.
            lblMessage = new LabelControl();
            lblMessage.AutoSize = false;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.SetBounds(10, 10, 400, 95);
            Controls.Add(lblMessage);

            AddButton("Global_Dialog_OK", DialogResult.OK, 60);
            AddButton("Access_frmDialogPriraditIdentifikator_Dalsi", DialogResult.Retry, 165);
            CancelButton = AddButton("Global_Dialog_Cancel", DialogResult.Cancel, 270);
        }

        /// <summary>
        /// Creates a localized button that returns the given result to ShowDialog, 90 px wide on
        /// the shared row at y = 112. The three calls place the buttons at x = 60, 165 and 270
        /// inside the 420 px client area, leaving 15 px between them.
        /// </summary>
        private SimpleButton AddButton(string textKey, DialogResult result, int left)
        {
            SimpleButton button = new SimpleButton();
            button.Text = ResourceManager.ObjectRM.GetString(textKey);
            button.DialogResult = result;
            button.SetBounds(left, 112, 90, 28);
            Controls.Add(button);
            return button;
        }

        public void SetMessage(string message)
        {
            lblMessage.Text = message;
        }
    }
}
