using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class frmListZamestnanec
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region DockPanels
        private DockPanel dockMzdoveSlozky;

        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFiltrDleStruktury;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;

        #endregion

        #region LayoutPanels
        private DockPanel panelContainer1;
        #endregion

        #region Forms
        private DevExpress.XtraBars.Docking.DockPanel dockPruchody;
        #endregion
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraBars.Docking.DockPanel dockCastkoveIntervaly;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraGrid.GridControl gcMzdoveSlozky;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMzdoveSlozky;
        private DevExpress.XtraGrid.Columns.GridColumn colNazev;
        private DevExpress.XtraGrid.Columns.GridColumn colTypSlozky;

        private BarButtonItem bbiOsobaOtevrit;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;

        private BarCheckItem bciZobrazitObjektStruktura;
        private BarCheckItem bciZobrazitMzdoveSlozky;
        private BarCheckItem bciZobrazitPolozkySablony;
        private BarCheckItem bciZobrazitCastkoveIntervaly;

        // spolecne pro vsechny
        private BarButtonGroup bbgDockZborazit;
        private BarSubItem bbiDockPanels;

        private BarCheckItem bciZobrazitSchvaleneHodnoty;
        private DockPanel dockSchvaleneHodnoty;
        private ControlContainer controlContainer3;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.MemoEdit memoTestVybranehoObdobi;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DockZamestnanecPruchody dockZamestnanecPruchody;

        #region Component Designer generated code

        /// <summary> 
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bciZobrazitObjektStruktura = new DevExpress.XtraBars.BarCheckItem();
            this.bbiOsobaOtevrit = new DevExpress.XtraBars.BarButtonItem();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelFiltrDleStruktury = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPruchody = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockZamestnanecPruchody = new DockZamestnanecPruchody();
            this.dockMzdoveSlozky = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gcMzdoveSlozky = new DevExpress.XtraGrid.GridControl();
            this.gvMzdoveSlozky = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNazev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypSlozky = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeSpanEdit1 = new BRILAVIO.Controls.DevExpr.XtraEditors.RepositoryItemTimeSpanEdit();
            this.dockCastkoveIntervaly = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockSchvaleneHodnoty = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoTestVybranehoObdobi = new DevExpress.XtraEditors.MemoEdit();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.bciZobrazitMzdoveSlozky = new DevExpress.XtraBars.BarCheckItem();
            this.bciZobrazitPolozkySablony = new DevExpress.XtraBars.BarCheckItem();
            this.bciZobrazitCastkoveIntervaly = new DevExpress.XtraBars.BarCheckItem();
            this.bbgDockZborazit = new DevExpress.XtraBars.BarButtonGroup();
            this.bbiDockPanels = new DevExpress.XtraBars.BarSubItem();
            this.bciZobrazitSchvaleneHodnoty = new DevExpress.XtraBars.BarCheckItem();
            this.repositoryItemTimeSpanEdit2 = new BRILAVIO.Controls.DevExpr.XtraEditors.RepositoryItemTimeSpanEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanelFiltrDleStruktury.SuspendLayout();
            this.panelContainer1.SuspendLayout();
            this.dockPruchody.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.dockMzdoveSlozky.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMzdoveSlozky)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMzdoveSlozky)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).BeginInit();
            this.dockCastkoveIntervaly.SuspendLayout();
            this.dockSchvaleneHodnoty.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoTestVybranehoObdobi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.VistaTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bciZobrazitObjektStruktura,
            this.bbiOsobaOtevrit,
            this.bciZobrazitMzdoveSlozky,
            this.bciZobrazitPolozkySablony,
            this.bciZobrazitCastkoveIntervaly,
            this.bbiDockPanels,
            this.bciZobrazitSchvaleneHodnoty});
            this.rbcRibbon.Location = new System.Drawing.Point(156, 0);
            this.rbcRibbon.MaxItemId = 92;
            this.rbcRibbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1,
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemTimeSpanEdit2,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemDateEdit3,
            this.repositoryItemDateEdit4});
            this.rbcRibbon.Size = new System.Drawing.Size(680, 141);
            // 
            // rpgZaznam
            // 
            this.rpgZaznam.ItemLinks.Add(this.bbiOsobaOtevrit);
            // 
            // rpgOkno
            // 
            this.rpgOkno.ItemLinks.Add(this.bbiDockPanels);
            // 
            // rsbStatusBar
            // 
            this.rsbStatusBar.Location = new System.Drawing.Point(0, 569);
            this.rsbStatusBar.Size = new System.Drawing.Size(836, 24);
            // 
            // bciZobrazitObjektStruktura
            // 
            this.bciZobrazitObjektStruktura.Caption = "bciZobrazitObjektStruktura";
            this.bciZobrazitObjektStruktura.Checked = true;
            this.bciZobrazitObjektStruktura.Id = 28;
            this.bciZobrazitObjektStruktura.LargeImageIndex = 15;
            this.bciZobrazitObjektStruktura.Name = "bciZobrazitObjektStruktura";
            this.bciZobrazitObjektStruktura.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bciZobrazitObjektStruktura.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bbiOsobaOtevrit
            // 
            this.bbiOsobaOtevrit.Caption = "Otevřít osobu";
            this.bbiOsobaOtevrit.Id = 31;
            this.bbiOsobaOtevrit.Name = "bbiOsobaOtevrit";
            this.bbiOsobaOtevrit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOsobaOtevrit_ItemClick);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelFiltrDleStruktury,
            this.panelContainer1});
            this.dockManager.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockManager_ClosedPanel);
            // 
            // dockPanelFiltrDleStruktury
            // 
            this.dockPanelFiltrDleStruktury.Controls.Add(this.controlContainer1);
            this.dockPanelFiltrDleStruktury.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelFiltrDleStruktury.ID = new System.Guid("ddf77d5a-a8fd-414d-b9e7-ca66733d3774");
            this.dockPanelFiltrDleStruktury.Location = new System.Drawing.Point(0, 0);
            this.dockPanelFiltrDleStruktury.Name = "dockPanelFiltrDleStruktury";
            this.dockPanelFiltrDleStruktury.OriginalSize = new System.Drawing.Size(156, 200);
            this.dockPanelFiltrDleStruktury.Size = new System.Drawing.Size(156, 569);
            this.dockPanelFiltrDleStruktury.TabText = "Filtr dle organizační struktury";
            this.dockPanelFiltrDleStruktury.Text = "Filtr dle organizační struktury";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(3, 25);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(150, 541);
            this.controlContainer1.TabIndex = 0;
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.dockPruchody;
            this.panelContainer1.Controls.Add(this.dockMzdoveSlozky);
            this.panelContainer1.Controls.Add(this.dockCastkoveIntervaly);
            this.panelContainer1.Controls.Add(this.dockPruchody);
            this.panelContainer1.Controls.Add(this.dockSchvaleneHodnoty);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("ba4885d2-1ef9-4b38-a374-5f5de4dd5dc5");
            this.panelContainer1.Location = new System.Drawing.Point(156, 369);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainer1.Size = new System.Drawing.Size(680, 200);
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dockPruchody
            // 
            this.dockPruchody.Controls.Add(this.controlContainer2);
            this.dockPruchody.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPruchody.ID = new System.Guid("da803a46-c782-4544-aeb1-42aba74eb51c");
            this.dockPruchody.Location = new System.Drawing.Point(3, 25);
            this.dockPruchody.Name = "dockPruchody";
            this.dockPruchody.OriginalSize = new System.Drawing.Size(674, 147);
            this.dockPruchody.Size = new System.Drawing.Size(674, 150);
            this.dockPruchody.Text = "dockPanelPolozkySablony";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.dockZamestnanecPruchody);
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(674, 150);
            this.controlContainer2.TabIndex = 0;
            // 
            // dockZamestnanecPruchody
            // 
            this.dockZamestnanecPruchody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockZamestnanecPruchody.Location = new System.Drawing.Point(0, 0);
            this.dockZamestnanecPruchody.Name = "dockZamestnanecPruchody";
            this.dockZamestnanecPruchody.Size = new System.Drawing.Size(674, 150);
            this.dockZamestnanecPruchody.TabIndex = 0;
            // 
            // dockMzdoveSlozky
            // 
            this.dockMzdoveSlozky.Controls.Add(this.dockPanel1_Container);
            this.dockMzdoveSlozky.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockMzdoveSlozky.FloatVertical = true;
            this.dockMzdoveSlozky.ID = new System.Guid("82bcb752-f170-4280-87a4-1b8d85927bc6");
            this.dockMzdoveSlozky.Location = new System.Drawing.Point(3, 25);
            this.dockMzdoveSlozky.Name = "dockMzdoveSlozky";
            this.dockMzdoveSlozky.OriginalSize = new System.Drawing.Size(674, 147);
            this.dockMzdoveSlozky.Size = new System.Drawing.Size(674, 150);
            this.dockMzdoveSlozky.Text = "dockPanelMzdovaSlozka";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.gcMzdoveSlozky);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(674, 150);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // gcMzdoveSlozky
            // 
            this.gcMzdoveSlozky.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMzdoveSlozky.Location = new System.Drawing.Point(0, 0);
            this.gcMzdoveSlozky.MainView = this.gvMzdoveSlozky;
            this.gcMzdoveSlozky.MenuManager = this.rbcRibbon;
            this.gcMzdoveSlozky.Name = "gcMzdoveSlozky";
            this.gcMzdoveSlozky.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeSpanEdit1});
            this.gcMzdoveSlozky.Size = new System.Drawing.Size(674, 150);
            this.gcMzdoveSlozky.TabIndex = 0;
            this.gcMzdoveSlozky.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMzdoveSlozky});
            // 
            // gvMzdoveSlozky
            // 
            this.gvMzdoveSlozky.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazev,
            this.colTypSlozky,
            this.gridColumn1});
            this.gvMzdoveSlozky.GridControl = this.gcMzdoveSlozky;
            this.gvMzdoveSlozky.Name = "gvMzdoveSlozky";
            // 
            // colNazev
            // 
            this.colNazev.Caption = "Název složky";
            this.colNazev.Name = "colNazev";
            this.colNazev.Visible = true;
            this.colNazev.VisibleIndex = 0;
            // 
            // colTypSlozky
            // 
            this.colTypSlozky.Caption = "Typ složky";
            this.colTypSlozky.Name = "colTypSlozky";
            this.colTypSlozky.Visible = true;
            this.colTypSlozky.VisibleIndex = 1;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.ColumnEdit = this.repositoryItemTimeSpanEdit1;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // repositoryItemTimeSpanEdit1
            // 
            this.repositoryItemTimeSpanEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTimeSpanEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTimeSpanEdit1.AutoHeight = false;
            this.repositoryItemTimeSpanEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeSpanEdit1.CommaEditMask = false;
            this.repositoryItemTimeSpanEdit1.DisplayFormat.FormatString = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit1.EditFormat.FormatString = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit1.IsRequired = false;
            this.repositoryItemTimeSpanEdit1.Mask.EditMask = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTimeSpanEdit1.Name = "repositoryItemTimeSpanEdit1";
            // 
            // dockCastkoveIntervaly
            // 
            this.dockCastkoveIntervaly.Controls.Add(this.dockPanel2_Container);
            this.dockCastkoveIntervaly.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockCastkoveIntervaly.ID = new System.Guid("2d8e6c62-cd36-4090-8122-1cc4170af793");
            this.dockCastkoveIntervaly.Location = new System.Drawing.Point(3, 25);
            this.dockCastkoveIntervaly.Name = "dockCastkoveIntervaly";
            this.dockCastkoveIntervaly.OriginalSize = new System.Drawing.Size(674, 147);
            this.dockCastkoveIntervaly.Size = new System.Drawing.Size(674, 150);
            this.dockCastkoveIntervaly.Text = "dockPanelCastkoveIntervaly";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(674, 150);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // dockSchvaleneHodnoty
            // 
            this.dockSchvaleneHodnoty.Controls.Add(this.controlContainer3);
            this.dockSchvaleneHodnoty.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockSchvaleneHodnoty.ID = new System.Guid("d00ded59-8316-40fd-a6d5-a2aa9ac2e65c");
            this.dockSchvaleneHodnoty.Location = new System.Drawing.Point(3, 25);
            this.dockSchvaleneHodnoty.Name = "dockSchvaleneHodnoty";
            this.dockSchvaleneHodnoty.OriginalSize = new System.Drawing.Size(674, 147);
            this.dockSchvaleneHodnoty.Size = new System.Drawing.Size(674, 150);
            this.dockSchvaleneHodnoty.Text = "dockPanelSchvaleneHodnoty";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.memoTestVybranehoObdobi);
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(674, 150);
            this.controlContainer3.TabIndex = 0;
            // 
            // memoTestVybranehoObdobi
            // 
            this.memoTestVybranehoObdobi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoTestVybranehoObdobi.Location = new System.Drawing.Point(0, 0);
            this.memoTestVybranehoObdobi.MenuManager = this.rbcRibbon;
            this.memoTestVybranehoObdobi.Name = "memoTestVybranehoObdobi";
            this.memoTestVybranehoObdobi.Size = new System.Drawing.Size(674, 150);
            this.memoTestVybranehoObdobi.TabIndex = 0;
            // 
            // bciZobrazitMzdoveSlozky
            // 
            this.bciZobrazitMzdoveSlozky.Caption = "bbiMzdoveSlozky";
            this.bciZobrazitMzdoveSlozky.Checked = true;
            this.bciZobrazitMzdoveSlozky.Id = 32;
            this.bciZobrazitMzdoveSlozky.Name = "bciZobrazitMzdoveSlozky";
            this.bciZobrazitMzdoveSlozky.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bciZobrazitPolozkySablony
            // 
            this.bciZobrazitPolozkySablony.Caption = "bbiPolozkySablony";
            this.bciZobrazitPolozkySablony.Checked = true;
            this.bciZobrazitPolozkySablony.Id = 33;
            this.bciZobrazitPolozkySablony.Name = "bciZobrazitPolozkySablony";
            this.bciZobrazitPolozkySablony.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bciZobrazitCastkoveIntervaly
            // 
            this.bciZobrazitCastkoveIntervaly.Caption = "bciZobrazitCastkoveIntervaly";
            this.bciZobrazitCastkoveIntervaly.Checked = true;
            this.bciZobrazitCastkoveIntervaly.Id = 34;
            this.bciZobrazitCastkoveIntervaly.Name = "bciZobrazitCastkoveIntervaly";
            this.bciZobrazitCastkoveIntervaly.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // bbgDockZborazit
            // 
            this.bbgDockZborazit.Caption = "Panely";
            this.bbgDockZborazit.Id = 35;
            this.bbgDockZborazit.Name = "bbgDockZborazit";
            this.bbgDockZborazit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // bbiDockPanels
            // 
            this.bbiDockPanels.Caption = "bbiDockPanels";
            this.bbiDockPanels.Id = 44;
            this.bbiDockPanels.ImageIndex = 111;
            this.bbiDockPanels.LargeImageIndex = 5;
            this.bbiDockPanels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitObjektStruktura),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitMzdoveSlozky),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitPolozkySablony),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitCastkoveIntervaly),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciZobrazitSchvaleneHodnoty)});
            this.bbiDockPanels.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiDockPanels.Name = "bbiDockPanels";
            // 
            // bciZobrazitSchvaleneHodnoty
            // 
            this.bciZobrazitSchvaleneHodnoty.Caption = "bciZobrazitSchvaleneHodnoty";
            this.bciZobrazitSchvaleneHodnoty.Checked = true;
            this.bciZobrazitSchvaleneHodnoty.Id = 45;
            this.bciZobrazitSchvaleneHodnoty.Name = "bciZobrazitSchvaleneHodnoty";
            this.bciZobrazitSchvaleneHodnoty.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // repositoryItemTimeSpanEdit2
            // 
            this.repositoryItemTimeSpanEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTimeSpanEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTimeSpanEdit2.AutoHeight = false;
            this.repositoryItemTimeSpanEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeSpanEdit2.CommaEditMask = false;
            this.repositoryItemTimeSpanEdit2.DisplayFormat.FormatString = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit2.EditFormat.FormatString = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit2.IsRequired = false;
            this.repositoryItemTimeSpanEdit2.Mask.EditMask = "[0-9\\,\\.\\:]*";
            this.repositoryItemTimeSpanEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTimeSpanEdit2.Name = "repositoryItemTimeSpanEdit2";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Mesic", "Měsíc"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Tyden", "Týden"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Vlastni", "Vlastní")});
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // repositoryItemDateEdit3
            // 
            this.repositoryItemDateEdit3.AutoHeight = false;
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            this.repositoryItemDateEdit3.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemDateEdit4
            // 
            this.repositoryItemDateEdit4.AutoHeight = false;
            this.repositoryItemDateEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit4.Name = "repositoryItemDateEdit4";
            this.repositoryItemDateEdit4.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // frmListZamestnanec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 593);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.dockPanelFiltrDleStruktury);
            this.Name = "frmListZamestnanec";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmListObjekt_FormClosed);
            this.Controls.SetChildIndex(this.rsbStatusBar, 0);
            this.Controls.SetChildIndex(this.dockPanelFiltrDleStruktury, 0);
            this.Controls.SetChildIndex(this.panelContainer1, 0);
            this.Controls.SetChildIndex(this.rbcRibbon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanelFiltrDleStruktury.ResumeLayout(false);
            this.panelContainer1.ResumeLayout(false);
            this.dockPruchody.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.dockMzdoveSlozky.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMzdoveSlozky)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMzdoveSlozky)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).EndInit();
            this.dockCastkoveIntervaly.ResumeLayout(false);
            this.dockSchvaleneHodnoty.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoTestVybranehoObdobi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
