namespace BRILAVIO.BriroVio.Client.BaseWin
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList.Columns;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid;
    using BRILAVIO.Controls.DevExpr.XtraTreeList;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class ObjektPravoControl
    {
        private IContainer components;
        private EditControlTree trlPravoObjektDirect;
        private TreeListColumn colNazev;
        private EditControlGrid gdcPravoObjektFilter;
        private GridView gdvPravoObjektFilter;
        private GridColumn colPodminka;
        private FilterControl fctFilter;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;

        private BarManagerEnable barManager;
        private Bar bar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem bbiRealOptions;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private Bar bar1;
        private BarButtonItem bbiNew;
        private BarButtonItem bbiCopy;
        private BarButtonItem bbiDel;
        private SplitterControl splitterControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektPravoControl));

            this.trlPravoObjektDirect = new EditControlTree();
            this.colNazev = new TreeListColumn();

            this.fctFilter = new FilterControl();
            this.gdcPravoObjektFilter = new EditControlGrid();
            this.gdvPravoObjektFilter = new GridView();
            this.colPodminka = new GridColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();

            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiRealOptions = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiNew = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();            
            
            ((System.ComponentModel.ISupportInitialize)(this.trlPravoObjektDirect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPravoObjektFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPravoObjektFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            
            
            this.SuspendLayout();
            // 
            // trlPravoObjektDirect
            // 
            this.trlPravoObjektDirect.Columns.AddRange(new TreeListColumn[] { this.colNazev });
            resources.ApplyResources(this.trlPravoObjektDirect, "trlPravoObjektDirect");
            this.trlPravoObjektDirect.EditAble = true;
            this.trlPravoObjektDirect.Name = "trlPravoObjektDirect";
            this.trlPravoObjektDirect.OptionsView.AutoWidth = false;
            this.trlPravoObjektDirect.OptionsView.ShowIndicator = false;
            this.trlPravoObjektDirect.RootValue = null;
            this.trlPravoObjektDirect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trlPravoObjekt_MouseUp);
            this.trlPravoObjektDirect.ShownEditor += new System.EventHandler(this.trlPravoObjekt_ShownEditor);
            // 
            // colNazev
            // 
            this.colNazev.AppearanceCell.Options.UseImage = true;
            resources.ApplyResources(this.colNazev, "colNazev");
            this.colNazev.FieldName = "Nazev";
            this.colNazev.Name = "colNazev";
            this.colNazev.OptionsColumn.AllowEdit = false;
            this.colNazev.OptionsColumn.AllowSort = false;
            this.colNazev.OptionsColumn.ReadOnly = true;
            // 
            // fctFilter
            // 
            this.fctFilter.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.fctFilter, "fctFilter");
            this.fctFilter.Name = "fctFilter";
            this.fctFilter.ShowGroupCommandsIcon = true;
            this.fctFilter.ShowOperandTypeIcon = true;
            this.fctFilter.FilterChanged += new DevExpress.XtraEditors.FilterChangedEventHandler(this.fctFilter_FilterChanged);
            // 
            // gdcPravoObjektFilter
            // 
            resources.ApplyResources(this.gdcPravoObjektFilter, "gdcPravoObjektFilter");
            this.gdcPravoObjektFilter.MainView = this.gdvPravoObjektFilter;
            this.gdcPravoObjektFilter.Name = "gdcPravoObjektFilter";
            this.gdcPravoObjektFilter.ViewCollection.AddRange(new BaseView[] { this.gdvPravoObjektFilter });
            // 
            // gdvPravoObjektFilter
            // 
            this.gdvPravoObjektFilter.Columns.AddRange(new GridColumn[] { this.colPodminka });
            this.gdvPravoObjektFilter.DetailTabHeaderLocation = TabHeaderLocation.Top;
            this.gdvPravoObjektFilter.GridControl = this.gdcPravoObjektFilter;
            this.gdvPravoObjektFilter.Name = "gdvPravoObjektFilter";
            this.gdvPravoObjektFilter.OptionsCustomization.AllowFilter = false;
            this.gdvPravoObjektFilter.OptionsCustomization.AllowGroup = false;
            this.gdvPravoObjektFilter.OptionsFilter.AllowFilterEditor = false;
            this.gdvPravoObjektFilter.OptionsMenu.EnableColumnMenu = false;
            this.gdvPravoObjektFilter.OptionsMenu.EnableFooterMenu = false;
            this.gdvPravoObjektFilter.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdvPravoObjektFilter.OptionsView.ColumnAutoWidth = false;
            this.gdvPravoObjektFilter.OptionsView.ShowGroupPanel = false;
            this.gdvPravoObjektFilter.OptionsView.ShowIndicator = false;
            this.gdvPravoObjektFilter.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gdvPravoObjektFilter_FocusedRowChanged);
            // 
            // colPodminka
            // 
            resources.ApplyResources(this.colPodminka, "colPodminka");
            this.colPodminka.FieldName = "Podminka";
            this.colPodminka.Name = "colPodminka";
            this.colPodminka.OptionsColumn.AllowEdit = false;
            this.colPodminka.OptionsColumn.AllowFocus = false;
            this.colPodminka.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colPodminka.OptionsColumn.ReadOnly = true;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.trlPravoObjektDirect);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gdcPravoObjektFilter);
            this.xtraTabPage2.Controls.Add(this.splitterControl1);
            this.xtraTabPage2.Controls.Add(this.fctFilter);
            this.xtraTabPage2.Controls.Add(this.standaloneBarDockControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // standaloneBarDockControl1
            // 
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new Bar[] { this.bar, this.bar1 });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.bbiRealOptions, this.bbiNew, this.bbiCopy, this.bbiDel });
            this.barManager.MaxItemId = 9;
            // 
            // bar
            // 
            this.bar.BarName = "Main menu";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = BarDockStyle.Top;
            this.bar.FloatLocation = new System.Drawing.Point(32, 152);
            this.bar.FloatSize = new System.Drawing.Size(125, 24);
            this.bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.bbiRealOptions) });
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar, "bar");
            this.bar.Visible = false;
            // 
            // bbiRealOptions
            // 
            resources.ApplyResources(this.bbiRealOptions, "bbiRealOptions");
            this.bbiRealOptions.Id = 0;
            this.bbiRealOptions.Name = "bbiRealOptions";
            this.bbiRealOptions.ItemClick += new ItemClickEventHandler(this.bbiRealOptions_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 3";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(51, 170);
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { 
                new LinkPersistInfo(this.bbiNew), 
                new LinkPersistInfo(this.bbiCopy), 
                new LinkPersistInfo(this.bbiDel) });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;          
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;            
            resources.ApplyResources(this.bar1, "bar1");         
            // 
            // bbiNew
            // 
            resources.ApplyResources(this.bbiNew, "bbiNew");
            this.bbiNew.Id = 5;
            this.bbiNew.ImageIndex = 0;
            this.bbiNew.Name = "bbiNew";
            this.bbiNew.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.bbiNew.ItemClick += new ItemClickEventHandler(this.bbiNew_ItemClick);
            // 
            // bbiCopy
            // 
            resources.ApplyResources(this.bbiCopy, "bbiCopy");
            this.bbiCopy.Id = 6;
            this.bbiCopy.ImageIndex = 1;
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.bbiCopy.ItemClick += new ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiDel
            // 
            resources.ApplyResources(this.bbiDel, "bbiDel");
            this.bbiDel.Id = 8;
            this.bbiDel.ImageIndex = 3;
            this.bbiDel.Name = "bbiDel";
            this.bbiDel.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.bbiDel.ItemClick += new ItemClickEventHandler(this.bbiDel_ItemClick);
            // 
            // ObjektPravoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ObjektPravoControl";
            this.Load += new System.EventHandler(this.ObjektPravoControl_Load);

            ((System.ComponentModel.ISupportInitialize)(this.trlPravoObjektDirect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPravoObjektFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPravoObjektFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();

            
            this.ResumeLayout(false);
        }

        #endregion
    }
}
