/*
 * Builds a dialog form that shows either a read-only message with Yes/No buttons or a labelled
 * text box with OK/Cancel buttons. DialogBoxParams carries the settings, and which of its
 * constructors is used decides the mode. The form keeps the settings it was constructed with and
 * applies them only when its Load event runs InitForm. Callers read the typed text back through
 * InputText. Item holds a single string fixed at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class Item
    {
        private string column;
        public string Column
        {
            get { return column; }
        }

        public Item(string column)
        {
            this.column = column;
        }
    }

    /// <summary>
    /// Settings for frmDialogBox that cannot change after construction, because every field is set
    /// in a constructor and only getters are exposed.
    /// </summary>
    public class DialogBoxParams
    {
        private bool _Input;
        private string _FormText;
        int iconImageIndex;
        private string _MessageText;
        private string _InputLabel;
        private string _InputText;
        private int _InputTextMaxLength;
        private DialogResult _DefaultResult;

        public bool Input
        {
            get { return _Input; }
        }

        public string FormText
        {
            get { return _FormText; }
        }

        public int IconImageIndex
        {
            get { return this.iconImageIndex; }
        }

        public string MessageText
        {
            get { return _MessageText; }
        }

        public string InputLabel
        {
            get { return _InputLabel; }
        }

        public string InputText
        {
            get { return _InputText; }
        }

        public int InputTextMaxLength
        {
            get { return _InputTextMaxLength; }
        }

        public DialogResult DefaultResult
        {
            get { return _DefaultResult; }
        }

        /// <summary>
        /// Message mode sets Input to false. The input fields get an empty string and a max length
        /// of 0, so InitForm shows pnlMessage.
        /// </summary>
        public DialogBoxParams(DialogResult defaultResult, string FormText, int iconImageIndex, string MessageText)
        {
            this._Input = false;
            this._DefaultResult = defaultResult;
            this._FormText = FormText;
            this.iconImageIndex = iconImageIndex;
            this._MessageText = MessageText;
            this._InputLabel = "";
            this._InputText = "";
            this._InputTextMaxLength = 0;
        }

        /// <summary>
        /// Input mode sets Input to true and MessageText to an empty string. InitForm does not read
        /// DefaultResult in this mode, although it is still stored.
        /// </summary>
        public DialogBoxParams(DialogResult defaultResult, string FormText, int iconImageIndex, string InputLabel, string InputText, int InputTextMaxLength)
        {
            this._Input = true;
            this._DefaultResult = defaultResult;
            this._FormText = FormText;
            this.iconImageIndex = iconImageIndex;
            this._MessageText = "";
            this._InputLabel = InputLabel;
            this._InputText = InputText;
            this._InputTextMaxLength = InputTextMaxLength;
        }
    }

    public class frmDialogBox : GlobalWin.frmBase
    {
        /// <summary>
        /// Kept from the constructor and read only in InitForm, so nothing is applied to the
        /// controls before Load.
        /// </summary>
        private DialogBoxParams dialogParams;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbtMessageNo;
        private DevExpress.XtraEditors.SimpleButton sbtMessageYes;
        private DevExpress.XtraEditors.TextEdit txeInputText;
        private DevExpress.XtraEditors.LabelControl lbcInputLabel;
        private DevExpress.XtraEditors.SimpleButton stbInputStorno;
        private DevExpress.XtraEditors.SimpleButton stbInputOk;
        private DevExpress.XtraEditors.PanelControl pnlMessage;
        private DevExpress.XtraEditors.PanelControl pnlInput;
        private DevExpress.XtraEditors.TextEdit txeMessageText;

        protected override Type Type
        {
            get { return typeof(frmDialogBox); }
        }

        /// <summary>
        /// Returns the text box contents, whichever button closed the form. In message mode it
        /// returns whatever the hidden input box holds.
        /// </summary>
        public string InputText
        {
            get { return this.txeInputText.Text; }
        }

        public frmDialogBox(DialogBoxParams dialogParams)
        {
            InitializeComponent();
            this.dialogParams = dialogParams;
        }

        /// <summary>
        /// Shows exactly one of the two panels, because Input sets one Visible flag and its
        /// negation sets the other. For example, an IconImageIndex of -1 hides the window icon,
        /// while 0 or more shows it.
        /// </summary>
        private void InitForm()
        {
            this.Text = dialogParams.FormText;
            IconImageIndex = (dialogParams.IconImageIndex);
            this.pnlInput.Visible = dialogParams.Input;
            this.pnlMessage.Visible = !dialogParams.Input;
            if (dialogParams.Input)
            {
                this.lbcInputLabel.Text = dialogParams.InputLabel;
                this.txeInputText.Text = dialogParams.InputText;
                this.txeInputText.Properties.MaxLength = dialogParams.InputTextMaxLength;
                this.txeInputText.Focus();
            }
            else
            {
                this.txeMessageText.Text = dialogParams.MessageText;
                // For example, a DefaultResult of No focuses sbtMessageNo, because the designer
                // code gives that button DialogResult.No.
                SetDefaultButton(pnlMessage.Controls, dialogParams.DefaultResult);
            }
            this.ShowIcon = (dialogParams.IconImageIndex >= 0);
        }

        /// <summary>
        /// Checks only the direct children of the collection and stops at the first SimpleButton
        /// whose DialogResult matches. If no button matches, such as OK against the Yes/No buttons,
        /// focus is left unchanged.
        /// </summary>
        private void SetDefaultButton(Control.ControlCollection Controls, DialogResult DefaultResult)
        {
            foreach (Control ctrl in Controls)
            {
                if ((ctrl is SimpleButton) && (((SimpleButton)ctrl).DialogResult == DefaultResult))
                {
                    ctrl.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Hooked to Load in InitializeComponent, so the settings are applied when the form first
        /// loads.
        /// </summary>
        private void frmDialogBox_Load(object sender, System.EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// Provides support for component management and cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true. The base Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support - 
        /// do not use the code editor to modify the contents.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalWin.frmDialogBox));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbtMessageNo = new DevExpress.XtraEditors.SimpleButton();
            this.sbtMessageYes = new DevExpress.XtraEditors.SimpleButton();
            this.txeInputText = new DevExpress.XtraEditors.TextEdit();
            this.lbcInputLabel = new DevExpress.XtraEditors.LabelControl();
            this.stbInputStorno = new DevExpress.XtraEditors.SimpleButton();
            this.stbInputOk = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMessage = new DevExpress.XtraEditors.PanelControl();
            this.txeMessageText = new DevExpress.XtraEditors.TextEdit();
            this.pnlInput = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txeInputText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMessage)).BeginInit();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeMessageText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInput)).BeginInit();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // sbtMessageNo
            // 
            resources.ApplyResources(this.sbtMessageNo, "sbtMessageNo");
            this.sbtMessageNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.sbtMessageNo.Name = "sbtMessageNo";
            // 
            // sbtMessageYes
            // 
            resources.ApplyResources(this.sbtMessageYes, "sbtMessageYes");
            this.sbtMessageYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.sbtMessageYes.Name = "sbtMessageYes";
            // 
            // txeInputText
            // 
            resources.ApplyResources(this.txeInputText, "txeInputText");
            this.txeInputText.Name = "txeInputText";
            // 
            // lbcInputLabel
            // 
            resources.ApplyResources(this.lbcInputLabel, "lbcInputLabel");
            this.lbcInputLabel.Name = "lbcInputLabel";
            // 
            // stbInputStorno
            // 
            resources.ApplyResources(this.stbInputStorno, "stbInputStorno");
            this.stbInputStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stbInputStorno.Name = "stbInputStorno";
            // 
            // stbInputOk
            // 
            resources.ApplyResources(this.stbInputOk, "stbInputOk");
            this.stbInputOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.stbInputOk.Name = "stbInputOk";
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.sbtMessageNo);
            this.pnlMessage.Controls.Add(this.sbtMessageYes);
            this.pnlMessage.Controls.Add(this.txeMessageText);
            resources.ApplyResources(this.pnlMessage, "pnlMessage");
            this.pnlMessage.Name = "pnlMessage";
            // 
            // txeMessageText
            // 
            resources.ApplyResources(this.txeMessageText, "txeMessageText");
            this.txeMessageText.Name = "txeMessageText";
            this.txeMessageText.Properties.ReadOnly = true;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.stbInputStorno);
            this.pnlInput.Controls.Add(this.stbInputOk);
            this.pnlInput.Controls.Add(this.lbcInputLabel);
            this.pnlInput.Controls.Add(this.txeInputText);
            resources.ApplyResources(this.pnlInput, "pnlInput");
            this.pnlInput.Name = "pnlInput";
            // 
            // frmDialogBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogBox";
            this.Load += new System.EventHandler(this.frmDialogBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txeInputText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMessage)).EndInit();
            this.pnlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeMessageText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInput)).EndInit();
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
