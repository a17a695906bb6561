namespace BRILAVIO.BriroVio.Client.CoreWin
{
  partial class AgendaPravoControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgendaPravoControl));
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      this.colPsEditable = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcAgenda = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
      this.trlAgenda = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.tlcAgenda = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcSort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.gcPA = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
      this.gdcPA = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
      this.gdvPA = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
      this.colPaCaption = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPaValue = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPaSort = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcPS = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
      this.gdcPS = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
      this.gdvPS = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
      this.colPsCaption = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPsSort = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemImageComboBox1 = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.panel = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
      this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
      this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
      this.bar = new DevExpress.XtraBars.Bar();
      this.bbiInherit = new DevExpress.XtraBars.BarButtonItem();
      this.bbiReal = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.bbiPpmAdd = new DevExpress.XtraBars.BarButtonItem();
      this.bbiPpmRemove = new DevExpress.XtraBars.BarButtonItem();
      this.bbiPpmInherit = new DevExpress.XtraBars.BarButtonItem();
      this.ppmAgendy = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.gcAgenda)).BeginInit();
      this.gcAgenda.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trlAgenda)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcPA)).BeginInit();
      this.gcPA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdcPA)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvPA)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcPS)).BeginInit();
      this.gcPS.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gdcPS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvPS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmAgendy)).BeginInit();
      this.SuspendLayout();
      // 
      // colPsEditable
      // 
      this.colPsEditable.AppearanceHeader.Options.UseTextOptions = true;
      this.colPsEditable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colPsEditable, "colPsEditable");
      this.colPsEditable.FieldName = "EditableResult";
      this.colPsEditable.Name = "colPsEditable";
      this.colPsEditable.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colPsEditable.OptionsColumn.AllowIncrementalSearch = false;
      this.colPsEditable.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colPsEditable.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // gcAgenda
      // 
      this.gcAgenda.Controls.Add(this.trlAgenda);
      resources.ApplyResources(this.gcAgenda, "gcAgenda");
      this.gcAgenda.EditAble = false;
      this.gcAgenda.LookAndFeel.UseWindowsXPTheme = true;
      this.gcAgenda.Name = "gcAgenda";
      // 
      // trlAgenda
      // 
      this.trlAgenda.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcAgenda,
            this.tlcSort});
      resources.ApplyResources(this.trlAgenda, "trlAgenda");
      this.trlAgenda.EditAble = false;
      this.trlAgenda.KeyFieldName = "KeyField";
      this.trlAgenda.Name = "trlAgenda";
      this.trlAgenda.OptionsBehavior.Editable = false;
      this.trlAgenda.OptionsView.ShowColumns = false;
      this.trlAgenda.OptionsView.ShowHorzLines = false;
      this.trlAgenda.OptionsView.ShowIndicator = false;
      this.trlAgenda.OptionsView.ShowVertLines = false;
      this.trlAgenda.ParentFieldName = "ParentField";
      this.trlAgenda.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trlAgenda_MouseUp);
      this.trlAgenda.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.trlAgenda_CustomNodeCellEdit);
      this.trlAgenda.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trlAgenda_FocusedNodeChanged);
      // 
      // tlcAgenda
      // 
      resources.ApplyResources(this.tlcAgenda, "tlcAgenda");
      this.tlcAgenda.FieldName = "ResultState";
      this.tlcAgenda.Name = "tlcAgenda";
      this.tlcAgenda.OptionsColumn.AllowEdit = false;
      this.tlcAgenda.OptionsColumn.AllowFocus = false;
      this.tlcAgenda.OptionsColumn.AllowMove = false;
      this.tlcAgenda.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.tlcAgenda.OptionsColumn.AllowSize = false;
      this.tlcAgenda.OptionsColumn.AllowSort = false;
      this.tlcAgenda.OptionsColumn.FixedWidth = true;
      this.tlcAgenda.OptionsColumn.ReadOnly = true;
      this.tlcAgenda.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // tlcSort
      // 
      resources.ApplyResources(this.tlcSort, "tlcSort");
      this.tlcSort.FieldName = "Sort";
      this.tlcSort.Name = "tlcSort";
      // 
      // gcPA
      // 
      this.gcPA.Controls.Add(this.gdcPA);
      resources.ApplyResources(this.gcPA, "gcPA");
      this.gcPA.EditAble = false;
      this.gcPA.LookAndFeel.UseWindowsXPTheme = true;
      this.gcPA.Name = "gcPA";
      // 
      // gdcPA
      // 
      resources.ApplyResources(this.gdcPA, "gdcPA");
      this.gdcPA.MainView = this.gdvPA;
      this.gdcPA.Name = "gdcPA";
      this.gdcPA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPA});
      // 
      // gdvPA
      // 
      this.gdvPA.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaCaption,
            this.colPaValue,
            this.colPaSort});
      this.gdvPA.GridControl = this.gdcPA;
      resources.ApplyResources(this.gdvPA, "gdvPA");
      this.gdvPA.Name = "gdvPA";
      this.gdvPA.OptionsCustomization.AllowFilter = false;
      this.gdvPA.OptionsCustomization.AllowGroup = false;
      this.gdvPA.OptionsMenu.EnableColumnMenu = false;
      this.gdvPA.OptionsMenu.EnableFooterMenu = false;
      this.gdvPA.OptionsMenu.EnableGroupPanelMenu = false;
      this.gdvPA.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gdvPA.OptionsView.ShowGroupPanel = false;
      this.gdvPA.OptionsView.ShowHorzLines = false;
      this.gdvPA.OptionsView.ShowIndicator = false;
      this.gdvPA.OptionsView.ShowVertLines = false;
      this.gdvPA.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPaSort, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gdvPA.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdv_CustomDrawCell);
      this.gdvPA.ShownEditor += new System.EventHandler(this.gdv_ShownEditor);
      // 
      // colPaCaption
      // 
      resources.ApplyResources(this.colPaCaption, "colPaCaption");
      this.colPaCaption.FieldName = "KeyField";
      this.colPaCaption.Name = "colPaCaption";
      this.colPaCaption.OptionsColumn.AllowEdit = false;
      this.colPaCaption.OptionsColumn.AllowFocus = false;
      this.colPaCaption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colPaCaption.OptionsColumn.AllowIncrementalSearch = false;
      this.colPaCaption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.colPaCaption.OptionsColumn.ReadOnly = true;
      this.colPaCaption.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // colPaValue
      // 
      this.colPaValue.AppearanceHeader.Options.UseTextOptions = true;
      this.colPaValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colPaValue, "colPaValue");
      this.colPaValue.FieldName = "OptionResult";
      this.colPaValue.Name = "colPaValue";
      this.colPaValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colPaValue.OptionsColumn.AllowIncrementalSearch = false;
      this.colPaValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colPaValue.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // colPaSort
      // 
      resources.ApplyResources(this.colPaSort, "colPaSort");
      this.colPaSort.FieldName = "Sort";
      this.colPaSort.Name = "colPaSort";
      // 
      // gcPS
      // 
      this.gcPS.Controls.Add(this.gdcPS);
      resources.ApplyResources(this.gcPS, "gcPS");
      this.gcPS.EditAble = false;
      this.gcPS.LookAndFeel.UseWindowsXPTheme = true;
      this.gcPS.Name = "gcPS";
      // 
      // gdcPS
      // 
      resources.ApplyResources(this.gdcPS, "gdcPS");
      this.gdcPS.MainView = this.gdvPS;
      this.gdcPS.Name = "gdcPS";
      this.gdcPS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
      this.gdcPS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPS});
      // 
      // gdvPS
      // 
      this.gdvPS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPsCaption,
            this.colPsVisible,
            this.colPsEditable,
            this.colPsSort});
      this.gdvPS.GridControl = this.gdcPS;
      resources.ApplyResources(this.gdvPS, "gdvPS");
      this.gdvPS.Name = "gdvPS";
      this.gdvPS.OptionsCustomization.AllowFilter = false;
      this.gdvPS.OptionsCustomization.AllowGroup = false;
      this.gdvPS.OptionsMenu.EnableColumnMenu = false;
      this.gdvPS.OptionsMenu.EnableFooterMenu = false;
      this.gdvPS.OptionsMenu.EnableGroupPanelMenu = false;
      this.gdvPS.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gdvPS.OptionsView.ShowGroupPanel = false;
      this.gdvPS.OptionsView.ShowHorzLines = false;
      this.gdvPS.OptionsView.ShowIndicator = false;
      this.gdvPS.OptionsView.ShowVertLines = false;
      this.gdvPS.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPsSort, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gdvPS.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdv_CustomDrawCell);
      this.gdvPS.ShownEditor += new System.EventHandler(this.gdv_ShownEditor);
      this.gdvPS.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gdv_ShowingEditor);
      // 
      // colPsCaption
      // 
      resources.ApplyResources(this.colPsCaption, "colPsCaption");
      this.colPsCaption.FieldName = "KeyField";
      this.colPsCaption.Name = "colPsCaption";
      this.colPsCaption.OptionsColumn.AllowEdit = false;
      this.colPsCaption.OptionsColumn.AllowFocus = false;
      this.colPsCaption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colPsCaption.OptionsColumn.AllowIncrementalSearch = false;
      this.colPsCaption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.colPsCaption.OptionsColumn.ReadOnly = true;
      this.colPsCaption.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // colPsVisible
      // 
      this.colPsVisible.AppearanceHeader.Options.UseTextOptions = true;
      this.colPsVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colPsVisible, "colPsVisible");
      this.colPsVisible.FieldName = "VisibleResult";
      this.colPsVisible.Name = "colPsVisible";
      this.colPsVisible.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colPsVisible.OptionsColumn.AllowIncrementalSearch = false;
      this.colPsVisible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colPsVisible.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // colPsSort
      // 
      resources.ApplyResources(this.colPsSort, "colPsSort");
      this.colPsSort.FieldName = "Sort";
      this.colPsSort.Name = "colPsSort";
      // 
      // repositoryItemImageComboBox1
      // 
      resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
      this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemImageComboBox1.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemImageComboBox1.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons8"))))});
      this.repositoryItemImageComboBox1.CycleOnDblClick = false;
      this.repositoryItemImageComboBox1.CycleOnSingleClick = true;
      this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetObject("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11"))))});
      this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
      this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
      // 
      // panel
      // 
      this.panel.Controls.Add(this.panelControl1);
      this.panel.Controls.Add(this.splitterControl1);
      this.panel.Controls.Add(this.gcAgenda);
      resources.ApplyResources(this.panel, "panel");
      this.panel.EditAble = false;
      this.panel.Name = "panel";
      this.panel.Resize += new System.EventHandler(this.panel_Resize);
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.gcPS);
      this.panelControl1.Controls.Add(this.splitterControl2);
      this.panelControl1.Controls.Add(this.gcPA);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // splitterControl2
      // 
      resources.ApplyResources(this.splitterControl2, "splitterControl2");
      this.splitterControl2.Name = "splitterControl2";
      this.splitterControl2.TabStop = false;
      // 
      // splitterControl1
      // 
      resources.ApplyResources(this.splitterControl1, "splitterControl1");
      this.splitterControl1.Name = "splitterControl1";
      this.splitterControl1.TabStop = false;
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiInherit,
            this.bbiPpmAdd,
            this.bbiPpmRemove,
            this.bbiPpmInherit,
            this.bbiReal});
      this.barManager.MaxItemId = 5;
      // 
      // bar
      // 
      this.bar.BarName = "Main menu";
      this.bar.DockCol = 0;
      this.bar.DockRow = 0;
      this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiInherit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReal)});
      this.bar.OptionsBar.AllowQuickCustomization = false;
      this.bar.OptionsBar.DisableClose = true;
      this.bar.OptionsBar.DisableCustomization = true;
      this.bar.OptionsBar.DrawDragBorder = false;
      this.bar.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar, "bar");
      // 
      // bbiInherit
      // 
      resources.ApplyResources(this.bbiInherit, "bbiInherit");
      this.bbiInherit.Id = 0;
      this.bbiInherit.ImageIndex = 55;
      this.bbiInherit.Name = "bbiInherit";
      this.bbiInherit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
      // 
      // bbiReal
      // 
      resources.ApplyResources(this.bbiReal, "bbiReal");
      this.bbiReal.CloseSubMenuOnClick = false;
      this.bbiReal.Id = 4;
      this.bbiReal.Name = "bbiReal";
      this.bbiReal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
      // 
      // bbiPpmAdd
      // 
      resources.ApplyResources(this.bbiPpmAdd, "bbiPpmAdd");
      this.bbiPpmAdd.Id = 1;
      this.bbiPpmAdd.Name = "bbiPpmAdd";
      this.bbiPpmAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ppmAgendaItem_ItemClick);
      // 
      // bbiPpmRemove
      // 
      resources.ApplyResources(this.bbiPpmRemove, "bbiPpmRemove");
      this.bbiPpmRemove.Id = 2;
      this.bbiPpmRemove.Name = "bbiPpmRemove";
      this.bbiPpmRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ppmAgendaItem_ItemClick);
      // 
      // bbiPpmInherit
      // 
      resources.ApplyResources(this.bbiPpmInherit, "bbiPpmInherit");
      this.bbiPpmInherit.Id = 3;
      this.bbiPpmInherit.Name = "bbiPpmInherit";
      this.bbiPpmInherit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ppmAgendaItem_ItemClick);
      // 
      // ppmAgendy
      // 
      this.ppmAgendy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPpmAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPpmRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPpmInherit)});
      this.ppmAgendy.Manager = this.barManager;
      this.ppmAgendy.Name = "ppmAgendy";
      this.ppmAgendy.Popup += new System.EventHandler(this.ppmAgendy_Popup);
      // 
      // AgendaPravoControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "AgendaPravoControl";
      ((System.ComponentModel.ISupportInitialize)(this.gcAgenda)).EndInit();
      this.gcAgenda.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.trlAgenda)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcPA)).EndInit();
      this.gcPA.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdcPA)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvPA)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gcPS)).EndInit();
      this.gcPS.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gdcPS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvPS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
      this.panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmAgendy)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gcAgenda;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlAgenda;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAgenda;
    private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gcPA;
    private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvPA;
    private DevExpress.XtraGrid.Columns.GridColumn colPaValue;
    private DevExpress.XtraGrid.Columns.GridColumn colPaCaption;
    private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gcPS;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcPS;
    private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvPS;
    private DevExpress.XtraGrid.Columns.GridColumn colPsCaption;
    private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    private DevExpress.XtraGrid.Columns.GridColumn colPsVisible;
    private DevExpress.XtraGrid.Columns.GridColumn colPsEditable;
    private DevExpress.XtraGrid.Columns.GridColumn colPaSort;
    private DevExpress.XtraGrid.Columns.GridColumn colPsSort;
    private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl panel;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
    private DevExpress.XtraBars.Bar bar;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem bbiInherit;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSort;
    private DevExpress.XtraBars.BarButtonItem bbiPpmAdd;
    private DevExpress.XtraBars.BarButtonItem bbiPpmRemove;
    private DevExpress.XtraBars.BarButtonItem bbiPpmInherit;
    private DevExpress.XtraBars.PopupMenu ppmAgendy;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcPA;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SplitterControl splitterControl1;
    private DevExpress.XtraEditors.SplitterControl splitterControl2;
    private DevExpress.XtraBars.BarButtonItem bbiReal;
  }
}
