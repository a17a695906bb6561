namespace BRILAVIO.BriroVio.Client.BaseWin
{
    partial class CinnostObjektControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CinnostObjektControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.ppmAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiAddA = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddB = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddC = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemove = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gdcList = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colObjekt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStornoval = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStornoCas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStornoDuvod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsImageBoxPravo = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ppmVlastnici = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsImageBoxPravo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmVlastnici)).BeginInit();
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
            this.bbiAddA,
            this.bbiAddB,
            this.bbiAddC});
            this.barManager.MaxItemId = 5;
            // 
            // bar
            // 
            this.bar.BarName = "Custom 3";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar, "bar");
            // 
            // bbiAdd
            // 
            this.bbiAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.bbiAdd, "bbiAdd");
            this.bbiAdd.DropDownControl = this.ppmAdd;
            this.bbiAdd.Id = 0;
            this.bbiAdd.ImageIndex = 57;
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiAdd.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
            this.bbiAdd.Tag = "0";
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // ppmAdd
            // 
            this.ppmAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddA),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddB),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddC)});
            this.ppmAdd.Manager = this.barManager;
            this.ppmAdd.Name = "ppmAdd";
            // 
            // bbiAddA
            // 
            resources.ApplyResources(this.bbiAddA, "bbiAddA");
            this.bbiAddA.Id = 2;
            this.bbiAddA.Name = "bbiAddA";
            this.bbiAddA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiAddB
            // 
            resources.ApplyResources(this.bbiAddB, "bbiAddB");
            this.bbiAddB.Id = 3;
            this.bbiAddB.Name = "bbiAddB";
            this.bbiAddB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiAddC
            // 
            resources.ApplyResources(this.bbiAddC, "bbiAddC");
            this.bbiAddC.Id = 4;
            this.bbiAddC.Name = "bbiAddC";
            this.bbiAddC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRemove
            // 
            resources.ApplyResources(this.bbiRemove, "bbiRemove");
            this.bbiRemove.Id = 1;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiRemove.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // gdcList
            // 
            resources.ApplyResources(this.gdcList, "gdcList");
            this.gdcList.MainView = this.gdvList;
            this.gdcList.Name = "gdcList";
            this.gdcList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsImageBoxPravo});
            this.gdcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvList});
            // 
            // gdvList
            // 
            this.gdvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colObjekt,
            this.colStornoval,
            this.colStornoCas,
            this.colStornoDuvod});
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
            this.gdvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvList_CustomDrawCell);
            this.gdvList.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gdvList_ShowGridMenu);
            // 
            // colObjekt
            // 
            resources.ApplyResources(this.colObjekt, "colObjekt");
            this.colObjekt.FieldName = "ObjektDescription";
            this.colObjekt.Name = "colObjekt";
            // 
            // colStornoval
            // 
            resources.ApplyResources(this.colStornoval, "colStornoval");
            this.colStornoval.FieldName = "Stornoval";
            this.colStornoval.Name = "colStornoval";
            // 
            // colStornoCas
            // 
            resources.ApplyResources(this.colStornoCas, "colStornoCas");
            this.colStornoCas.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colStornoCas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStornoCas.FieldName = "StornoCas";
            this.colStornoCas.Name = "colStornoCas";
            // 
            // colStornoDuvod
            // 
            resources.ApplyResources(this.colStornoDuvod, "colStornoDuvod");
            this.colStornoDuvod.FieldName = "StornoDuvod";
            this.colStornoDuvod.Name = "colStornoDuvod";
            // 
            // rpsImageBoxPravo
            // 
            resources.ApplyResources(this.rpsImageBoxPravo, "rpsImageBoxPravo");
            this.rpsImageBoxPravo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsImageBoxPravo.Buttons"))), resources.GetString("rpsImageBoxPravo.Buttons1"), ((int)(resources.GetObject("rpsImageBoxPravo.Buttons2"))), ((bool)(resources.GetObject("rpsImageBoxPravo.Buttons3"))), ((bool)(resources.GetObject("rpsImageBoxPravo.Buttons4"))), ((bool)(resources.GetObject("rpsImageBoxPravo.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpsImageBoxPravo.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rpsImageBoxPravo.Buttons7"), null, null, ((bool)(resources.GetObject("rpsImageBoxPravo.Buttons8"))))});
            this.rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsImageBoxPravo.Items"), resources.GetObject("rpsImageBoxPravo.Items1"), ((int)(resources.GetObject("rpsImageBoxPravo.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsImageBoxPravo.Items3"), resources.GetObject("rpsImageBoxPravo.Items4"), ((int)(resources.GetObject("rpsImageBoxPravo.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsImageBoxPravo.Items6"), resources.GetObject("rpsImageBoxPravo.Items7"), ((int)(resources.GetObject("rpsImageBoxPravo.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsImageBoxPravo.Items9"), resources.GetObject("rpsImageBoxPravo.Items10"), ((int)(resources.GetObject("rpsImageBoxPravo.Items11"))))});
            this.rpsImageBoxPravo.Name = "rpsImageBoxPravo";
            this.rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // ppmVlastnici
            // 
            this.ppmVlastnici.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemove)});
            this.ppmVlastnici.Manager = this.barManager;
            this.ppmVlastnici.Name = "ppmVlastnici";
            // 
            // CinnostObjektControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdcList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CinnostObjektControl";
            this.Load += new System.EventHandler(this.CinnostObjektControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsImageBoxPravo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmVlastnici)).EndInit();
            this.ResumeLayout(false);

        }

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiAdd;
        private DevExpress.XtraBars.PopupMenu ppmAdd;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiRemove;
        private DevExpress.XtraBars.BarButtonItem bbiAddA;
        private DevExpress.XtraBars.BarButtonItem bbiAddB;
        private DevExpress.XtraBars.BarButtonItem bbiAddC;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcList;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvList;
        private DevExpress.XtraGrid.Columns.GridColumn colObjekt;
        private DevExpress.XtraGrid.Columns.GridColumn colStornoval;
        private DevExpress.XtraGrid.Columns.GridColumn colStornoCas;
        private DevExpress.XtraGrid.Columns.GridColumn colStornoDuvod;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsImageBoxPravo;
        private DevExpress.XtraBars.PopupMenu ppmVlastnici;
        private DevExpress.XtraBars.Bar bar;
    }
}
