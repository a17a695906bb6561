namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class frmDialogPravoPristupObjektResult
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPravoPristupObjektResult));
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pristupPravoControl = new PristupPravoControl();
            this.lciPristup = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPristup)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.pristupPravoControl);
            this.layoutControl.Controls.Add(this.sbtStorno);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciStorno,
            this.emptySpaceItem,
            this.lciPristup});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(592, 566);
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            // 
            // sbtStorno
            // 
            resources.ApplyResources(this.sbtStorno, "sbtStorno");
            this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.StyleController = this.layoutControl;
            // 
            // lciStorno
            // 
            this.lciStorno.Control = this.sbtStorno;
            resources.ApplyResources(this.lciStorno, "lciStorno");
            this.lciStorno.Location = new System.Drawing.Point(295, 531);
            this.lciStorno.Name = "lciStorno";
            this.lciStorno.Size = new System.Drawing.Size(295, 33);
            this.lciStorno.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
            this.lciStorno.TextToControlDistance = 0;
            this.lciStorno.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            resources.ApplyResources(this.emptySpaceItem, "emptySpaceItem");
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 531);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(295, 33);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pristupPravoControl
            // 
            this.pristupPravoControl.DataSource = null;
            this.pristupPravoControl.EditAble = true;
            this.pristupPravoControl.EditAllColumns = true;
            this.pristupPravoControl.EditAttendance = true;
            this.pristupPravoControl.EditProduction = true;
            resources.ApplyResources(this.pristupPravoControl, "pristupPravoControl");
            this.pristupPravoControl.Name = "pristupPravoControl";
            // 
            // lciPristup
            // 
            this.lciPristup.Control = this.pristupPravoControl;
            resources.ApplyResources(this.lciPristup, "lciPristup");
            this.lciPristup.Location = new System.Drawing.Point(0, 0);
            this.lciPristup.Name = "lciPristup";
            this.lciPristup.Size = new System.Drawing.Size(590, 531);
            this.lciPristup.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciPristup.TextSize = new System.Drawing.Size(0, 0);
            this.lciPristup.TextToControlDistance = 0;
            this.lciPristup.TextVisible = false;
            // 
            // frmDialogPravoPristupObjektResult
            // 
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmDialogPravoPristupObjektResult";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPristup)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraLayout.LayoutControlItem lciStorno;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private PristupPravoControl pristupPravoControl;
        private DevExpress.XtraLayout.LayoutControlItem lciPristup;
    }
}
