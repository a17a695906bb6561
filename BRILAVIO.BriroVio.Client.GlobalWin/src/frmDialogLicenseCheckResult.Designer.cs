namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmDialogLicenseCheckResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogLicenseCheckResult));
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            // 
            // sbtCancel
            // 
            resources.ApplyResources(this.sbtCancel, "sbtCancel");
            this.sbtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtCancel.Name = "sbtCancel";
            // 
            // lblMessage
            // 
            this.lblMessage.AllowHtmlString = true;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // frmDialogLicenseCheckResult
            // 
            this.AcceptButton = this.sbtOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbtCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.sbtCancel);
            this.Controls.Add(this.sbtOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogLicenseCheckResult";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraEditors.SimpleButton sbtCancel;
        private DevExpress.XtraEditors.LabelControl lblMessage;
    }
}
