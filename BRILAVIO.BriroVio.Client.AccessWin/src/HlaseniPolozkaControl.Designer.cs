namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class HlaseniPolozkaControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HlaseniPolozkaControl));
            this.gcInformace = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.gdcInformace = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvInformace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInfoKlavesa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsInfoIceKlavesa = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colInfoPopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsInfoTxeText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colInfoTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsInfoIceTyp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.sptPolozky = new BRILAVIO.Controls.DevExpr.XtraEditors.SplitterControl();
            this.gcPreruseni = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.gdcPreruseni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvPreruseni = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPreKlavesa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsPreIceKlavesa = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colPrePopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpbGlobalHlaseni = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colPreTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsPreIceTyp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpsPreIceTemp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.treGlobalHlaseni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcInformace)).BeginInit();
            this.gcInformace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcInformace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvInformace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoIceKlavesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoTxeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoIceTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPreruseni)).BeginInit();
            this.gcPreruseni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPreruseni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPreruseni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceKlavesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpbGlobalHlaseni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // gcInformace
            // 
            this.gcInformace.Controls.Add(this.gdcInformace);
            resources.ApplyResources(this.gcInformace, "gcInformace");
            this.gcInformace.EditAble = false;
            this.gcInformace.Name = "gcInformace";
            // 
            // gdcInformace
            // 
            resources.ApplyResources(this.gdcInformace, "gdcInformace");
            this.gdcInformace.MainView = this.gdvInformace;
            this.gdcInformace.Name = "gdcInformace";
            this.gdcInformace.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsInfoIceKlavesa,
            this.rpsInfoIceTyp,
            this.rpsInfoTxeText});
            this.gdcInformace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvInformace});
            // 
            // gdvInformace
            // 
            this.gdvInformace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInfoKlavesa,
            this.colInfoPopis,
            this.colInfoTyp});
            this.gdvInformace.GridControl = this.gdcInformace;
            this.gdvInformace.Name = "gdvInformace";
            this.gdvInformace.OptionsCustomization.AllowFilter = false;
            this.gdvInformace.OptionsCustomization.AllowGroup = false;
            this.gdvInformace.OptionsView.ShowGroupPanel = false;
            this.gdvInformace.OptionsView.ShowIndicator = false;
            // 
            // colInfoKlavesa
            // 
            resources.ApplyResources(this.colInfoKlavesa, "colInfoKlavesa");
            this.colInfoKlavesa.ColumnEdit = this.rpsInfoIceKlavesa;
            this.colInfoKlavesa.FieldName = "Klavesa";
            this.colInfoKlavesa.Name = "colInfoKlavesa";
            this.colInfoKlavesa.OptionsColumn.AllowEdit = false;
            this.colInfoKlavesa.OptionsColumn.ReadOnly = true;
            // 
            // rpsInfoIceKlavesa
            // 
            resources.ApplyResources(this.rpsInfoIceKlavesa, "rpsInfoIceKlavesa");
            this.rpsInfoIceKlavesa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsInfoIceKlavesa.Buttons"))))});
            this.rpsInfoIceKlavesa.Name = "rpsInfoIceKlavesa";
            // 
            // colInfoPopis
            // 
            resources.ApplyResources(this.colInfoPopis, "colInfoPopis");
            this.colInfoPopis.ColumnEdit = this.rpsInfoTxeText;
            this.colInfoPopis.FieldName = "Popis";
            this.colInfoPopis.Name = "colInfoPopis";
            // 
            // rpsInfoTxeText
            // 
            resources.ApplyResources(this.rpsInfoTxeText, "rpsInfoTxeText");
            this.rpsInfoTxeText.MaxLength = 100;
            this.rpsInfoTxeText.Name = "rpsInfoTxeText";
            this.rpsInfoTxeText.EditValueChanged += new System.EventHandler(this.rpsHlaseniPolozka_EditValueChanged);
            // 
            // colInfoTyp
            // 
            resources.ApplyResources(this.colInfoTyp, "colInfoTyp");
            this.colInfoTyp.ColumnEdit = this.rpsInfoIceTyp;
            this.colInfoTyp.FieldName = "Zarovnani";
            this.colInfoTyp.Name = "colInfoTyp";
            // 
            // rpsInfoIceTyp
            // 
            resources.ApplyResources(this.rpsInfoIceTyp, "rpsInfoIceTyp");
            this.rpsInfoIceTyp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsInfoIceTyp.Buttons"))))});
            this.rpsInfoIceTyp.Name = "rpsInfoIceTyp";
            this.rpsInfoIceTyp.EditValueChanged += new System.EventHandler(this.rpsHlaseniPolozka_EditValueChanged);
            // 
            // sptPolozky
            // 
            this.sptPolozky.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.sptPolozky, "sptPolozky");
            this.sptPolozky.Name = "sptPolozky";
            this.sptPolozky.TabStop = false;
            // 
            // gcPreruseni
            // 
            this.gcPreruseni.Controls.Add(this.gdcPreruseni);
            resources.ApplyResources(this.gcPreruseni, "gcPreruseni");
            this.gcPreruseni.EditAble = false;
            this.gcPreruseni.Name = "gcPreruseni";
            // 
            // gdcPreruseni
            // 
            resources.ApplyResources(this.gdcPreruseni, "gdcPreruseni");
            this.gdcPreruseni.MainView = this.gdvPreruseni;
            this.gdcPreruseni.Name = "gdcPreruseni";
            this.gdcPreruseni.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsPreIceKlavesa,
            this.rpsPreIceTyp,
            this.rpsPreIceTemp,
            this.rpbGlobalHlaseni});
            this.gdcPreruseni.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPreruseni});
            // 
            // gdvPreruseni
            // 
            this.gdvPreruseni.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPreKlavesa,
            this.colPrePopis,
            this.colPreTyp});
            this.gdvPreruseni.GridControl = this.gdcPreruseni;
            this.gdvPreruseni.Name = "gdvPreruseni";
            this.gdvPreruseni.OptionsCustomization.AllowFilter = false;
            this.gdvPreruseni.OptionsCustomization.AllowGroup = false;
            this.gdvPreruseni.OptionsView.ShowGroupPanel = false;
            this.gdvPreruseni.OptionsView.ShowIndicator = false;
            this.gdvPreruseni.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvPreruseni_CustomDrawCell);
            this.gdvPreruseni.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gdvPreruseni_ShowingEditor);
            // 
            // colPreKlavesa
            // 
            resources.ApplyResources(this.colPreKlavesa, "colPreKlavesa");
            this.colPreKlavesa.ColumnEdit = this.rpsPreIceKlavesa;
            this.colPreKlavesa.FieldName = "Klavesa";
            this.colPreKlavesa.Name = "colPreKlavesa";
            this.colPreKlavesa.OptionsColumn.AllowEdit = false;
            this.colPreKlavesa.OptionsColumn.ReadOnly = true;
            // 
            // rpsPreIceKlavesa
            // 
            resources.ApplyResources(this.rpsPreIceKlavesa, "rpsPreIceKlavesa");
            this.rpsPreIceKlavesa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsPreIceKlavesa.Buttons"))))});
            this.rpsPreIceKlavesa.Name = "rpsPreIceKlavesa";
            // 
            // colPrePopis
            // 
            resources.ApplyResources(this.colPrePopis, "colPrePopis");
            this.colPrePopis.ColumnEdit = this.rpbGlobalHlaseni;
            this.colPrePopis.FieldName = "GHlaseni";
            this.colPrePopis.Name = "colPrePopis";
            this.colPrePopis.OptionsColumn.ReadOnly = true;
            // 
            // rpbGlobalHlaseni
            // 
            resources.ApplyResources(this.rpbGlobalHlaseni, "rpbGlobalHlaseni");
            this.rpbGlobalHlaseni.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpbGlobalHlaseni.Buttons"))))});
            this.rpbGlobalHlaseni.Name = "rpbGlobalHlaseni";
            this.rpbGlobalHlaseni.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpbGlobalHlaseni_ButtonClick);
            // 
            // colPreTyp
            // 
            resources.ApplyResources(this.colPreTyp, "colPreTyp");
            this.colPreTyp.ColumnEdit = this.rpsPreIceTyp;
            this.colPreTyp.FieldName = "Smer";
            this.colPreTyp.Name = "colPreTyp";
            // 
            // rpsPreIceTyp
            // 
            resources.ApplyResources(this.rpsPreIceTyp, "rpsPreIceTyp");
            this.rpsPreIceTyp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsPreIceTyp.Buttons"))))});
            this.rpsPreIceTyp.Name = "rpsPreIceTyp";
            this.rpsPreIceTyp.EditValueChanged += new System.EventHandler(this.rpsHlaseniPolozka_EditValueChanged);
            // 
            // rpsPreIceTemp
            // 
            resources.ApplyResources(this.rpsPreIceTemp, "rpsPreIceTemp");
            this.rpsPreIceTemp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsPreIceTemp.Buttons"))))});
            this.rpsPreIceTemp.Name = "rpsPreIceTemp";
            this.rpsPreIceTemp.EditValueChanged += new System.EventHandler(this.rpsHlaseniPolozka_EditValueChanged);
            // 
            // treGlobalHlaseni
            // 
            this.treGlobalHlaseni.AcceptEditAbleSettingForButtonsEnabled = true;
            this.treGlobalHlaseni.AcceptEditAbleSettingForReadOnly = true;
            this.treGlobalHlaseni.ButtonAgendaVisibleAlways = false;
            this.treGlobalHlaseni.DrawItemImage = true;
            this.treGlobalHlaseni.EditAble = true;
            this.treGlobalHlaseni.EditValue = null;
            this.treGlobalHlaseni.EnableDeleteAgendaPrvek = true;
            this.treGlobalHlaseni.EnableDeleteSystem = true;
            this.treGlobalHlaseni.EndEditOnSelectedValueChange = true;
            this.treGlobalHlaseni.EndEditOnTextChange = false;
            this.treGlobalHlaseni.ListCondition = null;
            this.treGlobalHlaseni.ListKodAgenda = ((System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)(resources.GetObject("treGlobalHlaseni.ListKodAgenda")));
            resources.ApplyResources(this.treGlobalHlaseni, "treGlobalHlaseni");
            this.treGlobalHlaseni.Name = "treGlobalHlaseni";
            this.treGlobalHlaseni.EditValueChanged += new System.EventHandler(this.treGlobalHlaseni_EditValueChanged);
            // 
            // HlaseniPolozkaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPreruseni);
            this.Controls.Add(this.sptPolozky);
            this.Controls.Add(this.gcInformace);
            this.Name = "HlaseniPolozkaControl";
            this.Load += new System.EventHandler(this.HlaseniPolozkaControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcInformace)).EndInit();
            this.gcInformace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcInformace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvInformace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoIceKlavesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoTxeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsInfoIceTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPreruseni)).EndInit();
            this.gcPreruseni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcPreruseni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPreruseni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceKlavesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpbGlobalHlaseni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsPreIceTemp)).EndInit();
            this.ResumeLayout(false);
        }

        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gcInformace;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcInformace;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvInformace;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoKlavesa;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsInfoIceKlavesa;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoPopis;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpsInfoTxeText;
        private DevExpress.XtraGrid.Columns.GridColumn colInfoTyp;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsInfoIceTyp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SplitterControl sptPolozky;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gcPreruseni;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcPreruseni;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvPreruseni;
        private DevExpress.XtraGrid.Columns.GridColumn colPreKlavesa;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsPreIceKlavesa;
        private DevExpress.XtraGrid.Columns.GridColumn colPrePopis;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsPreIceTemp;
        private DevExpress.XtraGrid.Columns.GridColumn colPreTyp;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsPreIceTyp;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit treGlobalHlaseni;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpbGlobalHlaseni;
    }
}
