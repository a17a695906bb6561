namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmDialogLicenceNumber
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogLicenceNumber));
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lneLicNumber = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.LicenceNumberEdit();
            this.SuspendLayout();
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            // 
            // lneLicNumber
            // 
            resources.ApplyResources(this.lneLicNumber, "lneLicNumber");
            this.lneLicNumber.Name = "lneLicNumber";
            // 
            // frmDialogLicenceNumber
            // 
            this.AcceptButton = this.sbtOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.sbtStorno;
            this.Controls.Add(this.lneLicNumber);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.sbtStorno);
            this.Controls.Add(this.sbtOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogLicenceNumber";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDialogLicenceNumber_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Controls.LicenceNumberEdit lneLicNumber;
    }
}
