namespace BRILAVIO.BriroVio.Client.AttendanceWin {
    partial class frmPruchodyHistorie {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gcPruchody;
        private DevExpress.XtraGrid.Columns.GridColumn colDen;
        private DevExpress.XtraGrid.Columns.GridColumn colCas;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colSmer;
        private DevExpress.XtraGrid.Columns.GridColumn colOperace;
        private DevExpress.XtraGrid.Columns.GridColumn colAktualizace;
        private DevExpress.XtraGrid.Columns.GridColumn colAktualizoval;
        private DevExpress.XtraGrid.Columns.GridColumn colPoznamka;
        private DevExpress.XtraGrid.Columns.GridColumn colIgnLimity;
        private DevExpress.XtraGrid.Columns.GridColumn colIgnZarovnani;
        private DevExpress.XtraGrid.Columns.GridColumn colSmazany;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPruchody;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeCas;
        private DevExpress.XtraBars.PopupMenu ppmPruchody;
        private DevExpress.XtraBars.BarButtonItem bbiObnovitZaznam;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPruchodyHistorie;
        private DevExpress.XtraGrid.Columns.GridColumn colRucni;
        private DevExpress.XtraGrid.Columns.GridColumn colCasHist;
        private DevExpress.XtraGrid.Columns.GridColumn colMzdovaSlozka;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colRucni = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSmazany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvPruchodyHistorie = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCasHist = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPruchody = new DevExpress.XtraGrid.GridControl();
            this.gvPruchody = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTimeCas = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colIgnLimity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIgnZarovnani = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSmer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAktualizace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAktualizoval = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoznamka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMzdovaSlozka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiObnovitZaznam = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ppmPruchody = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvPruchodyHistorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPruchody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPruchody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTimeCas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPruchody)).BeginInit();
            this.SuspendLayout();
            // 
            // colRucni
            // 
            this.colRucni.Caption = "Ruční";
            this.colRucni.FieldName = "Rucni";
            this.colRucni.Name = "colRucni";
            this.colRucni.OptionsColumn.AllowEdit = false;
            this.colRucni.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colSmazany
            // 
            this.colSmazany.Caption = "Neplatny";
            this.colSmazany.FieldName = "Smazany";
            this.colSmazany.Name = "colSmazany";
            this.colSmazany.OptionsColumn.AllowEdit = false;
            this.colSmazany.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gvPruchodyHistorie
            // 
            this.gvPruchodyHistorie.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCasHist});
            this.gvPruchodyHistorie.GridControl = this.gcPruchody;
            this.gvPruchodyHistorie.Name = "gvPruchodyHistorie";
            // 
            // colCasHist
            // 
            this.colCasHist.Caption = "Čas";
            this.colCasHist.FieldName = "Cas";
            this.colCasHist.Name = "colCasHist";
            this.colCasHist.Visible = true;
            this.colCasHist.VisibleIndex = 0;
            // 
            // gcPruchody
            // 
            this.gcPruchody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPruchody.Location = new System.Drawing.Point(0, 22);
            this.gcPruchody.MainView = this.gvPruchody;
            this.gcPruchody.Name = "gcPruchody";
            this.gcPruchody.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riTimeCas});
            this.gcPruchody.Size = new System.Drawing.Size(690, 317);
            this.gcPruchody.TabIndex = 4;
            this.gcPruchody.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPruchody,
            this.gvPruchodyHistorie});
            // 
            // gvPruchody
            // 
            this.gvPruchody.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDen,
            this.colCas,
            this.colIgnLimity,
            this.colIgnZarovnani,
            this.colSmer,
            this.colOperace,
            this.colAktualizace,
            this.colAktualizoval,
            this.colPoznamka,
            this.colSmazany,
            this.colRucni,
            this.colMzdovaSlozka});
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colRucni;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "True == [Rucni]";
            styleFormatCondition2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colSmazany;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition2.Expression = "True == [Smazany]";
            this.gvPruchody.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.gvPruchody.GridControl = this.gcPruchody;
            this.gvPruchody.GroupCount = 1;
            this.gvPruchody.Name = "gvPruchody";
            this.gvPruchody.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvPruchody.OptionsBehavior.Editable = false;
            this.gvPruchody.OptionsCustomization.AllowFilter = false;
            this.gvPruchody.OptionsCustomization.AllowGroup = false;
            this.gvPruchody.OptionsCustomization.AllowSort = false;
            this.gvPruchody.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvPruchody.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gvPruchody.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.AlwaysEnabled;
            this.gvPruchody.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvPruchody.OptionsFilter.AllowFilterEditor = false;
            this.gvPruchody.OptionsFilter.AllowMRUFilterList = false;
            this.gvPruchody.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPruchody.OptionsSelection.MultiSelect = true;
            this.gvPruchody.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvPruchody.OptionsView.ShowGroupPanel = false;
            this.gvPruchody.OptionsView.ShowIndicator = false;
            this.gvPruchody.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDen, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvPruchody.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gvPruchody_ShowGridMenu);
            // 
            // colDen
            // 
            this.colDen.Caption = "Den";
            this.colDen.DisplayFormat.FormatString = "d";
            this.colDen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDen.FieldName = "Den";
            this.colDen.GroupFormat.FormatString = "dd ddd";
            this.colDen.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDen.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Date;
            this.colDen.Name = "colDen";
            this.colDen.OptionsColumn.AllowEdit = false;
            this.colDen.OptionsColumn.ReadOnly = true;
            this.colDen.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colDen.Width = 76;
            // 
            // colCas
            // 
            this.colCas.Caption = "Čas";
            this.colCas.ColumnEdit = this.riTimeCas;
            this.colCas.DisplayFormat.FormatString = "HH:mm";
            this.colCas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCas.FieldName = "CasUdalosti";
            this.colCas.Name = "colCas";
            this.colCas.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colCas.Visible = true;
            this.colCas.VisibleIndex = 0;
            this.colCas.Width = 76;
            // 
            // riTimeCas
            // 
            this.riTimeCas.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riTimeCas.AutoHeight = false;
            this.riTimeCas.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riTimeCas.Mask.EditMask = "HH:mm";
            this.riTimeCas.Name = "riTimeCas";
            // 
            // colIgnLimity
            // 
            this.colIgnLimity.Caption = "Ignoroval limity";
            this.colIgnLimity.FieldName = "IgnorovatLimity";
            this.colIgnLimity.Name = "colIgnLimity";
            this.colIgnLimity.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colIgnLimity.Visible = true;
            this.colIgnLimity.VisibleIndex = 1;
            this.colIgnLimity.Width = 23;
            // 
            // colIgnZarovnani
            // 
            this.colIgnZarovnani.Caption = "Ignorovat Zarovnání";
            this.colIgnZarovnani.FieldName = "IgnorovatZarovnani";
            this.colIgnZarovnani.Name = "colIgnZarovnani";
            this.colIgnZarovnani.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colIgnZarovnani.Visible = true;
            this.colIgnZarovnani.VisibleIndex = 2;
            this.colIgnZarovnani.Width = 20;
            // 
            // colSmer
            // 
            this.colSmer.Caption = "Směr";
            this.colSmer.FieldName = "Prichod";
            this.colSmer.Name = "colSmer";
            this.colSmer.Visible = true;
            this.colSmer.VisibleIndex = 3;
            this.colSmer.Width = 107;
            // 
            // colOperace
            // 
            this.colOperace.Caption = "Operace";
            this.colOperace.FieldName = "Operace";
            this.colOperace.Name = "colOperace";
            this.colOperace.Width = 107;
            // 
            // colAktualizace
            // 
            this.colAktualizace.Caption = "Aktualizace";
            this.colAktualizace.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.colAktualizace.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAktualizace.FieldName = "CasZmeny";
            this.colAktualizace.Name = "colAktualizace";
            this.colAktualizace.OptionsColumn.AllowEdit = false;
            this.colAktualizace.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colAktualizace.Visible = true;
            this.colAktualizace.VisibleIndex = 5;
            this.colAktualizace.Width = 107;
            // 
            // colAktualizoval
            // 
            this.colAktualizoval.Caption = "Aktualizoval";
            this.colAktualizoval.DisplayFormat.FormatString = "g";
            this.colAktualizoval.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAktualizoval.FieldName = "Zmenil";
            this.colAktualizoval.Name = "colAktualizoval";
            this.colAktualizoval.OptionsColumn.AllowEdit = false;
            this.colAktualizoval.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colAktualizoval.Visible = true;
            this.colAktualizoval.VisibleIndex = 6;
            this.colAktualizoval.Width = 107;
            // 
            // colPoznamka
            // 
            this.colPoznamka.Caption = "Poznámka";
            this.colPoznamka.FieldName = "Poznamka";
            this.colPoznamka.Name = "colPoznamka";
            this.colPoznamka.Visible = true;
            this.colPoznamka.VisibleIndex = 7;
            this.colPoznamka.Width = 147;
            // 
            // colMzdovaSlozka
            // 
            this.colMzdovaSlozka.Caption = "Mzdová složka";
            this.colMzdovaSlozka.FieldName = "MzdovaSlozka";
            this.colMzdovaSlozka.Name = "colMzdovaSlozka";
            this.colMzdovaSlozka.Visible = true;
            this.colMzdovaSlozka.VisibleIndex = 4;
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
            this.bbiObnovitZaznam});
            this.barManager.MaxItemId = 13;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            // 
            // bar
            // 
            this.bar.BarName = "Main menu";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiObnovitZaznam, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Main menu";
            // 
            // bbiObnovitZaznam
            // 
            this.bbiObnovitZaznam.Caption = "Obnovit záznam a zavřít";
            this.bbiObnovitZaznam.Id = 11;
            this.bbiObnovitZaznam.ImageIndex = 143;
            this.bbiObnovitZaznam.Name = "bbiObnovitZaznam";
            this.bbiObnovitZaznam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(690, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 339);
            this.barDockControlBottom.Size = new System.Drawing.Size(690, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 317);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(690, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 317);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "g";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // ppmPruchody
            // 
            this.ppmPruchody.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitZaznam)});
            this.ppmPruchody.Manager = this.barManager;
            this.ppmPruchody.Name = "ppmPruchody";
            // 
            // frmPruchodyHistorie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 339);
            this.Controls.Add(this.gcPruchody);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmPruchodyHistorie";
            this.Text = "Historie průchodu";
            ((System.ComponentModel.ISupportInitialize)(this.gvPruchodyHistorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPruchody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPruchody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTimeCas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPruchody)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
