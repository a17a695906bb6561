namespace BRILAVIO.BriroVio.Client.AccessWin
{
	partial class ZonaPristupControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRILAVIO.BriroVio.Client.AccessWin.ZonaPristupControl));
			this.trlZonaPristup = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colVstup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsChePristup = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colVystup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.trlZonaPristup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsChePristup)).BeginInit();
			this.SuspendLayout();
			// 
			// trlZonaPristup
			// 
			this.trlZonaPristup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNazev,
            this.colVstup,
            this.colVystup});
			resources.ApplyResources(this.trlZonaPristup, "trlZonaPristup");
			this.trlZonaPristup.EditAble = true;
			this.trlZonaPristup.KeyFieldName = "ID_HwStruktura";
			this.trlZonaPristup.Name = "trlZonaPristup";
			this.trlZonaPristup.OptionsMenu.EnableColumnMenu = false;
			this.trlZonaPristup.OptionsMenu.EnableFooterMenu = false;
			this.trlZonaPristup.OptionsView.AutoWidth = false;
			this.trlZonaPristup.OptionsView.ShowIndicator = false;
			this.trlZonaPristup.ParentFieldName = "ID_HwNadStruktura";
			this.trlZonaPristup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsChePristup});
			this.trlZonaPristup.ShownEditor += new System.EventHandler(this.trlZonaPristup_ShownEditor);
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
			// colVstup
			// 
			resources.ApplyResources(this.colVstup, "colVstup");
			this.colVstup.ColumnEdit = this.rpsChePristup;
			this.colVstup.FieldName = "Vstup";
			this.colVstup.Name = "colVstup";
			this.colVstup.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsChePristup
			// 
			this.rpsChePristup.AllowGrayed = true;
			resources.ApplyResources(this.rpsChePristup, "rpsChePristup");
			this.rpsChePristup.Name = "rpsChePristup";
			this.rpsChePristup.EditValueChanged += new System.EventHandler(this.rpsChePristup_EditValueChanged);
			// 
			// colVystup
			// 
			resources.ApplyResources(this.colVystup, "colVystup");
			this.colVystup.ColumnEdit = this.rpsChePristup;
			this.colVystup.FieldName = "Vystup";
			this.colVystup.Name = "colVystup";
			this.colVystup.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// ZonaPristupControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trlZonaPristup);
			this.Name = "ZonaPristupControl";
			this.Load += new System.EventHandler(this.ZonaPristupControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.trlZonaPristup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsChePristup)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private GlobalWin.Controls.EditControlTree trlZonaPristup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colVstup;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpsChePristup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colVystup;
	}
}
