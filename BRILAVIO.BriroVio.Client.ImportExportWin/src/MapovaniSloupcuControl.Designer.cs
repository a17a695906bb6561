namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
  partial class MapovaniSloupcuControl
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar = new DevExpress.XtraBars.Bar();
      this.bbiPridat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiOdebrat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiEditParametry = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.chckeVicenasobny = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.txeIEDataType = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
      this.txePropertyType = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
      this.chckeJeIEID = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.chckeJePropertyID = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.txeSql = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
      this.gdcList = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
      this.gdvList = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
      this.colResColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIEName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colJePropertyID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colJeIEID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPropertyType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIEDataType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colVicenasobny = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSql = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDoplnek = new DevExpress.XtraGrid.Columns.GridColumn();
      this.cbePropertyName = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
      this.cbeIEName = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
      this.sbtEditDoplnek = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lcgEdit = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciPropertyName = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciIEName = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lciSql = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciJePropertyID = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciJeIEID = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPropertyType = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciIEDataType = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciVicenasobny = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcgList = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chckeVicenasobny.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txeIEDataType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txePropertyType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckeJeIEID.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckeJePropertyID.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txeSql.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdcList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbePropertyName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbeIEName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPropertyName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIEName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciSql)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciJePropertyID)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciJeIEID)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPropertyType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIEDataType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciVicenasobny)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager1
      // 
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiPridat,
            this.bbiOdebrat,
            this.bbiEditParametry});
      this.barManager1.MaxItemId = 6;
      // 
      // bar
      // 
      this.bar.BarName = "Custom";
      this.bar.DockCol = 0;
      this.bar.DockRow = 0;
      this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPridat),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOdebrat),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEditParametry)});
      this.bar.OptionsBar.AllowQuickCustomization = false;
      this.bar.OptionsBar.DisableClose = true;
      this.bar.OptionsBar.DisableCustomization = true;
      this.bar.OptionsBar.DrawDragBorder = false;
      this.bar.OptionsBar.UseWholeRow = true;
      this.bar.Text = "Custom";
      // 
      // bbiPridat
      // 
      this.bbiPridat.Caption = "Přidat";
      this.bbiPridat.Id = 0;
      this.bbiPridat.ImageIndex = 120;
      this.bbiPridat.Name = "bbiPridat";
      this.bbiPridat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Aggregation;
      this.bbiPridat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Add;
      this.bbiPridat.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.bbiPridat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
      // 
      // bbiOdebrat
      // 
      this.bbiOdebrat.Caption = "Odebrat";
      this.bbiOdebrat.Id = 1;
      this.bbiOdebrat.ImageIndex = 121;
      this.bbiOdebrat.Name = "bbiOdebrat";
      this.bbiOdebrat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Aggregation;
      this.bbiOdebrat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Add;
      this.bbiOdebrat.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.bbiOdebrat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
      // 
      // bbiEditParametry
      // 
      this.bbiEditParametry.Caption = "Editovat parametry";
      this.bbiEditParametry.Id = 5;
      this.bbiEditParametry.Name = "bbiEditParametry";
      this.bbiEditParametry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.chckeVicenasobny);
      this.layoutControl1.Controls.Add(this.txeIEDataType);
      this.layoutControl1.Controls.Add(this.txePropertyType);
      this.layoutControl1.Controls.Add(this.chckeJeIEID);
      this.layoutControl1.Controls.Add(this.chckeJePropertyID);
      this.layoutControl1.Controls.Add(this.txeSql);
      this.layoutControl1.Controls.Add(this.gdcList);
      this.layoutControl1.Controls.Add(this.cbePropertyName);
      this.layoutControl1.Controls.Add(this.cbeIEName);
      this.layoutControl1.Controls.Add(this.sbtEditDoplnek);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 26);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(795, 574);
      this.layoutControl1.TabIndex = 4;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // chckeVicenasobny
      // 
      this.chckeVicenasobny.EditAble = true;
      this.chckeVicenasobny.EndEditOnCheckChange = true;
      this.chckeVicenasobny.Location = new System.Drawing.Point(116, 200);
      this.chckeVicenasobny.MenuManager = this.barManager1;
      this.chckeVicenasobny.Name = "chckeVicenasobny";
      this.chckeVicenasobny.Properties.Caption = "";
      this.chckeVicenasobny.Size = new System.Drawing.Size(665, 19);
      this.chckeVicenasobny.StyleController = this.layoutControl1;
      this.chckeVicenasobny.TabIndex = 13;
      // 
      // txeIEDataType
      // 
      this.txeIEDataType.EditAble = true;
      this.txeIEDataType.EndEditOnTextChange = true;
      this.txeIEDataType.Location = new System.Drawing.Point(116, 176);
      this.txeIEDataType.MenuManager = this.barManager1;
      this.txeIEDataType.Name = "txeIEDataType";
      this.txeIEDataType.Size = new System.Drawing.Size(665, 20);
      this.txeIEDataType.StyleController = this.layoutControl1;
      this.txeIEDataType.TabIndex = 12;
      // 
      // txePropertyType
      // 
      this.txePropertyType.EditAble = true;
      this.txePropertyType.EndEditOnTextChange = true;
      this.txePropertyType.Location = new System.Drawing.Point(116, 152);
      this.txePropertyType.MenuManager = this.barManager1;
      this.txePropertyType.Name = "txePropertyType";
      this.txePropertyType.Size = new System.Drawing.Size(665, 20);
      this.txePropertyType.StyleController = this.layoutControl1;
      this.txePropertyType.TabIndex = 11;
      // 
      // chckeJeIEID
      // 
      this.chckeJeIEID.EditAble = true;
      this.chckeJeIEID.EndEditOnCheckChange = true;
      this.chckeJeIEID.Location = new System.Drawing.Point(116, 129);
      this.chckeJeIEID.MenuManager = this.barManager1;
      this.chckeJeIEID.Name = "chckeJeIEID";
      this.chckeJeIEID.Properties.Caption = "";
      this.chckeJeIEID.Size = new System.Drawing.Size(665, 19);
      this.chckeJeIEID.StyleController = this.layoutControl1;
      this.chckeJeIEID.TabIndex = 10;
      // 
      // chckeJePropertyID
      // 
      this.chckeJePropertyID.EditAble = true;
      this.chckeJePropertyID.EndEditOnCheckChange = true;
      this.chckeJePropertyID.Location = new System.Drawing.Point(116, 106);
      this.chckeJePropertyID.MenuManager = this.barManager1;
      this.chckeJePropertyID.Name = "chckeJePropertyID";
      this.chckeJePropertyID.Properties.Caption = "";
      this.chckeJePropertyID.Size = new System.Drawing.Size(665, 19);
      this.chckeJePropertyID.StyleController = this.layoutControl1;
      this.chckeJePropertyID.TabIndex = 9;
      // 
      // txeSql
      // 
      this.txeSql.EditAble = true;
      this.txeSql.EndEditOnTextChange = true;
      this.txeSql.Location = new System.Drawing.Point(116, 82);
      this.txeSql.MenuManager = this.barManager1;
      this.txeSql.Name = "txeSql";
      this.txeSql.Size = new System.Drawing.Size(665, 20);
      this.txeSql.StyleController = this.layoutControl1;
      this.txeSql.TabIndex = 8;
      // 
      // gdcList
      // 
      this.gdcList.Location = new System.Drawing.Point(14, 293);
      this.gdcList.MainView = this.gdvList;
      this.gdcList.MenuManager = this.barManager1;
      this.gdcList.Name = "gdcList";
      this.gdcList.Size = new System.Drawing.Size(767, 267);
      this.gdcList.TabIndex = 5;
      this.gdcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvList});
      // 
      // gdvList
      // 
      this.gdvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colResColumnName,
            this.colIEName,
            this.colJePropertyID,
            this.colJeIEID,
            this.colPropertyType,
            this.colIEDataType,
            this.colVicenasobny,
            this.colSql,
            this.colDoplnek});
      this.gdvList.GridControl = this.gdcList;
      this.gdvList.GroupPanelText = "Řazení";
      this.gdvList.Name = "gdvList";
      this.gdvList.OptionsBehavior.AllowIncrementalSearch = true;
      this.gdvList.OptionsBehavior.Editable = false;
      this.gdvList.OptionsCustomization.AllowGroup = false;
      this.gdvList.OptionsView.ShowAutoFilterRow = true;
      this.gdvList.OptionsView.ShowGroupPanel = false;
      this.gdvList.OptionsView.ShowIndicator = false;
      this.gdvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvList_CustomDrawCell);
      // 
      // colResColumnName
      // 
      this.colResColumnName.Caption = "Název vlastnosti";
      this.colResColumnName.Name = "colResColumnName";
      this.colResColumnName.Visible = true;
      this.colResColumnName.VisibleIndex = 0;
      // 
      // colIEName
      // 
      this.colIEName.Caption = "Mapovaná vlastnost";
      this.colIEName.FieldName = "IEName";
      this.colIEName.Name = "colIEName";
      this.colIEName.Visible = true;
      this.colIEName.VisibleIndex = 1;
      // 
      // colJePropertyID
      // 
      this.colJePropertyID.Caption = "Je ID local.";
      this.colJePropertyID.FieldName = "JePropertyID";
      this.colJePropertyID.Name = "colJePropertyID";
      this.colJePropertyID.Visible = true;
      this.colJePropertyID.VisibleIndex = 2;
      // 
      // colJeIEID
      // 
      this.colJeIEID.Caption = "Je ID map.";
      this.colJeIEID.FieldName = "JeIEID";
      this.colJeIEID.Name = "colJeIEID";
      this.colJeIEID.Visible = true;
      this.colJeIEID.VisibleIndex = 3;
      // 
      // colPropertyType
      // 
      this.colPropertyType.Caption = "Typ vlastnosti";
      this.colPropertyType.FieldName = "PropertyType";
      this.colPropertyType.Name = "colPropertyType";
      this.colPropertyType.Visible = true;
      this.colPropertyType.VisibleIndex = 4;
      // 
      // colIEDataType
      // 
      this.colIEDataType.Caption = "Typ map. vlastnosti";
      this.colIEDataType.FieldName = "IEDataType";
      this.colIEDataType.Name = "colIEDataType";
      this.colIEDataType.Visible = true;
      this.colIEDataType.VisibleIndex = 5;
      // 
      // colVicenasobny
      // 
      this.colVicenasobny.Caption = "Výcenásobný";
      this.colVicenasobny.FieldName = "Vicenasobny";
      this.colVicenasobny.Name = "colVicenasobny";
      this.colVicenasobny.Visible = true;
      this.colVicenasobny.VisibleIndex = 6;
      // 
      // colSql
      // 
      this.colSql.Caption = "Sql";
      this.colSql.FieldName = "Sql";
      this.colSql.Name = "colSql";
      this.colSql.Visible = true;
      this.colSql.VisibleIndex = 7;
      // 
      // colDoplnek
      // 
      this.colDoplnek.Caption = "Doplněk";
      this.colDoplnek.FieldName = "DoplnekXml";
      this.colDoplnek.Name = "colDoplnek";
      this.colDoplnek.Visible = true;
      this.colDoplnek.VisibleIndex = 8;
      // 
      // cbePropertyName
      // 
      this.cbePropertyName.EditAble = true;
      this.cbePropertyName.EndEditOnSelectedValueChange = true;
      this.cbePropertyName.Location = new System.Drawing.Point(116, 34);
      this.cbePropertyName.MenuManager = this.barManager1;
      this.cbePropertyName.Name = "cbePropertyName";
      this.cbePropertyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbePropertyName.Size = new System.Drawing.Size(665, 20);
      this.cbePropertyName.StyleController = this.layoutControl1;
      this.cbePropertyName.TabIndex = 4;
      this.cbePropertyName.SelectedIndexChanged += new System.EventHandler(this.cbePropertyName_SelectedIndexChanged);
      // 
      // cbeIEName
      // 
      this.cbeIEName.AcceptEditAbleSettingForButtonsEnabled = true;
      this.cbeIEName.AcceptEditAbleSettingForReadOnly = true;
      this.cbeIEName.EditAble = true;
      this.cbeIEName.EndEditOnSelectedValueChange = true;
      this.cbeIEName.EndEditOnTextChange = true;
      this.cbeIEName.Location = new System.Drawing.Point(116, 58);
      this.cbeIEName.MenuManager = this.barManager1;
      this.cbeIEName.Name = "cbeIEName";
      this.cbeIEName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbeIEName.Size = new System.Drawing.Size(665, 20);
      this.cbeIEName.StyleController = this.layoutControl1;
      this.cbeIEName.TabIndex = 6;
      // 
      // sbtEditDoplnek
      // 
      this.sbtEditDoplnek.Location = new System.Drawing.Point(399, 223);
      this.sbtEditDoplnek.Name = "sbtEditDoplnek";
      this.sbtEditDoplnek.Size = new System.Drawing.Size(382, 22);
      this.sbtEditDoplnek.StyleController = this.layoutControl1;
      this.sbtEditDoplnek.TabIndex = 7;
      this.sbtEditDoplnek.Text = "Editovat doplněk";
      this.sbtEditDoplnek.Click += new System.EventHandler(this.sbtEditDoplnek_Click);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgEdit,
            this.lcgList});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(795, 574);
      this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Text = "Root";
      this.layoutControlGroup1.TextVisible = false;
      // 
      // lcgEdit
      // 
      this.lcgEdit.CustomizationFormText = "Pravidlo:";
      this.lcgEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPropertyName,
            this.layoutControlItem1,
            this.lciIEName,
            this.emptySpaceItem1,
            this.lciSql,
            this.lciJePropertyID,
            this.lciJeIEID,
            this.lciPropertyType,
            this.lciIEDataType,
            this.lciVicenasobny});
      this.lcgEdit.Location = new System.Drawing.Point(0, 0);
      this.lcgEdit.Name = "lcgEdit";
      this.lcgEdit.Size = new System.Drawing.Size(795, 259);
      this.lcgEdit.Text = "Pravidlo:";
      // 
      // lciPropertyName
      // 
      this.lciPropertyName.AllowHide = false;
      this.lciPropertyName.Control = this.cbePropertyName;
      this.lciPropertyName.CustomizationFormText = "Název vlastnosti:";
      this.lciPropertyName.Location = new System.Drawing.Point(0, 0);
      this.lciPropertyName.Name = "lciPropertyName";
      this.lciPropertyName.Size = new System.Drawing.Size(771, 24);
      this.lciPropertyName.Text = "Název vlastnosti:";
      this.lciPropertyName.TextSize = new System.Drawing.Size(98, 13);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.sbtEditDoplnek;
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new System.Drawing.Point(385, 189);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(386, 26);
      this.layoutControlItem1.Text = "layoutControlItem1";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem1.TextVisible = false;
      // 
      // lciIEName
      // 
      this.lciIEName.Control = this.cbeIEName;
      this.lciIEName.CustomizationFormText = "Mapovaná vlastnost";
      this.lciIEName.Location = new System.Drawing.Point(0, 24);
      this.lciIEName.Name = "lciIEName";
      this.lciIEName.Size = new System.Drawing.Size(771, 24);
      this.lciIEName.Text = "Mapovaná vlastnost";
      this.lciIEName.TextSize = new System.Drawing.Size(98, 13);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 189);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(385, 26);
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lciSql
      // 
      this.lciSql.Control = this.txeSql;
      this.lciSql.CustomizationFormText = "Sql dotaz:";
      this.lciSql.Location = new System.Drawing.Point(0, 48);
      this.lciSql.Name = "lciSql";
      this.lciSql.Size = new System.Drawing.Size(771, 24);
      this.lciSql.Text = "Sql dotaz:";
      this.lciSql.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lciJePropertyID
      // 
      this.lciJePropertyID.Control = this.chckeJePropertyID;
      this.lciJePropertyID.CustomizationFormText = "Je ID local.:";
      this.lciJePropertyID.Location = new System.Drawing.Point(0, 72);
      this.lciJePropertyID.Name = "lciJePropertyID";
      this.lciJePropertyID.Size = new System.Drawing.Size(771, 23);
      this.lciJePropertyID.Text = "Je ID local.:";
      this.lciJePropertyID.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lciJeIEID
      // 
      this.lciJeIEID.Control = this.chckeJeIEID;
      this.lciJeIEID.CustomizationFormText = "Je ID map.:";
      this.lciJeIEID.Location = new System.Drawing.Point(0, 95);
      this.lciJeIEID.Name = "lciJeIEID";
      this.lciJeIEID.Size = new System.Drawing.Size(771, 23);
      this.lciJeIEID.Text = "Je ID map.:";
      this.lciJeIEID.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lciPropertyType
      // 
      this.lciPropertyType.Control = this.txePropertyType;
      this.lciPropertyType.CustomizationFormText = "lci";
      this.lciPropertyType.Location = new System.Drawing.Point(0, 118);
      this.lciPropertyType.Name = "lciPropertyType";
      this.lciPropertyType.Size = new System.Drawing.Size(771, 24);
      this.lciPropertyType.Text = "Typ vlastnosti:";
      this.lciPropertyType.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lciIEDataType
      // 
      this.lciIEDataType.Control = this.txeIEDataType;
      this.lciIEDataType.CustomizationFormText = "layoutControlItem6";
      this.lciIEDataType.Location = new System.Drawing.Point(0, 142);
      this.lciIEDataType.Name = "lciIEDataType";
      this.lciIEDataType.Size = new System.Drawing.Size(771, 24);
      this.lciIEDataType.Text = "Typ map. vlastnosti:";
      this.lciIEDataType.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lciVicenasobny
      // 
      this.lciVicenasobny.Control = this.chckeVicenasobny;
      this.lciVicenasobny.CustomizationFormText = "layoutControlItem7";
      this.lciVicenasobny.Location = new System.Drawing.Point(0, 166);
      this.lciVicenasobny.Name = "lciVicenasobny";
      this.lciVicenasobny.Size = new System.Drawing.Size(771, 23);
      this.lciVicenasobny.Text = "Vícenásobný:";
      this.lciVicenasobny.TextSize = new System.Drawing.Size(98, 13);
      // 
      // lcgList
      // 
      this.lcgList.CustomizationFormText = "Pravidla:";
      this.lcgList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
      this.lcgList.Location = new System.Drawing.Point(0, 259);
      this.lcgList.Name = "lcgList";
      this.lcgList.Size = new System.Drawing.Size(795, 315);
      this.lcgList.Text = "Pravidla:";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.gdcList;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(771, 271);
      this.layoutControlItem2.Text = "layoutControlItem2";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // MapovaniSloupcuControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "MapovaniSloupcuControl";
      this.Size = new System.Drawing.Size(795, 600);
      this.Load += new System.EventHandler(this.MapovaniSloupcuControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chckeVicenasobny.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txeIEDataType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txePropertyType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckeJeIEID.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckeJePropertyID.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txeSql.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdcList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbePropertyName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbeIEName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPropertyName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIEName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciSql)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciJePropertyID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciJeIEID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciPropertyType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciIEDataType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciVicenasobny)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraBars.Bar bar;
    private GlobalWin.Controls.BarButtonEnableItem bbiPridat;
    private GlobalWin.Controls.BarButtonEnableItem bbiOdebrat;
    private Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbePropertyName;
    private DevExpress.XtraLayout.LayoutControlItem lciPropertyName;
    private GlobalWin.Controls.EditControlGrid gdcList;
    private DevExpress.XtraLayout.LayoutControlGroup lcgEdit;
    private DevExpress.XtraLayout.LayoutControlGroup lcgList;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvList;
    private DevExpress.XtraGrid.Columns.GridColumn colResColumnName;
    private DevExpress.XtraGrid.Columns.GridColumn colIEName;
    private DevExpress.XtraGrid.Columns.GridColumn colJePropertyID;
    private DevExpress.XtraGrid.Columns.GridColumn colJeIEID;
    private DevExpress.XtraGrid.Columns.GridColumn colPropertyType;
    private DevExpress.XtraGrid.Columns.GridColumn colIEDataType;
    private DevExpress.XtraGrid.Columns.GridColumn colVicenasobny;
    private Controls.DevExpr.XtraEditors.ComboBoxEdit cbeIEName;
    private DevExpress.XtraLayout.LayoutControlItem lciIEName;
    private DevExpress.XtraEditors.SimpleButton sbtEditDoplnek;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraGrid.Columns.GridColumn colDoplnek;
    private Controls.DevExpr.XtraEditors.TextEdit txeSql;
    private DevExpress.XtraLayout.LayoutControlItem lciSql;
    private Controls.DevExpr.XtraEditors.CheckEdit chckeJePropertyID;
    private DevExpress.XtraLayout.LayoutControlItem lciJePropertyID;
    private Controls.DevExpr.XtraEditors.CheckEdit chckeJeIEID;
    private DevExpress.XtraLayout.LayoutControlItem lciJeIEID;
    private Controls.DevExpr.XtraEditors.CheckEdit chckeVicenasobny;
    private Controls.DevExpr.XtraEditors.TextEdit txeIEDataType;
    private Controls.DevExpr.XtraEditors.TextEdit txePropertyType;
    private DevExpress.XtraLayout.LayoutControlItem lciPropertyType;
    private DevExpress.XtraLayout.LayoutControlItem lciIEDataType;
    private DevExpress.XtraLayout.LayoutControlItem lciVicenasobny;
    private DevExpress.XtraGrid.Columns.GridColumn colSql;
    private DevExpress.XtraBars.BarButtonItem bbiEditParametry;
  }
}
