namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class PruchodPravoControl
    {
        /// <summary>
        /// Kontejner komponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolní použité prostředky.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Inicializace komponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruchodPravoControl));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colInherited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiRemove = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiReal = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiRealObjekt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiRealOblast = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ppmPruchod = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gdcPravoPruchod = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvPravoPruchod = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
            this.colStavObjekt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazevObjekt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypObjekt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStavOblast = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazevOblast = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypOblast = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPruchod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPravoPruchod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPravoPruchod)).BeginInit();
            this.SuspendLayout();
            // 
            // colInherited
            // 
            resources.ApplyResources(this.colInherited, "colInherited");
            this.colInherited.FieldName = "Inherited";
            this.colInherited.Name = "colInherited";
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
            this.bbiReal,
            this.bbiRealObjekt,
            this.bbiRealOblast});
            this.barManager.MaxItemId = 11;
            // 
            // bar
            // 
            this.bar.BarName = "Main menu";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiReal, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.bbiRealObjekt, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRealOblast)});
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
            this.bbiAdd.OptionTypeAgenda = default(BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda);
            this.bbiAdd.OptionTypeRecord = default(BRILAVIO.BriroVio.Client.Global.OptionTypeRecord);
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRemove
            // 
            resources.ApplyResources(this.bbiRemove, "bbiRemove");
            this.bbiRemove.Id = 1;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.OptionTypeAgenda = default(BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda);
            this.bbiRemove.OptionTypeRecord = default(BRILAVIO.BriroVio.Client.Global.OptionTypeRecord);
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiReal
            // 
            resources.ApplyResources(this.bbiReal, "bbiReal");
            this.bbiReal.Id = 6;
            this.bbiReal.Name = "bbiReal";
            this.bbiReal.OptionTypeAgenda = default(BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda);
            this.bbiReal.OptionTypeRecord = default(BRILAVIO.BriroVio.Client.Global.OptionTypeRecord);
            this.bbiReal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRealObjekt
            // 
            resources.ApplyResources(this.bbiRealObjekt, "bbiRealObjekt");
            this.bbiRealObjekt.Id = 7;
            this.bbiRealObjekt.Name = "bbiRealObjekt";
            this.bbiRealObjekt.OptionTypeAgenda = default(BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda);
            this.bbiRealObjekt.OptionTypeRecord = default(BRILAVIO.BriroVio.Client.Global.OptionTypeRecord);
            this.bbiRealObjekt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRealOblast
            // 
            resources.ApplyResources(this.bbiRealOblast, "bbiRealOblast");
            this.bbiRealOblast.Id = 10;
            this.bbiRealOblast.Name = "bbiRealOblast";
            this.bbiRealOblast.OptionTypeAgenda = default(BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda);
            this.bbiRealOblast.OptionTypeRecord = default(BRILAVIO.BriroVio.Client.Global.OptionTypeRecord);
            this.bbiRealOblast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // ppmPruchod
            // 
            this.ppmPruchod.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRealObjekt, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRealOblast)});
            this.ppmPruchod.Manager = this.barManager;
            this.ppmPruchod.Name = "ppmPruchod";
            // 
            // gdcPravoPruchod
            // 
            resources.ApplyResources(this.gdcPravoPruchod, "gdcPravoPruchod");
            this.gdcPravoPruchod.MainView = this.gdvPravoPruchod;
            this.gdcPravoPruchod.Name = "gdcPravoPruchod";
            this.gdcPravoPruchod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPravoPruchod});
            // 
            // gdvPravoPruchod
            // 
            this.gdvPravoPruchod.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStavObjekt,
            this.colNazevObjekt,
            this.colTypObjekt,
            this.colStavOblast,
            this.colNazevOblast,
            this.colTypOblast,
            this.colInherited});
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Gainsboro;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colInherited;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.gdvPravoPruchod.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gdvPravoPruchod.GridControl = this.gdcPravoPruchod;
            this.gdvPravoPruchod.Name = "gdvPravoPruchod";
            this.gdvPravoPruchod.OptionsBehavior.Editable = false;
            this.gdvPravoPruchod.OptionsMenu.EnableColumnMenu = false;
            this.gdvPravoPruchod.OptionsMenu.EnableFooterMenu = false;
            this.gdvPravoPruchod.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdvPravoPruchod.OptionsSelection.MultiSelect = true;
            this.gdvPravoPruchod.OptionsView.ShowGroupPanel = false;
            this.gdvPravoPruchod.OptionsView.ShowIndicator = false;
            this.gdvPravoPruchod.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gdvPravoPruchod_SelectionChanged);
            this.gdvPravoPruchod.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvPravoPruchod_CustomDrawCell);
            this.gdvPravoPruchod.ShownEditor += new System.EventHandler(this.gdvPravoPruchod_ShownEditor);
            this.gdvPravoPruchod.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gdvPravoPruchod_ShowGridMenu);
            // 
            // colStavObjekt
            // 
            resources.ApplyResources(this.colStavObjekt, "colStavObjekt");
            this.colStavObjekt.FieldName = "StavObjekt";
            this.colStavObjekt.Name = "colStavObjekt";
            // 
            // colNazevObjekt
            // 
            resources.ApplyResources(this.colNazevObjekt, "colNazevObjekt");
            this.colNazevObjekt.FieldName = "IdObjekt";
            this.colNazevObjekt.Name = "colNazevObjekt";
            // 
            // colTypObjekt
            // 
            resources.ApplyResources(this.colTypObjekt, "colTypObjekt");
            this.colTypObjekt.FieldName = "TypObjekt";
            this.colTypObjekt.Name = "colTypObjekt";
            // 
            // colStavOblast
            // 
            resources.ApplyResources(this.colStavOblast, "colStavOblast");
            this.colStavOblast.FieldName = "StavOblast";
            this.colStavOblast.Name = "colStavOblast";
            // 
            // colNazevOblast
            // 
            resources.ApplyResources(this.colNazevOblast, "colNazevOblast");
            this.colNazevOblast.FieldName = "IdOblast";
            this.colNazevOblast.Name = "colNazevOblast";
            // 
            // colTypOblast
            // 
            resources.ApplyResources(this.colTypOblast, "colTypOblast");
            this.colTypOblast.FieldName = "TypOblast";
            this.colTypOblast.Name = "colTypOblast";
            // 
            // PruchodPravoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdcPravoPruchod);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PruchodPravoControl";
            this.Load += new System.EventHandler(this.PruchodPravoControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPruchod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPravoPruchod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPravoPruchod)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiAdd;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRemove;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiReal;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRealObjekt;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRealOblast;
        private DevExpress.XtraBars.PopupMenu ppmPruchod;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcPravoPruchod;
        private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvPravoPruchod;
        private DevExpress.XtraGrid.Columns.GridColumn colStavObjekt;
        private DevExpress.XtraGrid.Columns.GridColumn colNazevObjekt;
        private DevExpress.XtraGrid.Columns.GridColumn colTypObjekt;
        private DevExpress.XtraGrid.Columns.GridColumn colStavOblast;
        private DevExpress.XtraGrid.Columns.GridColumn colNazevOblast;
        private DevExpress.XtraGrid.Columns.GridColumn colTypOblast;
        private DevExpress.XtraGrid.Columns.GridColumn colInherited;
    }
}
