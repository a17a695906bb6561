namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class PristupovyKalendarPolozkaControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupovyKalendarPolozkaControl));
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.tcDny = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
            this.tbpPrehled = new DevExpress.XtraTab.XtraTabPage();
            this.gdcPrehled = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvPrehled = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
            this.colDatum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsDteDatum = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsIceTyp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colPopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsTxeVyznam = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPohyblivy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.tbpKalendar = new DevExpress.XtraTab.XtraTabPage();
            this.pnlKalendarEditButtons = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
            this.cheVyznamS33 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheVyznamSvatek = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheVyznamS11 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheVyznamS22 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.pnlKalendar = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
            this.xscScroller = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dtnKalNavigator = new BRILAVIO.Controls.DevExpr.XtraScheduler.DateNavigator();
            this.sdcKalScheduler = new DevExpress.XtraScheduler.SchedulerControl();
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiInsert = new DevExpress.XtraBars.BarButtonItem();
            this.bbiInsertFloat = new DevExpress.XtraBars.BarSubItem();
            this.bbiA = new BarButtonKalendarItem();
            this.bbiB = new BarButtonKalendarItem();
            this.bbiC = new BarButtonKalendarItem();
            this.bbiD = new BarButtonKalendarItem();
            this.bbiE = new BarButtonKalendarItem();
            this.bbiF = new BarButtonKalendarItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cbeRok = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDny)).BeginInit();
            this.tcDny.SuspendLayout();
            this.tbpPrehled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPrehled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPrehled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsDteDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsDteDatum.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsIceTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsTxeVyznam)).BeginInit();
            this.tbpKalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKalendarEditButtons)).BeginInit();
            this.pnlKalendarEditButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamSvatek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKalendar)).BeginInit();
            this.pnlKalendar.SuspendLayout();
            this.xscScroller.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtnKalNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sdcKalScheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRok.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcDny
            // 
            resources.ApplyResources(this.tcDny, "tcDny");
            this.tcDny.EditAble = false;
            this.tcDny.Name = "tcDny";
            this.tcDny.SelectedTabPage = this.tbpPrehled;
            this.tcDny.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpPrehled,
            this.tbpKalendar});
            // 
            // tbpPrehled
            // 
            this.tbpPrehled.Controls.Add(this.gdcPrehled);
            this.tbpPrehled.Controls.Add(this.standaloneBarDockControl1);
            this.tbpPrehled.Name = "tbpPrehled";
            resources.ApplyResources(this.tbpPrehled, "tbpPrehled");
            // 
            // gdcPrehled
            // 
            resources.ApplyResources(this.gdcPrehled, "gdcPrehled");
            this.gdcPrehled.MainView = this.gdvPrehled;
            this.gdcPrehled.Name = "gdcPrehled";
            this.gdcPrehled.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsIceTyp,
            this.rpsDteDatum,
            this.rpsTxeVyznam});
            this.gdcPrehled.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPrehled});
            // 
            // gdvPrehled
            // 
            this.gdvPrehled.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDatum,
            this.colTyp,
            this.colPopis,
            this.colPohyblivy});
            this.gdvPrehled.GridControl = this.gdcPrehled;
            this.gdvPrehled.Name = "gdvPrehled";
            this.gdvPrehled.OptionsCustomization.AllowFilter = false;
            this.gdvPrehled.OptionsCustomization.AllowGroup = false;
            this.gdvPrehled.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gdvPrehled.OptionsFilter.AllowFilterEditor = false;
            this.gdvPrehled.OptionsFilter.AllowMRUFilterList = false;
            this.gdvPrehled.OptionsSelection.MultiSelect = true;
            this.gdvPrehled.OptionsView.ShowGroupPanel = false;
            this.gdvPrehled.OptionsView.ShowIndicator = false;
            this.gdvPrehled.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDatum, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gdvPrehled.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gdvPrehled_SelectionChanged);
            this.gdvPrehled.ShownEditor += new System.EventHandler(this.gdvPrehled_ShownEditor);
            this.gdvPrehled.RowCountChanged += new System.EventHandler(this.gdvPrehled_RowCountChanged);
            this.gdvPrehled.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gdvPrehled_ShowGridMenu);
            // 
            // colDatum
            // 
            resources.ApplyResources(this.colDatum, "colDatum");
            this.colDatum.ColumnEdit = this.rpsDteDatum;
            this.colDatum.FieldName = "Datum";
            this.colDatum.Name = "colDatum";
            this.colDatum.OptionsFilter.AllowAutoFilter = false;
            this.colDatum.OptionsFilter.AllowFilter = false;
            // 
            // rpsDteDatum
            // 
            this.rpsDteDatum.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rpsDteDatum, "rpsDteDatum");
            this.rpsDteDatum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsDteDatum.Buttons"))))});
            this.rpsDteDatum.Name = "rpsDteDatum";
            this.rpsDteDatum.ShowToday = false;
            this.rpsDteDatum.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpsDteDatum.EditValueChanged += new System.EventHandler(this.rpsRepositoryItem_EditValueChanged);
            // 
            // colTyp
            // 
            resources.ApplyResources(this.colTyp, "colTyp");
            this.colTyp.ColumnEdit = this.rpsIceTyp;
            this.colTyp.FieldName = "Typ";
            this.colTyp.Name = "colTyp";
            this.colTyp.OptionsFilter.AllowFilter = false;
            // 
            // rpsIceTyp
            // 
            resources.ApplyResources(this.rpsIceTyp, "rpsIceTyp");
            this.rpsIceTyp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsIceTyp.Buttons"))))});
            this.rpsIceTyp.Name = "rpsIceTyp";
            this.rpsIceTyp.EditValueChanged += new System.EventHandler(this.rpsRepositoryItem_EditValueChanged);
            // 
            // colPopis
            // 
            resources.ApplyResources(this.colPopis, "colPopis");
            this.colPopis.ColumnEdit = this.rpsTxeVyznam;
            this.colPopis.FieldName = "Popis";
            this.colPopis.Name = "colPopis";
            this.colPopis.OptionsFilter.AllowFilter = false;
            // 
            // rpsTxeVyznam
            // 
            resources.ApplyResources(this.rpsTxeVyznam, "rpsTxeVyznam");
            this.rpsTxeVyznam.Name = "rpsTxeVyznam";
            this.rpsTxeVyznam.EditValueChanged += new System.EventHandler(this.rpsRepositoryItem_EditValueChanged);
            // 
            // colPohyblivy
            // 
            resources.ApplyResources(this.colPohyblivy, "colPohyblivy");
            this.colPohyblivy.FieldName = "PriznakKod";
            this.colPohyblivy.Name = "colPohyblivy";
            this.colPohyblivy.OptionsColumn.AllowEdit = false;
            this.colPohyblivy.OptionsColumn.ReadOnly = true;
            this.colPohyblivy.OptionsFilter.AllowFilter = false;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // tbpKalendar
            // 
            this.tbpKalendar.Controls.Add(this.pnlKalendarEditButtons);
            this.tbpKalendar.Controls.Add(this.pnlKalendar);
            this.tbpKalendar.Name = "tbpKalendar";
            resources.ApplyResources(this.tbpKalendar, "tbpKalendar");
            // 
            // pnlKalendarEditButtons
            // 
            resources.ApplyResources(this.pnlKalendarEditButtons, "pnlKalendarEditButtons");
            this.pnlKalendarEditButtons.Controls.Add(this.cheVyznamS33);
            this.pnlKalendarEditButtons.Controls.Add(this.cheVyznamSvatek);
            this.pnlKalendarEditButtons.Controls.Add(this.cheVyznamS11);
            this.pnlKalendarEditButtons.Controls.Add(this.cheVyznamS22);
            this.pnlKalendarEditButtons.EditAble = false;
            this.pnlKalendarEditButtons.Name = "pnlKalendarEditButtons";
            // 
            // cheVyznamS33
            // 
            resources.ApplyResources(this.cheVyznamS33, "cheVyznamS33");
            this.cheVyznamS33.EditAble = false;
            this.cheVyznamS33.EndEditOnCheckChange = true;
            this.cheVyznamS33.Name = "cheVyznamS33";
            this.cheVyznamS33.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.cheVyznamS33.Properties.Appearance.Options.UseBackColor = true;
            this.cheVyznamS33.Properties.Caption = resources.GetString("cheVyznamS33.Properties.Caption");
            this.cheVyznamS33.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cheVyznamS33.Properties.RadioGroupIndex = 1;
            this.cheVyznamS33.Properties.ReadOnly = true;
            this.cheVyznamS33.TabStop = false;
            this.cheVyznamS33.Tag = "3";
            this.cheVyznamS33.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheVyznamSvatek
            // 
            resources.ApplyResources(this.cheVyznamSvatek, "cheVyznamSvatek");
            this.cheVyznamSvatek.EditAble = false;
            this.cheVyznamSvatek.EndEditOnCheckChange = true;
            this.cheVyznamSvatek.Name = "cheVyznamSvatek";
            this.cheVyznamSvatek.Properties.Appearance.BackColor = System.Drawing.Color.Green;
            this.cheVyznamSvatek.Properties.Appearance.Options.UseBackColor = true;
            this.cheVyznamSvatek.Properties.Caption = resources.GetString("cheVyznamSvatek.Properties.Caption");
            this.cheVyznamSvatek.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cheVyznamSvatek.Properties.RadioGroupIndex = 1;
            this.cheVyznamSvatek.Properties.ReadOnly = true;
            this.cheVyznamSvatek.Tag = "0";
            this.cheVyznamSvatek.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheVyznamS11
            // 
            resources.ApplyResources(this.cheVyznamS11, "cheVyznamS11");
            this.cheVyznamS11.EditAble = false;
            this.cheVyznamS11.EndEditOnCheckChange = true;
            this.cheVyznamS11.Name = "cheVyznamS11";
            this.cheVyznamS11.Properties.Appearance.BackColor = System.Drawing.Color.Orange;
            this.cheVyznamS11.Properties.Appearance.Options.UseBackColor = true;
            this.cheVyznamS11.Properties.Caption = resources.GetString("cheVyznamS11.Properties.Caption");
            this.cheVyznamS11.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cheVyznamS11.Properties.RadioGroupIndex = 1;
            this.cheVyznamS11.Properties.ReadOnly = true;
            this.cheVyznamS11.TabStop = false;
            this.cheVyznamS11.Tag = "1";
            this.cheVyznamS11.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheVyznamS22
            // 
            resources.ApplyResources(this.cheVyznamS22, "cheVyznamS22");
            this.cheVyznamS22.EditAble = false;
            this.cheVyznamS22.EndEditOnCheckChange = true;
            this.cheVyznamS22.Name = "cheVyznamS22";
            this.cheVyznamS22.Properties.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.cheVyznamS22.Properties.Appearance.Options.UseBackColor = true;
            this.cheVyznamS22.Properties.Caption = resources.GetString("cheVyznamS22.Properties.Caption");
            this.cheVyznamS22.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cheVyznamS22.Properties.RadioGroupIndex = 1;
            this.cheVyznamS22.Properties.ReadOnly = true;
            this.cheVyznamS22.TabStop = false;
            this.cheVyznamS22.Tag = "2";
            this.cheVyznamS22.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // pnlKalendar
            // 
            resources.ApplyResources(this.pnlKalendar, "pnlKalendar");
            this.pnlKalendar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlKalendar.Controls.Add(this.xscScroller);
            this.pnlKalendar.EditAble = false;
            this.pnlKalendar.Name = "pnlKalendar";
            // 
            // xscScroller
            // 
            resources.ApplyResources(this.xscScroller, "xscScroller");
            this.xscScroller.Controls.Add(this.dtnKalNavigator);
            this.xscScroller.Controls.Add(this.sdcKalScheduler);
            this.xscScroller.Name = "xscScroller";
            this.xscScroller.SizeChanged += new System.EventHandler(this.xscScroller_SizeChanged);
            // 
            // dtnKalNavigator
            // 
            this.dtnKalNavigator.DrawHeader = false;
            this.dtnKalNavigator.EditAble = true;
            resources.ApplyResources(this.dtnKalNavigator, "dtnKalNavigator");
            this.dtnKalNavigator.Multiselect = false;
            this.dtnKalNavigator.Name = "dtnKalNavigator";
            this.dtnKalNavigator.SchedulerControl = this.sdcKalScheduler;
            this.dtnKalNavigator.ShowTodayButton = false;
            this.dtnKalNavigator.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.MonthInfo;
            this.dtnKalNavigator.CustomDrawDayNumberCell += new DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler(this.dtnKalNavigator_CustomDrawDayNumberCell);
            this.dtnKalNavigator.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dtnKalNavigator_MouseUp);
            // 
            // sdcKalScheduler
            // 
            resources.ApplyResources(this.sdcKalScheduler, "sdcKalScheduler");
            this.sdcKalScheduler.MenuManager = this.barManager;
            this.sdcKalScheduler.Name = "sdcKalScheduler";
            this.sdcKalScheduler.Start = new System.DateTime(2007, 9, 25, 0, 0, 0, 0);
            this.sdcKalScheduler.Views.DayView.TimeRulers.Add(timeRuler1);
            this.sdcKalScheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiA,
            this.bbiB,
            this.bbiC,
            this.bbiD,
            this.bbiE,
            this.bbiF,
            this.bbiInsert,
            this.bbiDelete,
            this.bbiInsertFloat});
            this.barManager.MaxItemId = 10;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiInsertFloat),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete)});
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bbiInsert
            // 
            resources.ApplyResources(this.bbiInsert, "bbiInsert");
            this.bbiInsert.Id = 6;
            this.bbiInsert.ImageIndex = 120;
            this.bbiInsert.Name = "bbiInsert";
            this.bbiInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiInsert_ItemClick);
            // 
            // bbiInsertFloat
            // 
            resources.ApplyResources(this.bbiInsertFloat, "bbiInsertFloat");
            this.bbiInsertFloat.Id = 9;
            this.bbiInsertFloat.ImageIndex = 120;
            this.bbiInsertFloat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiA),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiB),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiC),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiD),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiE),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiF)});
            this.bbiInsertFloat.Name = "bbiInsertFloat";
            this.bbiInsertFloat.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiInsertFloat.Popup += new System.EventHandler(this.ppmKalendar_Popup);
            // 
            // bbiA
            // 
            resources.ApplyResources(this.bbiA, "bbiA");
            this.bbiA.Id = 0;
            this.bbiA.Name = "bbiA";
            this.bbiA.Rok = 1;
            this.bbiA.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.VelikonocniPondeli;
            this.bbiA.Tag = "0";
            this.bbiA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiB
            // 
            resources.ApplyResources(this.bbiB, "bbiB");
            this.bbiB.Id = 1;
            this.bbiB.Name = "bbiB";
            this.bbiB.Rok = 1;
            this.bbiB.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.VelkyPatek;
            this.bbiB.Tag = "1";
            this.bbiB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiC
            // 
            resources.ApplyResources(this.bbiC, "bbiC");
            this.bbiC.Id = 2;
            this.bbiC.Name = "bbiC";
            this.bbiC.Rok = 1;
            this.bbiC.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.VelikonocniNedele;
            this.bbiC.Tag = "2";
            this.bbiC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiD
            // 
            resources.ApplyResources(this.bbiD, "bbiD");
            this.bbiD.Id = 3;
            this.bbiD.Name = "bbiD";
            this.bbiD.Rok = 1;
            this.bbiD.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.NanebevzetiPane;
            this.bbiD.Tag = "3";
            this.bbiD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiE
            // 
            resources.ApplyResources(this.bbiE, "bbiE");
            this.bbiE.Id = 4;
            this.bbiE.Name = "bbiE";
            this.bbiE.Rok = 1;
            this.bbiE.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.SvatodusniNedele;
            this.bbiE.Tag = "4";
            this.bbiE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiF
            // 
            resources.ApplyResources(this.bbiF, "bbiF");
            this.bbiF.Id = 5;
            this.bbiF.Name = "bbiF";
            this.bbiF.Rok = 1;
            this.bbiF.Svatek = BRILAVIO.BriroVio.Client.Access.KalendarPohyblivySvatek.SvatodusniPondeli;
            this.bbiF.Tag = "5";
            this.bbiF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPohyblivySvatek_ItemClick);
            // 
            // bbiDelete
            // 
            resources.ApplyResources(this.bbiDelete, "bbiDelete");
            this.bbiDelete.Id = 8;
            this.bbiDelete.ImageIndex = 121;
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // cbeRok
            // 
            resources.ApplyResources(this.cbeRok, "cbeRok");
            this.cbeRok.Name = "cbeRok";
            this.cbeRok.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeRok.Properties.Buttons"))))});
            this.cbeRok.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeRok.Properties.Items"),
            resources.GetString("cbeRok.Properties.Items1"),
            resources.GetString("cbeRok.Properties.Items2"),
            resources.GetString("cbeRok.Properties.Items3"),
            resources.GetString("cbeRok.Properties.Items4"),
            resources.GetString("cbeRok.Properties.Items5"),
            resources.GetString("cbeRok.Properties.Items6"),
            resources.GetString("cbeRok.Properties.Items7"),
            resources.GetString("cbeRok.Properties.Items8"),
            resources.GetString("cbeRok.Properties.Items9"),
            resources.GetString("cbeRok.Properties.Items10")});
            this.cbeRok.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeRok.SelectedIndexChanged += new System.EventHandler(this.cbeRok_SelectedIndexChanged);
            // 
            // PristupovyKalendarPolozkaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbeRok);
            this.Controls.Add(this.tcDny);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PristupovyKalendarPolozkaControl";
            this.Load += new System.EventHandler(this.PristupovyKalendarPolozkaControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcDny)).EndInit();
            this.tcDny.ResumeLayout(false);
            this.tbpPrehled.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcPrehled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPrehled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsDteDatum.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsDteDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsIceTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsTxeVyznam)).EndInit();
            this.tbpKalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlKalendarEditButtons)).EndInit();
            this.pnlKalendarEditButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamSvatek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheVyznamS22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKalendar)).EndInit();
            this.pnlKalendar.ResumeLayout(false);
            this.xscScroller.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtnKalNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sdcKalScheduler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRok.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcPrehled;
        private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvPrehled;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum;
        private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlKalendarEditButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsIceTyp;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpsDteDatum;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpsTxeVyznam;
        private DevExpress.XtraGrid.Columns.GridColumn colTyp;
        private DevExpress.XtraGrid.Columns.GridColumn colPopis;
        private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tcDny;
        private DevExpress.XtraTab.XtraTabPage tbpPrehled;
        private DevExpress.XtraTab.XtraTabPage tbpKalendar;
        private DevExpress.XtraGrid.Columns.GridColumn colPohyblivy;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheVyznamS33;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheVyznamSvatek;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheVyznamS11;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheVyznamS22;
        private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlKalendar;
        private DevExpress.XtraEditors.XtraScrollableControl xscScroller;
        private BRILAVIO.Controls.DevExpr.XtraScheduler.DateNavigator dtnKalNavigator;
        private DevExpress.XtraScheduler.SchedulerControl sdcKalScheduler;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRok;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BarButtonKalendarItem bbiA;
        private BarButtonKalendarItem bbiB;
        private BarButtonKalendarItem bbiC;
        private BarButtonKalendarItem bbiD;
        private BarButtonKalendarItem bbiE;
        private BarButtonKalendarItem bbiF;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiInsert;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraBars.BarSubItem bbiInsertFloat;

    }
}
