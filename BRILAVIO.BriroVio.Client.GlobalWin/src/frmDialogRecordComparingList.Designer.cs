namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	partial class frmDialogRecordComparingList
	{
		private System.ComponentModel.IContainer components = null;

    
    

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogRecordComparingList));
            this.vcgGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vcgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.vcgGrid);
            this.layoutControl.Controls.Add(this.sbtOK);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOk,
            this.emptySpaceItem1,
            this.lciGrid});
            this.layoutControlGroup.Size = new System.Drawing.Size(592, 566);
            // 
            // vcgGrid
            // 
            resources.ApplyResources(this.vcgGrid, "vcgGrid");
            this.vcgGrid.Name = "vcgGrid";
            this.vcgGrid.OptionsBehavior.Editable = false;
            this.vcgGrid.OptionsView.AutoScaleBands = true;
            this.vcgGrid.OptionsView.ShowHorzLines = false;
            this.vcgGrid.OptionsView.ShowVertLines = false;
            this.vcgGrid.CustomUnboundData += new DevExpress.XtraVerticalGrid.Events.CustomDataEventHandler(this.vcgGrid_CustomUnboundData);
            this.vcgGrid.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vcgGrid_CustomDrawRowValueCell);
            this.vcgGrid.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.vcgGrid_CustomDrawRowHeaderCell);
            // 
            // sbtOK
            // 
            resources.ApplyResources(this.sbtOK, "sbtOK");
            this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbtOK.Name = "sbtOK";
            this.sbtOK.StyleController = this.layoutControl;
            this.sbtOK.Click += new System.EventHandler(this.sbtOK_Click);
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbtOK;
            resources.ApplyResources(this.lciOk, "lciOk");
            this.lciOk.Location = new System.Drawing.Point(295, 531);
            this.lciOk.Name = "lciOk";
            this.lciOk.Size = new System.Drawing.Size(295, 33);
            this.lciOk.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 531);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(295, 33);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.vcgGrid;
            resources.ApplyResources(this.lciGrid, "lciGrid");
            this.lciGrid.Location = new System.Drawing.Point(0, 0);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(590, 531);
            this.lciGrid.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextToControlDistance = 0;
            this.lciGrid.TextVisible = false;
            // 
            // frmDialogRecordComparingList
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "frmDialogRecordComparingList";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vcgGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton sbtOK;
		private DevExpress.XtraLayout.LayoutControlItem lciOk;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraVerticalGrid.VGridControl vcgGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
	}
}
