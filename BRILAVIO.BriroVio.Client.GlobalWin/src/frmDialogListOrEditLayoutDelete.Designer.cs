namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmDialogListOrEditLayoutDelete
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogListOrEditLayoutDelete));
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.cbeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cbeName);
            this.layoutControl.Controls.Add(this.sbtOK);
            this.layoutControl.Controls.Add(this.sbtStorno);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.lciOk,
            this.lciStorno});
            this.layoutControlGroup.Size = new System.Drawing.Size(292, 66);
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.StyleController = this.layoutControl;
            // 
            // cbeName
            // 
            resources.ApplyResources(this.cbeName, "cbeName");
            this.cbeName.Name = "cbeName";
            this.cbeName.Properties.AllowFocused = false;
            this.cbeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeName.Properties.Buttons"))))});
            this.cbeName.Properties.DropDownRows = 5;
            this.cbeName.Properties.MaxLength = 1000;
            this.cbeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeName.StyleController = this.layoutControl;
            this.cbeName.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.cbeNazev_DrawItem);
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.StyleController = this.layoutControl;
            this.sbtOK.Click += new System.EventHandler(this.sbtOK_Click);
            // 
            // lciName
            // 
            this.lciName.Control = this.cbeName;
            resources.ApplyResources(this.lciName, "lciName");
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(290, 31);
            this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciName.TextSize = new System.Drawing.Size(34, 20);
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbtOK;
            resources.ApplyResources(this.lciOk, "lciOk");
            this.lciOk.Location = new System.Drawing.Point(0, 31);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(144, 33);
            this.lciOk.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // lciStorno
            // 
            this.lciStorno.Control = this.sbtStorno;
            resources.ApplyResources(this.lciStorno, "lciStorno");
            this.lciStorno.Location = new System.Drawing.Point(144, 31);
            this.lciStorno.Name = "lciStorno";
            this.lciStorno.Size = new System.Drawing.Size(146, 33);
            this.lciStorno.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorno.TextToControlDistance = 0;
            this.lciStorno.TextVisible = false;
            // 
            // frmDialogListOrEditLayoutDelete
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.sbtStorno;
            this.Name = "frmDialogListOrEditLayoutDelete";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.SimpleButton sbtOK;
        private DevExpress.XtraEditors.ComboBoxEdit cbeName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciStorno;


    }
}
