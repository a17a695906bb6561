namespace BRILAVIO.BriroVio.Client.AccessWin
{
  partial class MonitorSpravceControl
  {
    /// <summary>
    /// Kontejner komponent.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Uvolní použité zdroje.
    /// </summary>
    /// <param name="disposing">true, pokud se mají uvolnit spravované zdroje.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSpravceControl));
      this.treeList1 = new BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList();
      this.columnNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.columnCasPosledniKomunikace = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.columnStavPosledniKomunikace = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.columnCasPosledniAktualizace = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.columnStavPosledniAktualizace = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.columnPrubeh = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.editLayoutControl1 = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl1)).BeginInit();
      this.editLayoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // treeList1
      // 
      this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnNazev,
            this.columnCasPosledniKomunikace,
            this.columnStavPosledniKomunikace,
            this.columnCasPosledniAktualizace,
            this.columnStavPosledniAktualizace,
            this.columnPrubeh});
      resources.ApplyResources(this.treeList1, "treeList1");
      this.treeList1.Name = "treeList1";
      this.treeList1.OptionsBehavior.Editable = false;
      this.treeList1.OptionsSelection.MultiSelect = true;
      this.treeList1.OptionsView.ShowButtons = false;
      this.treeList1.OptionsView.ShowIndicator = false;
      // 
      // columnNazev
      // 
      resources.ApplyResources(this.columnNazev, "columnNazev");
      this.columnNazev.FieldName = "Název";
      this.columnNazev.Name = "columnNazev";
      // 
      // columnCasPosledniKomunikace
      // 
      resources.ApplyResources(this.columnCasPosledniKomunikace, "columnCasPosledniKomunikace");
      this.columnCasPosledniKomunikace.FieldName = "Čas posl. komunikace";
      this.columnCasPosledniKomunikace.Name = "columnCasPosledniKomunikace";
      // 
      // columnStavPosledniKomunikace
      // 
      resources.ApplyResources(this.columnStavPosledniKomunikace, "columnStavPosledniKomunikace");
      this.columnStavPosledniKomunikace.FieldName = "Stav posl. komunikace";
      this.columnStavPosledniKomunikace.Name = "columnStavPosledniKomunikace";
      // 
      // columnCasPosledniAktualizace
      // 
      resources.ApplyResources(this.columnCasPosledniAktualizace, "columnCasPosledniAktualizace");
      this.columnCasPosledniAktualizace.FieldName = "Čas posl. aktualizace";
      this.columnCasPosledniAktualizace.Name = "columnCasPosledniAktualizace";
      // 
      // columnStavPosledniAktualizace
      // 
      resources.ApplyResources(this.columnStavPosledniAktualizace, "columnStavPosledniAktualizace");
      this.columnStavPosledniAktualizace.FieldName = "Stav posl. aktualizace";
      this.columnStavPosledniAktualizace.Name = "columnStavPosledniAktualizace";
      // 
      // columnPrubeh
      // 
      resources.ApplyResources(this.columnPrubeh, "columnPrubeh");
      this.columnPrubeh.FieldName = "Průběh";
      this.columnPrubeh.Name = "columnPrubeh";
      // 
      // imageComboBoxEdit1
      // 
      resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
      this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
      this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
      this.imageComboBoxEdit1.Properties.SelectedValueChanged += new System.EventHandler(this.imageComboBoxEdit1_Properties_SelectedValueChanged);
      this.imageComboBoxEdit1.StyleController = this.editLayoutControl1;
      // 
      // editLayoutControl1
      // 
      this.editLayoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
      this.editLayoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
      this.editLayoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
      this.editLayoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
      this.editLayoutControl1.Controls.Add(this.imageComboBoxEdit1);
      this.editLayoutControl1.Controls.Add(this.treeList1);
      resources.ApplyResources(this.editLayoutControl1, "editLayoutControl1");
      this.editLayoutControl1.Name = "editLayoutControl1";
      this.editLayoutControl1.Root = this.layoutControlGroup1;
      // 
      // layoutControlGroup1
      // 
      resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new System.Drawing.Size(822, 348);
      this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.imageComboBoxEdit1;
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(820, 31);
      this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(82, 20);
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.treeList1;
      resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 31);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(820, 315);
      this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // MonitorSpravceControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.editLayoutControl1);
      this.Name = "MonitorSpravceControl";
      this.Load += new System.EventHandler(this.MonitorSpravceControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl1)).EndInit();
      this.editLayoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList treeList1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnNazev;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnCasPosledniKomunikace;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnStavPosledniKomunikace;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnCasPosledniAktualizace;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnStavPosledniAktualizace;
    private DevExpress.XtraTreeList.Columns.TreeListColumn columnPrubeh;
    private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl editLayoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
  }
}
