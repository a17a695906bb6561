namespace BRILAVIO.BriroVio.Client.GlobalWin {
	partial class frmDialogSearch {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogSearch));
			this.pnlDateTimeSetting = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.rdgDateOnly = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.pnlStringSetting = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.ckeCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
			this.ckeAllWordsOnly = new DevExpress.XtraEditors.CheckEdit();
			this.lblDirection = new DevExpress.XtraEditors.LabelControl();
			this.rdgDirection = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.sbtSearch = new DevExpress.XtraEditors.SimpleButton();
			this.pnlValueEditors = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.vedNumeric = new DevExpress.XtraEditors.SpinEdit();
			this.vedImageCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.vedDateTime = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
			this.vedString = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
			this.vedBoolean = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.lblValue = new DevExpress.XtraEditors.LabelControl();
			this.lblColumn = new DevExpress.XtraEditors.LabelControl();
			this.lueColumn = new DevExpress.XtraEditors.LookUpEdit();
			this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
			this.lblParams = new DevExpress.XtraEditors.LabelControl();
			this.pnlEditor = new DevExpress.XtraEditors.PanelControl();
			this.lciConditions = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDateTimeSetting)).BeginInit();
			this.pnlDateTimeSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rdgDateOnly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlStringSetting)).BeginInit();
			this.pnlStringSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ckeCaseSensitive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ckeAllWordsOnly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgDirection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlValueEditors)).BeginInit();
			this.pnlValueEditors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vedNumeric.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vedImageCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vedDateTime.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vedDateTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vedString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vedBoolean.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueColumn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).BeginInit();
			this.pnlEditor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lciConditions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl.Controls.Add(this.pnlEditor);
			this.layoutControl.Controls.Add(this.sbtSearch);
			this.layoutControl.Controls.Add(this.sbtStorno);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciConditions,
            this.lciSearch,
            this.lciStorno});
			this.layoutControlGroup.Size = new System.Drawing.Size(272, 246);
			// 
			// pnlDateTimeSetting
			// 
			this.pnlDateTimeSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlDateTimeSetting.Controls.Add(this.rdgDateOnly);
			this.pnlDateTimeSetting.EditAble = false;
			resources.ApplyResources(this.pnlDateTimeSetting, "pnlDateTimeSetting");
			this.pnlDateTimeSetting.Name = "pnlDateTimeSetting";
			// 
			// rdgDateOnly
			// 
			resources.ApplyResources(this.rdgDateOnly, "rdgDateOnly");
			this.rdgDateOnly.EditAble = false;
			this.rdgDateOnly.Name = "rdgDateOnly";
			this.rdgDateOnly.Properties.Columns = 1;
			this.rdgDateOnly.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgDateOnly.Properties.Items"), resources.GetString("rdgDateOnly.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgDateOnly.Properties.Items2"), resources.GetString("rdgDateOnly.Properties.Items3"))});
			this.rdgDateOnly.Properties.ReadOnly = true;
			this.rdgDateOnly.EditValueChanged += new System.EventHandler(this.rdgDateOnly_EditValueChanged);
			// 
			// pnlStringSetting
			// 
			this.pnlStringSetting.Controls.Add(this.ckeCaseSensitive);
			this.pnlStringSetting.Controls.Add(this.ckeAllWordsOnly);
			this.pnlStringSetting.EditAble = false;
			resources.ApplyResources(this.pnlStringSetting, "pnlStringSetting");
			this.pnlStringSetting.Name = "pnlStringSetting";
			// 
			// ckeCaseSensitive
			// 
			resources.ApplyResources(this.ckeCaseSensitive, "ckeCaseSensitive");
			this.ckeCaseSensitive.Name = "ckeCaseSensitive";
			this.ckeCaseSensitive.Properties.Caption = resources.GetString("ckeCaseSensitive.Properties.Caption");
			this.ckeCaseSensitive.CheckedChanged += new System.EventHandler(this.ckeStringSetting_CheckedChanged);
			// 
			// ckeAllWordsOnly
			// 
			resources.ApplyResources(this.ckeAllWordsOnly, "ckeAllWordsOnly");
			this.ckeAllWordsOnly.Name = "ckeAllWordsOnly";
			this.ckeAllWordsOnly.Properties.Caption = resources.GetString("ckeAllWordsOnly.Properties.Caption");
			this.ckeAllWordsOnly.CheckedChanged += new System.EventHandler(this.ckeStringSetting_CheckedChanged);
			// 
			// lblDirection
			// 
			resources.ApplyResources(this.lblDirection, "lblDirection");
			this.lblDirection.Name = "lblDirection";
			// 
			// rdgDirection
			// 
			this.rdgDirection.EditAble = true;
			resources.ApplyResources(this.rdgDirection, "rdgDirection");
			this.rdgDirection.Name = "rdgDirection";
			this.rdgDirection.Properties.Columns = 2;
			this.rdgDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgDirection.Properties.Items"), resources.GetString("rdgDirection.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgDirection.Properties.Items2"), resources.GetString("rdgDirection.Properties.Items3"))});
			// 
			// sbtSearch
			// 
			resources.ApplyResources(this.sbtSearch, "sbtSearch");
			this.sbtSearch.Name = "sbtSearch";
			this.sbtSearch.StyleController = this.layoutControl;
			this.sbtSearch.Click += new System.EventHandler(this.sbtSearch_Click);
			// 
			// pnlValueEditors
			// 
			this.pnlValueEditors.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlValueEditors.Controls.Add(this.vedNumeric);
			this.pnlValueEditors.Controls.Add(this.vedImageCombo);
			this.pnlValueEditors.Controls.Add(this.vedDateTime);
			this.pnlValueEditors.Controls.Add(this.vedString);
			this.pnlValueEditors.Controls.Add(this.vedBoolean);
			this.pnlValueEditors.EditAble = false;
			resources.ApplyResources(this.pnlValueEditors, "pnlValueEditors");
			this.pnlValueEditors.Name = "pnlValueEditors";
			// 
			// vedNumeric
			// 
			resources.ApplyResources(this.vedNumeric, "vedNumeric");
			this.vedNumeric.Name = "vedNumeric";
			this.vedNumeric.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.vedNumeric.EditValueChanged += new System.EventHandler(this.vedEditor_EditValueChanged);
			// 
			// vedImageCombo
			// 
			resources.ApplyResources(this.vedImageCombo, "vedImageCombo");
			this.vedImageCombo.Name = "vedImageCombo";
			this.vedImageCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("vedImageCombo.Properties.Buttons"))))});
			this.vedImageCombo.EditValueChanged += new System.EventHandler(this.vedEditor_EditValueChanged);
			// 
			// vedDateTime
			// 
			resources.ApplyResources(this.vedDateTime, "vedDateTime");
			this.vedDateTime.EditAble = false;
			this.vedDateTime.EndEditOnDateTimeChange = true;
			this.vedDateTime.Name = "vedDateTime";
			this.vedDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("vedDateTime.Properties.Buttons"))))});
			this.vedDateTime.Properties.DisplayFormat.FormatString = "d.M.yyyy";
			this.vedDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.vedDateTime.Properties.EditFormat.FormatString = "d.M.yyyy";
			this.vedDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.vedDateTime.Properties.ReadOnly = true;
			this.vedDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.vedDateTime.EditValueChanged += new System.EventHandler(this.vedEditor_EditValueChanged);
			// 
			// vedString
			// 
			resources.ApplyResources(this.vedString, "vedString");
			this.vedString.EditAble = false;
			this.vedString.EndEditOnTextChange = true;
			this.vedString.Name = "vedString";
			this.vedString.Properties.MaxLength = 1000000000;
			this.vedString.Properties.ReadOnly = true;
			this.vedString.EditValueChanged += new System.EventHandler(this.vedEditor_EditValueChanged);
			// 
			// vedBoolean
			// 
			this.vedBoolean.EditAble = false;
			resources.ApplyResources(this.vedBoolean, "vedBoolean");
			this.vedBoolean.Name = "vedBoolean";
			this.vedBoolean.Properties.Columns = 2;
			this.vedBoolean.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("vedBoolean.Properties.Items"), resources.GetString("vedBoolean.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("vedBoolean.Properties.Items2"), resources.GetString("vedBoolean.Properties.Items3"))});
			this.vedBoolean.Properties.ReadOnly = true;
			this.vedBoolean.EditValueChanged += new System.EventHandler(this.vedEditor_EditValueChanged);
			// 
			// lblValue
			// 
			resources.ApplyResources(this.lblValue, "lblValue");
			this.lblValue.Name = "lblValue";
			// 
			// lblColumn
			// 
			resources.ApplyResources(this.lblColumn, "lblColumn");
			this.lblColumn.Name = "lblColumn";
			// 
			// lueColumn
			// 
			resources.ApplyResources(this.lueColumn, "lueColumn");
			this.lueColumn.Name = "lueColumn";
			this.lueColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueColumn.Properties.Buttons"))))});
			this.lueColumn.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Caption", "Název", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.lueColumn.Properties.DisplayMember = "Caption";
			this.lueColumn.Properties.ShowFooter = false;
			this.lueColumn.Properties.ShowHeader = false;
			this.lueColumn.Properties.ShowLines = false;
			this.lueColumn.Properties.ValueMember = "Name";
			this.lueColumn.EditValueChanged += new System.EventHandler(this.lueColumn_EditValueChanged);
			// 
			// sbtStorno
			// 
			this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.sbtStorno, "sbtStorno");
			this.sbtStorno.Name = "sbtStorno";
			this.sbtStorno.StyleController = this.layoutControl;
			this.sbtStorno.Click += new System.EventHandler(this.sbtStorno_Click);
			// 
			// lblParams
			// 
			resources.ApplyResources(this.lblParams, "lblParams");
			this.lblParams.Name = "lblParams";
			// 
			// pnlEditor
			// 
			this.pnlEditor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlEditor.Controls.Add(this.lblColumn);
			this.pnlEditor.Controls.Add(this.lblParams);
			this.pnlEditor.Controls.Add(this.lueColumn);
			this.pnlEditor.Controls.Add(this.pnlDateTimeSetting);
			this.pnlEditor.Controls.Add(this.lblValue);
			this.pnlEditor.Controls.Add(this.pnlStringSetting);
			this.pnlEditor.Controls.Add(this.pnlValueEditors);
			this.pnlEditor.Controls.Add(this.lblDirection);
			this.pnlEditor.Controls.Add(this.rdgDirection);
			resources.ApplyResources(this.pnlEditor, "pnlEditor");
			this.pnlEditor.Name = "pnlEditor";
			// 
			// lciConditions
			// 
			this.lciConditions.Control = this.pnlEditor;
			resources.ApplyResources(this.lciConditions, "lciConditions");
			this.lciConditions.Location = new System.Drawing.Point(0, 0);
			this.lciConditions.Name = "lciConditions";
			this.lciConditions.Size = new System.Drawing.Size(270, 211);
			this.lciConditions.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciConditions.TextSize = new System.Drawing.Size(0, 0);
			this.lciConditions.TextToControlDistance = 0;
			this.lciConditions.TextVisible = false;
			// 
			// lciSearch
			// 
			this.lciSearch.Control = this.sbtSearch;
			resources.ApplyResources(this.lciSearch, "lciSearch");
			this.lciSearch.Location = new System.Drawing.Point(0, 211);
			this.lciSearch.Name = "lciSearch";
			this.lciSearch.Size = new System.Drawing.Size(135, 33);
			this.lciSearch.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciSearch.TextSize = new System.Drawing.Size(0, 0);
			this.lciSearch.TextToControlDistance = 0;
			this.lciSearch.TextVisible = false;
			// 
			// lciStorno
			// 
			this.lciStorno.Control = this.sbtStorno;
			resources.ApplyResources(this.lciStorno, "lciStorno");
			this.lciStorno.Location = new System.Drawing.Point(135, 211);
			this.lciStorno.Name = "lciStorno";
			this.lciStorno.Size = new System.Drawing.Size(135, 33);
			this.lciStorno.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
			this.lciStorno.TextToControlDistance = 0;
			this.lciStorno.TextVisible = false;
			// 
			// frmDialogSearch
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.sbtStorno;
			this.Name = "frmDialogSearch";
			this.Load += new System.EventHandler(this.frmDialogSearch_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDialogSearch_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDateTimeSetting)).EndInit();
			this.pnlDateTimeSetting.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rdgDateOnly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlStringSetting)).EndInit();
			this.pnlStringSetting.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ckeCaseSensitive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ckeAllWordsOnly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgDirection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlValueEditors)).EndInit();
			this.pnlValueEditors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vedNumeric.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vedImageCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vedDateTime.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vedDateTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vedString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vedBoolean.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueColumn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).EndInit();
			this.pnlEditor.ResumeLayout(false);
			this.pnlEditor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lciConditions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlDateTimeSetting;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rdgDateOnly;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlStringSetting;
		private DevExpress.XtraEditors.CheckEdit ckeCaseSensitive;
		private DevExpress.XtraEditors.CheckEdit ckeAllWordsOnly;
		private DevExpress.XtraEditors.LabelControl lblDirection;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rdgDirection;
		private DevExpress.XtraEditors.SimpleButton sbtSearch;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlValueEditors;
		private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit vedDateTime;
		private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit vedString;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup vedBoolean;
		private DevExpress.XtraEditors.SpinEdit vedNumeric;
		private DevExpress.XtraEditors.LabelControl lblValue;
		private DevExpress.XtraEditors.LabelControl lblColumn;
		private DevExpress.XtraEditors.LookUpEdit lueColumn;
		private DevExpress.XtraEditors.SimpleButton sbtStorno;
		private DevExpress.XtraEditors.ImageComboBoxEdit vedImageCombo;
		private DevExpress.XtraEditors.LabelControl lblParams;
		private DevExpress.XtraEditors.PanelControl pnlEditor;
		private DevExpress.XtraLayout.LayoutControlItem lciConditions;
		private DevExpress.XtraLayout.LayoutControlItem lciSearch;
		private DevExpress.XtraLayout.LayoutControlItem lciStorno;
	}
}
