namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmUserPasswordChange
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserPasswordChange));
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.txePasswordCheck = new DevExpress.XtraEditors.TextEdit();
            this.txePasswordNew = new DevExpress.XtraEditors.TextEdit();
            this.txePasswordCurrent = new DevExpress.XtraEditors.TextEdit();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciPasswordCurrent = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPasswordNew = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPasswordCheck = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.txePasswordCheck);
            this.layoutControl.Controls.Add(this.txePasswordNew);
            this.layoutControl.Controls.Add(this.txePasswordCurrent);
            this.layoutControl.Controls.Add(this.sbtStorno);
            this.layoutControl.Controls.Add(this.sbtOK);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOk,
            this.lciStorno,
            this.emptySpaceItem1,
            this.lciPasswordCurrent,
            this.lciPasswordNew,
            this.lciPasswordCheck,
            this.emptySpaceItem2});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(292, 131);
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.StyleController = this.layoutControl;
            // 
            // txePasswordCheck
            // 
            resources.ApplyResources(this.txePasswordCheck, "txePasswordCheck");
            this.txePasswordCheck.Name = "txePasswordCheck";
            this.txePasswordCheck.Properties.MaxLength = 255;
            this.txePasswordCheck.Properties.PasswordChar = '*';
            this.txePasswordCheck.StyleController = this.layoutControl;
            // 
            // txePasswordNew
            // 
            resources.ApplyResources(this.txePasswordNew, "txePasswordNew");
            this.txePasswordNew.Name = "txePasswordNew";
            this.txePasswordNew.Properties.MaxLength = 255;
            this.txePasswordNew.Properties.PasswordChar = '*';
            this.txePasswordNew.StyleController = this.layoutControl;
            // 
            // txePasswordCurrent
            // 
            resources.ApplyResources(this.txePasswordCurrent, "txePasswordCurrent");
            this.txePasswordCurrent.Name = "txePasswordCurrent";
            this.txePasswordCurrent.Properties.MaxLength = 255;
            this.txePasswordCurrent.Properties.PasswordChar = '*';
            this.txePasswordCurrent.StyleController = this.layoutControl;
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.StyleController = this.layoutControl;
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbtOK;
            resources.ApplyResources(this.lciOk, "lciOk");
            this.lciOk.Location = new System.Drawing.Point(102, 85);
            this.lciOk.MaxSize = new System.Drawing.Size(85, 26);
            this.lciOk.MinSize = new System.Drawing.Size(85, 26);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(85, 26);
            this.lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // lciStorno
            // 
            this.lciStorno.Control = this.sbtStorno;
            resources.ApplyResources(this.lciStorno, "lciStorno");
            this.lciStorno.Location = new System.Drawing.Point(187, 85);
            this.lciStorno.MaxSize = new System.Drawing.Size(85, 26);
            this.lciStorno.MinSize = new System.Drawing.Size(85, 26);
            this.lciStorno.Name = "lciStorno";
            this.lciStorno.Size = new System.Drawing.Size(85, 26);
            this.lciStorno.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorno.TextToControlDistance = 0;
            this.lciStorno.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 85);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(102, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciPasswordCurrent
            // 
            this.lciPasswordCurrent.Control = this.txePasswordCurrent;
            resources.ApplyResources(this.lciPasswordCurrent, "lciPasswordCurrent");
            this.lciPasswordCurrent.Location = new System.Drawing.Point(0, 0);
            this.lciPasswordCurrent.Name = "lciPasswordCurrent";
            this.lciPasswordCurrent.Size = new System.Drawing.Size(272, 24);
            this.lciPasswordCurrent.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciPasswordNew
            // 
            this.lciPasswordNew.Control = this.txePasswordNew;
            resources.ApplyResources(this.lciPasswordNew, "lciPasswordNew");
            this.lciPasswordNew.Location = new System.Drawing.Point(0, 24);
            this.lciPasswordNew.Name = "lciPasswordNew";
            this.lciPasswordNew.Size = new System.Drawing.Size(272, 24);
            this.lciPasswordNew.TextSize = new System.Drawing.Size(78, 13);
            // 
            // lciPasswordCheck
            // 
            this.lciPasswordCheck.Control = this.txePasswordCheck;
            resources.ApplyResources(this.lciPasswordCheck, "lciPasswordCheck");
            this.lciPasswordCheck.Location = new System.Drawing.Point(0, 48);
            this.lciPasswordCheck.Name = "lciPasswordCheck";
            this.lciPasswordCheck.Size = new System.Drawing.Size(272, 24);
            this.lciPasswordCheck.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(272, 13);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmUserPasswordChange
            // 
            this.AcceptButton = this.sbtOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.sbtStorno;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUserPasswordChange";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserPasswordChange_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePasswordCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPasswordCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciStorno;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit txePasswordCurrent;
        private DevExpress.XtraLayout.LayoutControlItem lciPasswordCurrent;
        private DevExpress.XtraEditors.TextEdit txePasswordCheck;
        private DevExpress.XtraEditors.TextEdit txePasswordNew;
        private DevExpress.XtraLayout.LayoutControlItem lciPasswordNew;
        private DevExpress.XtraLayout.LayoutControlItem lciPasswordCheck;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
