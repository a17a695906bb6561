namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class frmEditMzdovaSlozka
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditMzdovaSlozka));
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.MaxItemId = 45;
            // 
            // layoutControl
            // 
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // tcgTabGroup
            // 
            this.tcgTabGroup.Size = new System.Drawing.Size(790, 406);
            // 
            // lcgTabPage
            // 
            this.lcgTabPage.Size = new System.Drawing.Size(766, 360);
            // 
            // frmEditMzdovaSlozka
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmEditMzdovaSlozka";
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
