namespace BRILAVIO.BriroVio.Client.AccessWin
{
	partial class PristupPravoControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoControl));
			this.trlPravoPristup = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPristup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsIbePristup = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.colDochazka = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsIbeDochazka = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.colVyroba = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsIbeVyroba = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.colModPristup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsBteModPristup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colPlatnostOd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsDtePlatnost = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colPlatnostDo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRezim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsIbeRezim = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
			((System.ComponentModel.ISupportInitialize)(this.trlPravoPristup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbePristup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeDochazka)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeVyroba)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsBteModPristup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsDtePlatnost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsDtePlatnost.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeRezim)).BeginInit();
			this.SuspendLayout();
			// 
			// trlPravoPristup
			// 
			this.trlPravoPristup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																					   this.colNazev,
																					   this.colPristup,
																					   this.colDochazka,
																					   this.colVyroba,
																					   this.colModPristup,
																					   this.colPlatnostOd,
																					   this.colPlatnostDo,
																					   this.colRezim});
			resources.ApplyResources(this.trlPravoPristup, "trlPravoPristup");
			this.trlPravoPristup.EditAble = true;
			this.trlPravoPristup.KeyFieldName = "ID_HwStruktura";
			this.trlPravoPristup.Name = "trlPravoPristup";
			this.trlPravoPristup.OptionsMenu.EnableColumnMenu = false;
			this.trlPravoPristup.OptionsMenu.EnableFooterMenu = false;
			this.trlPravoPristup.OptionsView.AutoWidth = false;
			this.trlPravoPristup.OptionsView.ShowIndicator = false;
			this.trlPravoPristup.ParentFieldName = "ID_HwNadStruktura";
			this.trlPravoPristup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																					this.rpsIbePristup,
																					this.rpsBteModPristup,
																					this.rpsDtePlatnost,
																					this.rpsIbeRezim,
																					this.rpsIbeDochazka,
																					this.rpsIbeVyroba});
			this.trlPravoPristup.RootValue = null;
			this.trlPravoPristup.FocusedRecordChanged += new System.EventHandler(this.trlPravoPristup_FocusedRecordChanged);
			this.trlPravoPristup.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trlPravoPristup_CustomDrawNodeCell);
			this.trlPravoPristup.ShownEditor += new System.EventHandler(this.trlPravoPristup_ShownEditor);
			// 
			// colNazev
			// 
			resources.ApplyResources(this.colNazev, "colNazev");
			this.colNazev.FieldName = "Nazev";
			this.colNazev.Name = "colNazev";
			this.colNazev.OptionsColumn.AllowEdit = false;
			this.colNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colNazev.OptionsColumn.ReadOnly = true;
			// 
			// colPristup
			// 
			resources.ApplyResources(this.colPristup, "colPristup");
			this.colPristup.ColumnEdit = this.rpsIbePristup;
			this.colPristup.FieldName = "OptionAccess";
			this.colPristup.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPristup.Name = "colPristup";
			this.colPristup.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsIbePristup
			// 
			this.rpsIbePristup.AllowFocused = false;
			resources.ApplyResources(this.rpsIbePristup, "rpsIbePristup");
			this.rpsIbePristup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsIbePristup.Buttons"))), resources.GetString("rpsIbePristup.Buttons1"), ((int)(resources.GetObject("rpsIbePristup.Buttons2"))), ((bool)(resources.GetObject("rpsIbePristup.Buttons3"))), ((bool)(resources.GetObject("rpsIbePristup.Buttons4"))), ((bool)(resources.GetObject("rpsIbePristup.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpsIbePristup.Buttons6"))), null)});
			this.rpsIbePristup.CycleOnDblClick = false;
			this.rpsIbePristup.CycleOnSingleClick = true;
			this.rpsIbePristup.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.rpsIbePristup.HideSelection = false;
			this.rpsIbePristup.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbePristup.Items"), resources.GetObject("rpsIbePristup.Items1"), ((int)(resources.GetObject("rpsIbePristup.Items2")))),
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbePristup.Items3"), resources.GetObject("rpsIbePristup.Items4"), ((int)(resources.GetObject("rpsIbePristup.Items5")))),
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbePristup.Items6"), resources.GetObject("rpsIbePristup.Items7"), ((int)(resources.GetObject("rpsIbePristup.Items8")))),
																										  new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbePristup.Items9"), resources.GetObject("rpsIbePristup.Items10"), ((int)(resources.GetObject("rpsIbePristup.Items11"))))});
			this.rpsIbePristup.Name = "rpsIbePristup";
			this.rpsIbePristup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// colDochazka
			// 
			resources.ApplyResources(this.colDochazka, "colDochazka");
			this.colDochazka.ColumnEdit = this.rpsIbeDochazka;
			this.colDochazka.FieldName = "OptionAttendance";
			this.colDochazka.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDochazka.Name = "colDochazka";
			this.colDochazka.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsIbeDochazka
			// 
			this.rpsIbeDochazka.AllowFocused = false;
			resources.ApplyResources(this.rpsIbeDochazka, "rpsIbeDochazka");
			this.rpsIbeDochazka.CycleOnDblClick = false;
			this.rpsIbeDochazka.CycleOnSingleClick = true;
			this.rpsIbeDochazka.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.rpsIbeDochazka.HideSelection = false;
			this.rpsIbeDochazka.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																					   new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbeDochazka.Items"), resources.GetObject("rpsIbeDochazka.Items1"), ((int)(resources.GetObject("rpsIbeDochazka.Items2")))),
																					   new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbeDochazka.Items3"), resources.GetObject("rpsIbeDochazka.Items4"), ((int)(resources.GetObject("rpsIbeDochazka.Items5"))))});
			this.rpsIbeDochazka.Name = "rpsIbeDochazka";
			this.rpsIbeDochazka.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// colVyroba
			// 
			resources.ApplyResources(this.colVyroba, "colVyroba");
			this.colVyroba.ColumnEdit = this.rpsIbeVyroba;
			this.colVyroba.FieldName = "OptionProduction";
			this.colVyroba.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colVyroba.Name = "colVyroba";
			this.colVyroba.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsIbeVyroba
			// 
			this.rpsIbeVyroba.AllowFocused = false;
			resources.ApplyResources(this.rpsIbeVyroba, "rpsIbeVyroba");
			this.rpsIbeVyroba.CycleOnDblClick = false;
			this.rpsIbeVyroba.CycleOnSingleClick = true;
			this.rpsIbeVyroba.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.rpsIbeVyroba.HideSelection = false;
			this.rpsIbeVyroba.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																					 new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbeVyroba.Items"), resources.GetObject("rpsIbeVyroba.Items1"), ((int)(resources.GetObject("rpsIbeVyroba.Items2")))),
																					 new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpsIbeVyroba.Items3"), resources.GetObject("rpsIbeVyroba.Items4"), ((int)(resources.GetObject("rpsIbeVyroba.Items5"))))});
			this.rpsIbeVyroba.Name = "rpsIbeVyroba";
			this.rpsIbeVyroba.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// colModPristup
			// 
			resources.ApplyResources(this.colModPristup, "colModPristup");
			this.colModPristup.ColumnEdit = this.rpsBteModPristup;
			this.colModPristup.FieldName = "ModPristupDescription";
			this.colModPristup.Name = "colModPristup";
			this.colModPristup.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsBteModPristup
			// 
			resources.ApplyResources(this.rpsBteModPristup, "rpsBteModPristup");
			this.rpsBteModPristup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsBteModPristup.Buttons"))), resources.GetString("rpsBteModPristup.Buttons1")),
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsBteModPristup.Buttons2"))), resources.GetString("rpsBteModPristup.Buttons3")),
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsBteModPristup.Buttons4"))), resources.GetString("rpsBteModPristup.Buttons5"))});
			this.rpsBteModPristup.Name = "rpsBteModPristup";
			this.rpsBteModPristup.ReadOnly = true;
			// 
			// colPlatnostOd
			// 
			resources.ApplyResources(this.colPlatnostOd, "colPlatnostOd");
			this.colPlatnostOd.ColumnEdit = this.rpsDtePlatnost;
			this.colPlatnostOd.FieldName = "PlatnostOd";
			this.colPlatnostOd.Format.FormatString = "d";
			this.colPlatnostOd.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colPlatnostOd.Name = "colPlatnostOd";
			this.colPlatnostOd.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsDtePlatnost
			// 
			resources.ApplyResources(this.rpsDtePlatnost, "rpsDtePlatnost");
			this.rpsDtePlatnost.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsDtePlatnost.Buttons"))), resources.GetString("rpsDtePlatnost.Buttons1")),
																										new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsDtePlatnost.Buttons2"))), resources.GetString("rpsDtePlatnost.Buttons3"))});
			this.rpsDtePlatnost.Name = "rpsDtePlatnost";
			this.rpsDtePlatnost.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										 new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// colPlatnostDo
			// 
			resources.ApplyResources(this.colPlatnostDo, "colPlatnostDo");
			this.colPlatnostDo.ColumnEdit = this.rpsDtePlatnost;
			this.colPlatnostDo.FieldName = "PlatnostDo";
			this.colPlatnostDo.Format.FormatString = "d";
			this.colPlatnostDo.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colPlatnostDo.Name = "colPlatnostDo";
			this.colPlatnostDo.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// colRezim
			// 
			resources.ApplyResources(this.colRezim, "colRezim");
			this.colRezim.ColumnEdit = this.rpsIbeRezim;
			this.colRezim.FieldName = "Rezim";
			this.colRezim.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRezim.Name = "colRezim";
			this.colRezim.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsIbeRezim
			// 
			resources.ApplyResources(this.rpsIbeRezim, "rpsIbeRezim");
			this.rpsIbeRezim.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																								  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsIbeRezim.Buttons"))), resources.GetString("rpsIbeRezim.Buttons1")),
																								  new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsIbeRezim.Buttons2"))), resources.GetString("rpsIbeRezim.Buttons3"))});
			this.rpsIbeRezim.CycleOnSingleClick = false;
			this.rpsIbeRezim.Name = "rpsIbeRezim";
			// 
			// PristupPravoControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trlPravoPristup);
			this.Name = "PristupPravoControl";
			this.Load += new System.EventHandler(this.PristupPravoControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.trlPravoPristup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbePristup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeDochazka)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeVyroba)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsBteModPristup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsDtePlatnost.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsDtePlatnost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeRezim)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlPravoPristup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPristup;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbePristup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDochazka;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbeDochazka;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colVyroba;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbeVyroba;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colModPristup;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpsBteModPristup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPlatnostOd;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpsDtePlatnost;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPlatnostDo;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRezim;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbeRezim;
	}
}
