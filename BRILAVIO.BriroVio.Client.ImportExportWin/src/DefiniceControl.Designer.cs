using BRILAVIO.BriroVio.Client.GlobalWin;
namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    partial class DefiniceControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefiniceControl));
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiRemove = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiOpen = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gdcList = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPoradi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefinice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSmer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJeMaster = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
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
            this.bbiAdd,
            this.bbiRemove,
            this.bbiOpen});
            this.barManager.MaxItemId = 8;
            // 
            // bar
            // 
            this.bar.BarName = "Custom 3";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpen)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar, "bar");
            // 
            // bbiAdd
            // 
            resources.ApplyResources(this.bbiAdd, "bbiAdd");
            this.bbiAdd.Id = 0;
            this.bbiAdd.ImageIndex = 120;
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.NotSet;
            this.bbiAdd.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.NotSet;
            this.bbiAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiAdd.SmallWithTextWidth = 1;
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRemove
            // 
            resources.ApplyResources(this.bbiRemove, "bbiRemove");
            this.bbiRemove.Id = 1;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.NotSet;
            this.bbiRemove.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.NotSet;
            this.bbiRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiOpen
            // 
            resources.ApplyResources(this.bbiOpen, "bbiOpen");
            this.bbiOpen.Id = 6;
            this.bbiOpen.ImageIndex = 2;
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.NotSet;
            this.bbiOpen.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.NotSet;
            this.bbiOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // gdcList
            // 
            resources.ApplyResources(this.gdcList, "gdcList");
            this.gdcList.MainView = this.gdvList;
            this.gdcList.Name = "gdcList";
            this.gdcList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gdcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvList,
            this.bandedGridView1});
            // 
            // gdvList
            // 
            this.gdvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPoradi,
            this.colDefinice,
            this.colSmer,
            this.colJeMaster});
            this.gdvList.GridControl = this.gdcList;
            resources.ApplyResources(this.gdvList, "gdvList");
            this.gdvList.Name = "gdvList";
            this.gdvList.OptionsBehavior.AllowIncrementalSearch = true;
            this.gdvList.OptionsBehavior.Editable = false;
            this.gdvList.OptionsSelection.MultiSelect = true;
            this.gdvList.OptionsView.ShowAutoFilterRow = true;
            this.gdvList.OptionsView.ShowGroupPanel = false;
            this.gdvList.OptionsView.ShowIndicator = false;
            this.gdvList.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gdvList_SelectionChanged);
            // 
            // colPoradi
            // 
            resources.ApplyResources(this.colPoradi, "colPoradi");
            this.colPoradi.FieldName = "Poradi";
            this.colPoradi.Name = "colPoradi";
            // 
            // colDefinice
            // 
            resources.ApplyResources(this.colDefinice, "colDefinice");
            this.colDefinice.FieldName = "Description";
            this.colDefinice.Name = "colDefinice";
            // 
            // colSmer
            // 
            resources.ApplyResources(this.colSmer, "colSmer");
            this.colSmer.FieldName = "Smer";
            this.colSmer.Name = "colSmer";
            // 
            // colJeMaster
            // 
            this.colJeMaster.ColumnEdit = this.repositoryItemCheckEdit1;
            resources.ApplyResources(this.colJeMaster, "colJeMaster");
            this.colJeMaster.FieldName = "JeMaster";
            this.colJeMaster.Name = "colJeMaster";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.bandedGridView1.GridControl = this.gdcList;
            this.bandedGridView1.Name = "bandedGridView1";
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            // 
            // DefiniceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdcList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DefiniceControl";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiAdd;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRemove;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcList;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvList;
        private DevExpress.XtraGrid.Columns.GridColumn colPoradi;
        private DevExpress.XtraGrid.Columns.GridColumn colDefinice;
        private DevExpress.XtraGrid.Columns.GridColumn colSmer;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiOpen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Columns.GridColumn colJeMaster;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
