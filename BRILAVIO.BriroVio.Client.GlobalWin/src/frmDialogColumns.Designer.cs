namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	partial class frmDialogColumns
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogColumns));
			this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.tbcNastaveni = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
			this.tbpZobrazeni = new DevExpress.XtraTab.XtraTabPage();
			this.pnlZobrazeniC = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.gdcZobrazeni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
			this.bdsBindSourceShowTrue = new System.Windows.Forms.BindingSource(this.components);
			this.gdvZobrazeni = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
			this.gdvColZobPolozka = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdvColZobAgenda = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdvColZobVisibleIndex = new DevExpress.XtraGrid.Columns.GridColumn();
			this.spbZobrazeniDown = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbZobrazeniUp = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.lblZobrazeniTrue = new DevExpress.XtraEditors.LabelControl();
			this.pnlZobrazeniB = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.spbZobrazeniRemoveAll = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbZobrazeniRemove = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbZobrazeniAdd = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.pnlZobrazeniA = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.lblZobrazeniAll = new DevExpress.XtraEditors.LabelControl();
			this.trlZobrazeni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.trlColZobCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trlColZobPoradi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bdsBindSourceShowAll = new System.Windows.Forms.BindingSource(this.components);
			this.tbpTrideni = new DevExpress.XtraTab.XtraTabPage();
			this.pnlTrideniC = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.gdcTrideni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
			this.bdsBindSourceSortTrue = new System.Windows.Forms.BindingSource(this.components);
			this.gdvTrideni = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
			this.gdvColTridPolozka = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdvColTridAgenda = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdvColTridSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gdvColTridSortIndex = new DevExpress.XtraGrid.Columns.GridColumn();
			this.spbTrideniDown = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbTrideniUp = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.lblTrideniTrue = new DevExpress.XtraEditors.LabelControl();
			this.pnlTrideniB = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.spbTrideniRemoveAll = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbTrideniRemove = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.spbTrideniAdd = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
			this.pnlTrideniA = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.lblTrideniAll = new DevExpress.XtraEditors.LabelControl();
			this.trlTrideni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.trlColTridCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trlColTridPoradi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.bdsBindSourceSortAll = new System.Windows.Forms.BindingSource(this.components);
			this.tbpFiltr = new DevExpress.XtraTab.XtraTabPage();
			this.fctFilterControl = new DevExpress.XtraEditors.FilterControl();
			this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
			this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.tbcNastaveni)).BeginInit();
			this.tbcNastaveni.SuspendLayout();
			this.tbpZobrazeni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniC)).BeginInit();
			this.pnlZobrazeniC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdcZobrazeni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceShowTrue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdvZobrazeni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniB)).BeginInit();
			this.pnlZobrazeniB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniA)).BeginInit();
			this.pnlZobrazeniA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlZobrazeni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceShowAll)).BeginInit();
			this.tbpTrideni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniC)).BeginInit();
			this.pnlTrideniC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdcTrideni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceSortTrue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdvTrideni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniB)).BeginInit();
			this.pnlTrideniB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniA)).BeginInit();
			this.pnlTrideniA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlTrideni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceSortAll)).BeginInit();
			this.tbpFiltr.SuspendLayout();
			this.SuspendLayout();
			// 
			// editorRow1
			// 
			resources.ApplyResources(this.editorRow1, "editorRow1");
			// 
			// tbcNastaveni
			// 
			resources.ApplyResources(this.tbcNastaveni, "tbcNastaveni");
			this.tbcNastaveni.EditAble = false;
			this.tbcNastaveni.Name = "tbcNastaveni";
			this.tbcNastaveni.SelectedTabPage = this.tbpZobrazeni;
			this.tbcNastaveni.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.tbpZobrazeni,
				this.tbpTrideni,
				this.tbpFiltr});
			this.tbcNastaveni.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tbcNastaveni_SelectedPageChanged);
			// 
			// tbpZobrazeni
			// 
			this.tbpZobrazeni.Controls.Add(this.pnlZobrazeniC);
			this.tbpZobrazeni.Controls.Add(this.pnlZobrazeniB);
			this.tbpZobrazeni.Controls.Add(this.pnlZobrazeniA);
			this.tbpZobrazeni.ImageIndex = 12;
			this.tbpZobrazeni.Name = "tbpZobrazeni";
			resources.ApplyResources(this.tbpZobrazeni, "tbpZobrazeni");
			// 
			// pnlZobrazeniC
			// 
			resources.ApplyResources(this.pnlZobrazeniC, "pnlZobrazeniC");
			this.pnlZobrazeniC.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlZobrazeniC.Appearance.Options.UseBackColor = true;
			this.pnlZobrazeniC.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlZobrazeniC.Controls.Add(this.gdcZobrazeni);
			this.pnlZobrazeniC.Controls.Add(this.spbZobrazeniDown);
			this.pnlZobrazeniC.Controls.Add(this.spbZobrazeniUp);
			this.pnlZobrazeniC.Controls.Add(this.lblZobrazeniTrue);
			this.pnlZobrazeniC.EditAble = false;
			this.pnlZobrazeniC.Name = "pnlZobrazeniC";
			// 
			// gdcZobrazeni
			// 
			this.gdcZobrazeni.AllowDrop = true;
			resources.ApplyResources(this.gdcZobrazeni, "gdcZobrazeni");
			this.gdcZobrazeni.DataSource = this.bdsBindSourceShowTrue;
			this.gdcZobrazeni.MainView = this.gdvZobrazeni;
			this.gdcZobrazeni.Name = "gdcZobrazeni";
			this.gdcZobrazeni.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gdvZobrazeni});
			this.gdcZobrazeni.DragOver += new System.Windows.Forms.DragEventHandler(this.gdcZobrazeniTrideni_DragOver);
			this.gdcZobrazeni.DragDrop += new System.Windows.Forms.DragEventHandler(this.gdcZobrazeni_DragDrop);
			this.gdcZobrazeni.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gdcZobrazeniTrideni_MouseMove);
			this.gdcZobrazeni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gdcZobrazeniTrideni_MouseDown);
			// 
			// gdvZobrazeni
			// 
			this.gdvZobrazeni.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gdvColZobPolozka,
				this.gdvColZobAgenda,
				this.gdvColZobVisibleIndex});
			this.gdvZobrazeni.GridControl = this.gdcZobrazeni;
			this.gdvZobrazeni.Name = "gdvZobrazeni";
			this.gdvZobrazeni.OptionsBehavior.Editable = false;
			this.gdvZobrazeni.OptionsCustomization.AllowFilter = false;
			this.gdvZobrazeni.OptionsCustomization.AllowGroup = false;
			this.gdvZobrazeni.OptionsCustomization.AllowSort = false;
			this.gdvZobrazeni.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gdvZobrazeni.OptionsFilter.AllowFilterEditor = false;
			this.gdvZobrazeni.OptionsFilter.AllowMRUFilterList = false;
			this.gdvZobrazeni.OptionsMenu.EnableColumnMenu = false;
			this.gdvZobrazeni.OptionsMenu.EnableFooterMenu = false;
			this.gdvZobrazeni.OptionsMenu.EnableGroupPanelMenu = false;
			this.gdvZobrazeni.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gdvZobrazeni.OptionsView.ShowGroupPanel = false;
			this.gdvZobrazeni.OptionsView.ShowHorzLines = false;
			this.gdvZobrazeni.OptionsView.ShowIndicator = false;
			this.gdvZobrazeni.OptionsView.ShowVertLines = false;
			this.gdvZobrazeni.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gdvColZobVisibleIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gdvZobrazeni.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdvZobrazeni_FocusedRowChanged);
			this.gdvZobrazeni.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvZobrazeniTrideni_CustomDrawCell);
			this.gdvZobrazeni.DoubleClick += new System.EventHandler(this.gdvZobrazeni_DoubleClick);
			// 
			// gdvColZobPolozka
			// 
			resources.ApplyResources(this.gdvColZobPolozka, "gdvColZobPolozka");
			this.gdvColZobPolozka.FieldName = "AliasColumn";
			this.gdvColZobPolozka.Name = "gdvColZobPolozka";
			this.gdvColZobPolozka.OptionsColumn.AllowFocus = false;
			// 
			// gdvColZobAgenda
			// 
			resources.ApplyResources(this.gdvColZobAgenda, "gdvColZobAgenda");
			this.gdvColZobAgenda.FieldName = "CaptionJoin";
			this.gdvColZobAgenda.Name = "gdvColZobAgenda";
			this.gdvColZobAgenda.OptionsColumn.AllowFocus = false;
			// 
			// gdvColZobVisibleIndex
			// 
			resources.ApplyResources(this.gdvColZobVisibleIndex, "gdvColZobVisibleIndex");
			this.gdvColZobVisibleIndex.FieldName = "VisibleIndex";
			this.gdvColZobVisibleIndex.Name = "gdvColZobVisibleIndex";
			// 
			// spbZobrazeniDown
			// 
			this.spbZobrazeniDown.AcceptEditAbleSettingForEnabled = true;
			resources.ApplyResources(this.spbZobrazeniDown, "spbZobrazeniDown");
			this.spbZobrazeniDown.EditAble = true;
			this.spbZobrazeniDown.ImageIndex = 130;
			this.spbZobrazeniDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.spbZobrazeniDown.Name = "spbZobrazeniDown";
			this.spbZobrazeniDown.Click += new System.EventHandler(this.spbZobrazeniUpDown_Click);
			// 
			// spbZobrazeniUp
			// 
			this.spbZobrazeniUp.AcceptEditAbleSettingForEnabled = true;
			resources.ApplyResources(this.spbZobrazeniUp, "spbZobrazeniUp");
			this.spbZobrazeniUp.EditAble = true;
			this.spbZobrazeniUp.ImageIndex = 129;
			this.spbZobrazeniUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.spbZobrazeniUp.Name = "spbZobrazeniUp";
			this.spbZobrazeniUp.Click += new System.EventHandler(this.spbZobrazeniUpDown_Click);
			// 
			// lblZobrazeniTrue
			// 
			resources.ApplyResources(this.lblZobrazeniTrue, "lblZobrazeniTrue");
			this.lblZobrazeniTrue.Name = "lblZobrazeniTrue";
			// 
			// pnlZobrazeniB
			// 
			resources.ApplyResources(this.pnlZobrazeniB, "pnlZobrazeniB");
			this.pnlZobrazeniB.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlZobrazeniB.Appearance.Options.UseBackColor = true;
			this.pnlZobrazeniB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlZobrazeniB.Controls.Add(this.spbZobrazeniRemoveAll);
			this.pnlZobrazeniB.Controls.Add(this.spbZobrazeniRemove);
			this.pnlZobrazeniB.Controls.Add(this.spbZobrazeniAdd);
			this.pnlZobrazeniB.EditAble = false;
			this.pnlZobrazeniB.Name = "pnlZobrazeniB";
			// 
			// spbZobrazeniRemoveAll
			// 
			this.spbZobrazeniRemoveAll.AcceptEditAbleSettingForEnabled = true;
			this.spbZobrazeniRemoveAll.EditAble = true;
			this.spbZobrazeniRemoveAll.ImageIndex = 126;
			this.spbZobrazeniRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbZobrazeniRemoveAll, "spbZobrazeniRemoveAll");
			this.spbZobrazeniRemoveAll.Name = "spbZobrazeniRemoveAll";
			this.spbZobrazeniRemoveAll.Click += new System.EventHandler(this.spbZobrazeniAddRemove_Click);
			// 
			// spbZobrazeniRemove
			// 
			this.spbZobrazeniRemove.AcceptEditAbleSettingForEnabled = true;
			this.spbZobrazeniRemove.EditAble = true;
			this.spbZobrazeniRemove.ImageIndex = 127;
			this.spbZobrazeniRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbZobrazeniRemove, "spbZobrazeniRemove");
			this.spbZobrazeniRemove.Name = "spbZobrazeniRemove";
			this.spbZobrazeniRemove.Click += new System.EventHandler(this.spbZobrazeniAddRemove_Click);
			// 
			// spbZobrazeniAdd
			// 
			this.spbZobrazeniAdd.AcceptEditAbleSettingForEnabled = true;
			this.spbZobrazeniAdd.EditAble = true;
			this.spbZobrazeniAdd.ImageIndex = 128;
			this.spbZobrazeniAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbZobrazeniAdd, "spbZobrazeniAdd");
			this.spbZobrazeniAdd.Name = "spbZobrazeniAdd";
			this.spbZobrazeniAdd.Click += new System.EventHandler(this.spbZobrazeniAddRemove_Click);
			// 
			// pnlZobrazeniA
			// 
			resources.ApplyResources(this.pnlZobrazeniA, "pnlZobrazeniA");
			this.pnlZobrazeniA.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlZobrazeniA.Appearance.Options.UseBackColor = true;
			this.pnlZobrazeniA.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlZobrazeniA.Controls.Add(this.lblZobrazeniAll);
			this.pnlZobrazeniA.Controls.Add(this.trlZobrazeni);
			this.pnlZobrazeniA.EditAble = false;
			this.pnlZobrazeniA.Name = "pnlZobrazeniA";
			// 
			// lblZobrazeniAll
			// 
			resources.ApplyResources(this.lblZobrazeniAll, "lblZobrazeniAll");
			this.lblZobrazeniAll.Name = "lblZobrazeniAll";
			// 
			// trlZobrazeni
			// 
			resources.ApplyResources(this.trlZobrazeni, "trlZobrazeni");
			this.trlZobrazeni.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.trlColZobCaption,
				this.trlColZobPoradi});
			this.trlZobrazeni.DataSource = this.bdsBindSourceShowAll;
			this.trlZobrazeni.EditAble = false;
			this.trlZobrazeni.KeyFieldName = "Alias";
			this.trlZobrazeni.Name = "trlZobrazeni";
			this.trlZobrazeni.OptionsBehavior.DragNodes = true;
			this.trlZobrazeni.OptionsBehavior.Editable = false;
			this.trlZobrazeni.OptionsView.ShowColumns = false;
			this.trlZobrazeni.OptionsView.ShowHorzLines = false;
			this.trlZobrazeni.OptionsView.ShowIndicator = false;
			this.trlZobrazeni.OptionsView.ShowVertLines = false;
			this.trlZobrazeni.ParentFieldName = "ParentAlias";
			this.trlZobrazeni.RootValue = null;
			this.trlZobrazeni.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.trlZobrazeniTrideni_CalcNodeDragImageIndex);
			this.trlZobrazeni.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trlZobrazeni_CustomDrawNodeCell);
			this.trlZobrazeni.DragOver += new System.Windows.Forms.DragEventHandler(this.trlZobrazeniTrideni_DragOver);
			this.trlZobrazeni.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trlZobrazeni_FocusedNodeChanged);
			this.trlZobrazeni.DoubleClick += new System.EventHandler(this.trlZobrazeni_DoubleClick);
			this.trlZobrazeni.DragDrop += new System.Windows.Forms.DragEventHandler(this.trlZobrazeniTrideni_DragDrop);
			this.trlZobrazeni.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.trlZobrazeniTrideni_GiveFeedback);
			// 
			// trlColZobCaption
			// 
			resources.ApplyResources(this.trlColZobCaption, "trlColZobCaption");
			this.trlColZobCaption.FieldName = "Caption";
			this.trlColZobCaption.Name = "trlColZobCaption";
			this.trlColZobCaption.OptionsColumn.AllowFocus = false;
			// 
			// trlColZobPoradi
			// 
			resources.ApplyResources(this.trlColZobPoradi, "trlColZobPoradi");
			this.trlColZobPoradi.FieldName = "Poradi";
			this.trlColZobPoradi.Name = "trlColZobPoradi";
			// 
			// tbpTrideni
			// 
			this.tbpTrideni.Controls.Add(this.pnlTrideniC);
			this.tbpTrideni.Controls.Add(this.pnlTrideniB);
			this.tbpTrideni.Controls.Add(this.pnlTrideniA);
			this.tbpTrideni.ImageIndex = 21;
			this.tbpTrideni.Name = "tbpTrideni";
			resources.ApplyResources(this.tbpTrideni, "tbpTrideni");
			// 
			// pnlTrideniC
			// 
			resources.ApplyResources(this.pnlTrideniC, "pnlTrideniC");
			this.pnlTrideniC.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlTrideniC.Appearance.Options.UseBackColor = true;
			this.pnlTrideniC.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTrideniC.Controls.Add(this.gdcTrideni);
			this.pnlTrideniC.Controls.Add(this.spbTrideniDown);
			this.pnlTrideniC.Controls.Add(this.spbTrideniUp);
			this.pnlTrideniC.Controls.Add(this.lblTrideniTrue);
			this.pnlTrideniC.EditAble = false;
			this.pnlTrideniC.Name = "pnlTrideniC";
			// 
			// gdcTrideni
			// 
			this.gdcTrideni.AllowDrop = true;
			resources.ApplyResources(this.gdcTrideni, "gdcTrideni");
			this.gdcTrideni.DataSource = this.bdsBindSourceSortTrue;
			this.gdcTrideni.MainView = this.gdvTrideni;
			this.gdcTrideni.Name = "gdcTrideni";
			this.gdcTrideni.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gdvTrideni});
			this.gdcTrideni.DragOver += new System.Windows.Forms.DragEventHandler(this.gdcZobrazeniTrideni_DragOver);
			this.gdcTrideni.DragDrop += new System.Windows.Forms.DragEventHandler(this.gdcTrideni_DragDrop);
			this.gdcTrideni.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gdcZobrazeniTrideni_MouseMove);
			this.gdcTrideni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gdcZobrazeniTrideni_MouseDown);
			// 
			// gdvTrideni
			// 
			this.gdvTrideni.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gdvColTridPolozka,
				this.gdvColTridAgenda,
				this.gdvColTridSortOrder,
				this.gdvColTridSortIndex});
			this.gdvTrideni.GridControl = this.gdcTrideni;
			this.gdvTrideni.Name = "gdvTrideni";
			this.gdvTrideni.OptionsCustomization.AllowFilter = false;
			this.gdvTrideni.OptionsCustomization.AllowGroup = false;
			this.gdvTrideni.OptionsCustomization.AllowSort = false;
			this.gdvTrideni.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gdvTrideni.OptionsFilter.AllowFilterEditor = false;
			this.gdvTrideni.OptionsFilter.AllowMRUFilterList = false;
			this.gdvTrideni.OptionsMenu.EnableColumnMenu = false;
			this.gdvTrideni.OptionsMenu.EnableFooterMenu = false;
			this.gdvTrideni.OptionsMenu.EnableGroupPanelMenu = false;
			this.gdvTrideni.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gdvTrideni.OptionsView.ShowGroupPanel = false;
			this.gdvTrideni.OptionsView.ShowHorzLines = false;
			this.gdvTrideni.OptionsView.ShowIndicator = false;
			this.gdvTrideni.OptionsView.ShowVertLines = false;
			this.gdvTrideni.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gdvColTridSortIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gdvTrideni.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdvTrideni_FocusedRowChanged);
			this.gdvTrideni.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvZobrazeniTrideni_CustomDrawCell);
			this.gdvTrideni.DoubleClick += new System.EventHandler(this.gdvTrideni_DoubleClick);
			// 
			// gdvColTridPolozka
			// 
			resources.ApplyResources(this.gdvColTridPolozka, "gdvColTridPolozka");
			this.gdvColTridPolozka.FieldName = "AliasColumn";
			this.gdvColTridPolozka.Name = "gdvColTridPolozka";
			this.gdvColTridPolozka.OptionsColumn.AllowEdit = false;
			this.gdvColTridPolozka.OptionsColumn.AllowFocus = false;
			this.gdvColTridPolozka.OptionsColumn.ReadOnly = true;
			// 
			// gdvColTridAgenda
			// 
			resources.ApplyResources(this.gdvColTridAgenda, "gdvColTridAgenda");
			this.gdvColTridAgenda.FieldName = "CaptionJoin";
			this.gdvColTridAgenda.Name = "gdvColTridAgenda";
			this.gdvColTridAgenda.OptionsColumn.AllowEdit = false;
			this.gdvColTridAgenda.OptionsColumn.AllowFocus = false;
			this.gdvColTridAgenda.OptionsColumn.ReadOnly = true;
			// 
			// gdvColTridSortOrder
			// 
			resources.ApplyResources(this.gdvColTridSortOrder, "gdvColTridSortOrder");
			this.gdvColTridSortOrder.FieldName = "SortOrder";
			this.gdvColTridSortOrder.Name = "gdvColTridSortOrder";
			// 
			// gdvColTridSortIndex
			// 
			resources.ApplyResources(this.gdvColTridSortIndex, "gdvColTridSortIndex");
			this.gdvColTridSortIndex.FieldName = "SortIndex";
			this.gdvColTridSortIndex.Name = "gdvColTridSortIndex";
			// 
			// spbTrideniDown
			// 
			this.spbTrideniDown.AcceptEditAbleSettingForEnabled = true;
			resources.ApplyResources(this.spbTrideniDown, "spbTrideniDown");
			this.spbTrideniDown.EditAble = true;
			this.spbTrideniDown.ImageIndex = 130;
			this.spbTrideniDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.spbTrideniDown.Name = "spbTrideniDown";
			this.spbTrideniDown.Click += new System.EventHandler(this.spbTrideniUpDown_Click);
			// 
			// spbTrideniUp
			// 
			this.spbTrideniUp.AcceptEditAbleSettingForEnabled = true;
			resources.ApplyResources(this.spbTrideniUp, "spbTrideniUp");
			this.spbTrideniUp.EditAble = true;
			this.spbTrideniUp.ImageIndex = 129;
			this.spbTrideniUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.spbTrideniUp.Name = "spbTrideniUp";
			this.spbTrideniUp.Click += new System.EventHandler(this.spbTrideniUpDown_Click);
			// 
			// lblTrideniTrue
			// 
			resources.ApplyResources(this.lblTrideniTrue, "lblTrideniTrue");
			this.lblTrideniTrue.Name = "lblTrideniTrue";
			// 
			// pnlTrideniB
			// 
			resources.ApplyResources(this.pnlTrideniB, "pnlTrideniB");
			this.pnlTrideniB.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlTrideniB.Appearance.Options.UseBackColor = true;
			this.pnlTrideniB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTrideniB.Controls.Add(this.spbTrideniRemoveAll);
			this.pnlTrideniB.Controls.Add(this.spbTrideniRemove);
			this.pnlTrideniB.Controls.Add(this.spbTrideniAdd);
			this.pnlTrideniB.EditAble = false;
			this.pnlTrideniB.Name = "pnlTrideniB";
			// 
			// spbTrideniRemoveAll
			// 
			this.spbTrideniRemoveAll.AcceptEditAbleSettingForEnabled = true;
			this.spbTrideniRemoveAll.EditAble = true;
			this.spbTrideniRemoveAll.ImageIndex = 126;
			this.spbTrideniRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbTrideniRemoveAll, "spbTrideniRemoveAll");
			this.spbTrideniRemoveAll.Name = "spbTrideniRemoveAll";
			this.spbTrideniRemoveAll.Click += new System.EventHandler(this.spbTrideniAddRemove_Click);
			// 
			// spbTrideniRemove
			// 
			this.spbTrideniRemove.AcceptEditAbleSettingForEnabled = true;
			this.spbTrideniRemove.EditAble = true;
			this.spbTrideniRemove.ImageIndex = 127;
			this.spbTrideniRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbTrideniRemove, "spbTrideniRemove");
			this.spbTrideniRemove.Name = "spbTrideniRemove";
			this.spbTrideniRemove.Click += new System.EventHandler(this.spbTrideniAddRemove_Click);
			// 
			// spbTrideniAdd
			// 
			this.spbTrideniAdd.AcceptEditAbleSettingForEnabled = true;
			this.spbTrideniAdd.EditAble = true;
			this.spbTrideniAdd.ImageIndex = 128;
			this.spbTrideniAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.spbTrideniAdd, "spbTrideniAdd");
			this.spbTrideniAdd.Name = "spbTrideniAdd";
			this.spbTrideniAdd.Click += new System.EventHandler(this.spbTrideniAddRemove_Click);
			// 
			// pnlTrideniA
			// 
			resources.ApplyResources(this.pnlTrideniA, "pnlTrideniA");
			this.pnlTrideniA.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlTrideniA.Appearance.Options.UseBackColor = true;
			this.pnlTrideniA.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTrideniA.Controls.Add(this.lblTrideniAll);
			this.pnlTrideniA.Controls.Add(this.trlTrideni);
			this.pnlTrideniA.EditAble = false;
			this.pnlTrideniA.Name = "pnlTrideniA";
			// 
			// lblTrideniAll
			// 
			resources.ApplyResources(this.lblTrideniAll, "lblTrideniAll");
			this.lblTrideniAll.Name = "lblTrideniAll";
			// 
			// trlTrideni
			// 
			resources.ApplyResources(this.trlTrideni, "trlTrideni");
			this.trlTrideni.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.trlColTridCaption,
				this.trlColTridPoradi});
			this.trlTrideni.DataSource = this.bdsBindSourceSortAll;
			this.trlTrideni.EditAble = false;
			this.trlTrideni.KeyFieldName = "Alias";
			this.trlTrideni.Name = "trlTrideni";
			this.trlTrideni.OptionsBehavior.DragNodes = true;
			this.trlTrideni.OptionsBehavior.Editable = false;
			this.trlTrideni.OptionsView.ShowColumns = false;
			this.trlTrideni.OptionsView.ShowHorzLines = false;
			this.trlTrideni.OptionsView.ShowIndicator = false;
			this.trlTrideni.OptionsView.ShowVertLines = false;
			this.trlTrideni.ParentFieldName = "ParentAlias";
			this.trlTrideni.RootValue = null;
			this.trlTrideni.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.trlZobrazeniTrideni_CalcNodeDragImageIndex);
			this.trlTrideni.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trlTrideni_CustomDrawNodeCell);
			this.trlTrideni.DragOver += new System.Windows.Forms.DragEventHandler(this.trlZobrazeniTrideni_DragOver);
			this.trlTrideni.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trlTrideni_FocusedNodeChanged);
			this.trlTrideni.DoubleClick += new System.EventHandler(this.trlTrideni_DoubleClick);
			this.trlTrideni.DragDrop += new System.Windows.Forms.DragEventHandler(this.trlZobrazeniTrideni_DragDrop);
			this.trlTrideni.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.trlZobrazeniTrideni_GiveFeedback);
			// 
			// trlColTridCaption
			// 
			resources.ApplyResources(this.trlColTridCaption, "trlColTridCaption");
			this.trlColTridCaption.FieldName = "Caption";
			this.trlColTridCaption.Name = "trlColTridCaption";
			this.trlColTridCaption.OptionsColumn.AllowFocus = false;
			// 
			// trlColTridPoradi
			// 
			resources.ApplyResources(this.trlColTridPoradi, "trlColTridPoradi");
			this.trlColTridPoradi.FieldName = "Poradi";
			this.trlColTridPoradi.Name = "trlColTridPoradi";
			// 
			// tbpFiltr
			// 
			this.tbpFiltr.Controls.Add(this.fctFilterControl);
			this.tbpFiltr.ImageIndex = 22;
			this.tbpFiltr.Name = "tbpFiltr";
			resources.ApplyResources(this.tbpFiltr, "tbpFiltr");
			// 
			// fctFilterControl
			// 
			this.fctFilterControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			resources.ApplyResources(this.fctFilterControl, "fctFilterControl");
			this.fctFilterControl.Name = "fctFilterControl";
			this.fctFilterControl.ShowGroupCommandsIcon = true;
			this.fctFilterControl.ShowOperandTypeIcon = true;
			this.fctFilterControl.SortFilterColumns = false;
			// 
			// sbtOK
			// 
			resources.ApplyResources(this.sbtOK, "sbtOK");
			this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sbtOK.Name = "sbtOK";
			this.sbtOK.Click += new System.EventHandler(this.sbtOK_Click);
			// 
			// sbtStorno
			// 
			resources.ApplyResources(this.sbtStorno, "sbtStorno");
			this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbtStorno.Name = "sbtStorno";
			this.sbtStorno.Click += new System.EventHandler(this.sbtStorno_Click);
			// 
			// frmDialogColumns
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.sbtStorno);
			this.Controls.Add(this.sbtOK);
			this.Controls.Add(this.tbcNastaveni);
			this.Name = "frmDialogColumns";
			this.Load += new System.EventHandler(this.frmDialogColumn_Load);
			this.SizeChanged += new System.EventHandler(this.frmDialogColumn_SizeChanged);
			this.Shown += new System.EventHandler(this.frmDialogColumns_Shown);
			((System.ComponentModel.ISupportInitialize)(this.tbcNastaveni)).EndInit();
			this.tbcNastaveni.ResumeLayout(false);
			this.tbpZobrazeni.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniC)).EndInit();
			this.pnlZobrazeniC.ResumeLayout(false);
			this.pnlZobrazeniC.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdcZobrazeni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceShowTrue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdvZobrazeni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniB)).EndInit();
			this.pnlZobrazeniB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlZobrazeniA)).EndInit();
			this.pnlZobrazeniA.ResumeLayout(false);
			this.pnlZobrazeniA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlZobrazeni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceShowAll)).EndInit();
			this.tbpTrideni.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniC)).EndInit();
			this.pnlTrideniC.ResumeLayout(false);
			this.pnlTrideniC.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdcTrideni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceSortTrue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdvTrideni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniB)).EndInit();
			this.pnlTrideniB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlTrideniA)).EndInit();
			this.pnlTrideniA.ResumeLayout(false);
			this.pnlTrideniA.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlTrideni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsBindSourceSortAll)).EndInit();
			this.tbpFiltr.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
		private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tbcNastaveni;
		private DevExpress.XtraTab.XtraTabPage tbpZobrazeni;
		private DevExpress.XtraTab.XtraTabPage tbpTrideni;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlZobrazeniA;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlZobrazeni;
		private DevExpress.XtraEditors.LabelControl lblZobrazeniTrue;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlZobrazeniB;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbZobrazeniAdd;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbZobrazeniRemoveAll;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbZobrazeniRemove;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlZobrazeniC;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbZobrazeniDown;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbZobrazeniUp;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcZobrazeni;
		private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvZobrazeni;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColZobPolozka;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColZobAgenda;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColZobVisibleIndex;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlColZobCaption;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlColZobPoradi;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlTrideniB;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbTrideniRemoveAll;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbTrideniRemove;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbTrideniAdd;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlTrideniA;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlTrideni;
		private DevExpress.XtraEditors.LabelControl lblTrideniAll;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlTrideniC;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcTrideni;
		private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvTrideni;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColTridPolozka;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColTridAgenda;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColTridSortIndex;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbTrideniDown;
		private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbTrideniUp;
		private DevExpress.XtraEditors.LabelControl lblTrideniTrue;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlColTridCaption;
		private DevExpress.XtraTreeList.Columns.TreeListColumn trlColTridPoradi;
		private DevExpress.XtraGrid.Columns.GridColumn gdvColTridSortOrder;
		private DevExpress.XtraTab.XtraTabPage tbpFiltr;
		private DevExpress.XtraEditors.FilterControl fctFilterControl;
		private System.Windows.Forms.BindingSource bdsBindSourceShowAll;
		private System.Windows.Forms.BindingSource bdsBindSourceShowTrue;
		private System.Windows.Forms.BindingSource bdsBindSourceSortAll;
		private System.Windows.Forms.BindingSource bdsBindSourceSortTrue;
		private DevExpress.XtraEditors.LabelControl lblZobrazeniAll;
		private DevExpress.XtraEditors.SimpleButton sbtOK;
		private DevExpress.XtraEditors.SimpleButton sbtStorno;
	}
}
