namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class KategorieDruhyTypyJidel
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
            this.lblZdrojCeny = new DevExpress.XtraEditors.LabelControl();
            this.lblZdrojCenyValue = new DevExpress.XtraEditors.LabelControl();
            this.lblZdrojPrispevku = new DevExpress.XtraEditors.LabelControl();
            this.lblZdrojPrispevkuValue = new DevExpress.XtraEditors.LabelControl();
            this.lblZaokrouhlit = new DevExpress.XtraEditors.LabelControl();
            this.lblZaokrouhlitValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCena = new DevExpress.XtraEditors.LabelControl();
            this.lblSazba = new DevExpress.XtraEditors.LabelControl();
            this.lblPrispevekKc = new DevExpress.XtraEditors.LabelControl();
            this.lblPrispevekPr = new DevExpress.XtraEditors.LabelControl();
            this.txtCena = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSazba = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPrispevekKc = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPrispevekPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.btnSmazat = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnStrukturovane = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.lblVychoziTyp = new DevExpress.XtraEditors.LabelControl();
            this.comboVychoziTyp = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
            this.btnDruhVsechnyTypy = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnDruhJidla = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnTypJidla = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnOdebrat = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnPrehledCen = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.btnPrevzitCenu = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.checkBoxVychoziTyp = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.checkBoxPovolenoObj = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.treeList1 = new BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList();
            this.colDruhTypJidla = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCena = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSazba = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrispevek = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrispevekProc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVychoziTyp = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colObjNaVydeji = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTransferEdit1 = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.RepositoryItemTransferEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazba.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekKc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVychoziTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVychoziTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPovolenoObj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTransferEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZdrojCeny
            // 
            this.lblZdrojCeny.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZdrojCeny.Appearance.Options.UseForeColor = true;
            this.lblZdrojCeny.Location = new System.Drawing.Point(0, 4);
            this.lblZdrojCeny.Name = "lblZdrojCeny";
            this.lblZdrojCeny.Size = new System.Drawing.Size(63, 13);
            this.lblZdrojCeny.TabIndex = 0;
            this.lblZdrojCeny.Text = "labelControl1";
            // 
            // lblZdrojCenyValue
            // 
            this.lblZdrojCenyValue.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZdrojCenyValue.Appearance.Options.UseForeColor = true;
            this.lblZdrojCenyValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZdrojCenyValue.Location = new System.Drawing.Point(69, 4);
            this.lblZdrojCenyValue.Name = "lblZdrojCenyValue";
            this.lblZdrojCenyValue.Size = new System.Drawing.Size(118, 13);
            this.lblZdrojCenyValue.TabIndex = 1;
            this.lblZdrojCenyValue.Text = "labelControl2";
            // 
            // lblZdrojPrispevku
            // 
            this.lblZdrojPrispevku.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZdrojPrispevku.Appearance.Options.UseForeColor = true;
            this.lblZdrojPrispevku.Location = new System.Drawing.Point(193, 4);
            this.lblZdrojPrispevku.Name = "lblZdrojPrispevku";
            this.lblZdrojPrispevku.Size = new System.Drawing.Size(63, 13);
            this.lblZdrojPrispevku.TabIndex = 2;
            this.lblZdrojPrispevku.Text = "labelControl3";
            // 
            // lblZdrojPrispevkuValue
            // 
            this.lblZdrojPrispevkuValue.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZdrojPrispevkuValue.Appearance.Options.UseForeColor = true;
            this.lblZdrojPrispevkuValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZdrojPrispevkuValue.Location = new System.Drawing.Point(276, 4);
            this.lblZdrojPrispevkuValue.Name = "lblZdrojPrispevkuValue";
            this.lblZdrojPrispevkuValue.Size = new System.Drawing.Size(93, 13);
            this.lblZdrojPrispevkuValue.TabIndex = 3;
            this.lblZdrojPrispevkuValue.Text = "labelControl4";
            // 
            // lblZaokrouhlit
            // 
            this.lblZaokrouhlit.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZaokrouhlit.Appearance.Options.UseForeColor = true;
            this.lblZaokrouhlit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZaokrouhlit.Location = new System.Drawing.Point(375, 4);
            this.lblZaokrouhlit.Name = "lblZaokrouhlit";
            this.lblZaokrouhlit.Size = new System.Drawing.Size(233, 13);
            this.lblZaokrouhlit.TabIndex = 4;
            this.lblZaokrouhlit.Text = "labelControl5";
            // 
            // lblZaokrouhlitValue
            // 
            this.lblZaokrouhlitValue.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblZaokrouhlitValue.Appearance.Options.UseForeColor = true;
            this.lblZaokrouhlitValue.Location = new System.Drawing.Point(614, 3);
            this.lblZaokrouhlitValue.Name = "lblZaokrouhlitValue";
            this.lblZaokrouhlitValue.Size = new System.Drawing.Size(63, 13);
            this.lblZaokrouhlitValue.TabIndex = 5;
            this.lblZaokrouhlitValue.Text = "labelControl6";
            // 
            // lblCena
            // 
            this.lblCena.Location = new System.Drawing.Point(0, 27);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new System.Drawing.Size(63, 13);
            this.lblCena.TabIndex = 6;
            this.lblCena.Text = "labelControl7";
            // 
            // lblSazba
            // 
            this.lblSazba.Location = new System.Drawing.Point(115, 27);
            this.lblSazba.Name = "lblSazba";
            this.lblSazba.Size = new System.Drawing.Size(63, 13);
            this.lblSazba.TabIndex = 7;
            this.lblSazba.Text = "labelControl8";
            // 
            // lblPrispevekKc
            // 
            this.lblPrispevekKc.Location = new System.Drawing.Point(246, 27);
            this.lblPrispevekKc.Name = "lblPrispevekKc";
            this.lblPrispevekKc.Size = new System.Drawing.Size(63, 13);
            this.lblPrispevekKc.TabIndex = 8;
            this.lblPrispevekKc.Text = "labelControl9";
            // 
            // lblPrispevekPr
            // 
            this.lblPrispevekPr.Location = new System.Drawing.Point(369, 27);
            this.lblPrispevekPr.Name = "lblPrispevekPr";
            this.lblPrispevekPr.Size = new System.Drawing.Size(69, 13);
            this.lblPrispevekPr.TabIndex = 9;
            this.lblPrispevekPr.Text = "labelControl10";
            // 
            // txtCena
            // 
            this.txtCena.EditAble = true;
            this.txtCena.EndEditOnTextChange = true;
            this.txtCena.Location = new System.Drawing.Point(69, 24);
            this.txtCena.Name = "txtCena";
            this.txtCena.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCena.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCena.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCena.Size = new System.Drawing.Size(40, 20);
            this.txtCena.TabIndex = 10;
            // 
            // txtSazba
            // 
            this.txtSazba.EditAble = true;
            this.txtSazba.EndEditOnTextChange = true;
            this.txtSazba.Location = new System.Drawing.Point(182, 24);
            this.txtSazba.Name = "txtSazba";
            this.txtSazba.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazba.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazba.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSazba.Size = new System.Drawing.Size(40, 20);
            this.txtSazba.TabIndex = 11;
            // 
            // txtPrispevekKc
            // 
            this.txtPrispevekKc.EditAble = true;
            this.txtPrispevekKc.EndEditOnTextChange = true;
            this.txtPrispevekKc.Location = new System.Drawing.Point(315, 24);
            this.txtPrispevekKc.Name = "txtPrispevekKc";
            this.txtPrispevekKc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekKc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekKc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrispevekKc.Size = new System.Drawing.Size(40, 20);
            this.txtPrispevekKc.TabIndex = 12;
            // 
            // txtPrispevekPr
            // 
            this.txtPrispevekPr.EditAble = true;
            this.txtPrispevekPr.EndEditOnTextChange = true;
            this.txtPrispevekPr.Location = new System.Drawing.Point(444, 24);
            this.txtPrispevekPr.Name = "txtPrispevekPr";
            this.txtPrispevekPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPrispevekPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPrispevekPr.Size = new System.Drawing.Size(40, 20);
            this.txtPrispevekPr.TabIndex = 13;
            // 
            // btnSmazat
            // 
            this.btnSmazat.AcceptEditAbleSettingForEnabled = true;
            this.btnSmazat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSmazat.Appearance.Options.UseFont = true;
            this.btnSmazat.EditAble = true;
            this.btnSmazat.Location = new System.Drawing.Point(498, 23);
            this.btnSmazat.Name = "btnSmazat";
            this.btnSmazat.Size = new System.Drawing.Size(53, 23);
            this.btnSmazat.TabIndex = 14;
            this.btnSmazat.Text = "button1";
            // 
            // btnStrukturovane
            // 
            this.btnStrukturovane.AcceptEditAbleSettingForEnabled = true;
            this.btnStrukturovane.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnStrukturovane.Appearance.Options.UseFont = true;
            this.btnStrukturovane.EditAble = true;
            this.btnStrukturovane.Location = new System.Drawing.Point(557, 23);
            this.btnStrukturovane.Name = "btnStrukturovane";
            this.btnStrukturovane.Size = new System.Drawing.Size(120, 23);
            this.btnStrukturovane.TabIndex = 15;
            this.btnStrukturovane.Text = "button2";
            this.btnStrukturovane.Click += new System.EventHandler(this.btnStrukturovane_Click);
            // 
            // lblVychoziTyp
            // 
            this.lblVychoziTyp.Location = new System.Drawing.Point(0, 49);
            this.lblVychoziTyp.Name = "lblVychoziTyp";
            this.lblVychoziTyp.Size = new System.Drawing.Size(69, 13);
            this.lblVychoziTyp.TabIndex = 16;
            this.lblVychoziTyp.Text = "labelControl11";
            // 
            // comboVychoziTyp
            // 
            this.comboVychoziTyp.AcceptEditAbleSettingForButtonsEnabled = true;
            this.comboVychoziTyp.AcceptEditAbleSettingForReadOnly = true;
            this.comboVychoziTyp.EditAble = true;
            this.comboVychoziTyp.EndEditOnSelectedValueChange = true;
            this.comboVychoziTyp.EndEditOnTextChange = true;
            this.comboVychoziTyp.Location = new System.Drawing.Point(75, 46);
            this.comboVychoziTyp.Name = "comboVychoziTyp";
            this.comboVychoziTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVychoziTyp.Size = new System.Drawing.Size(100, 20);
            this.comboVychoziTyp.TabIndex = 17;
            // 
            // btnDruhVsechnyTypy
            // 
            this.btnDruhVsechnyTypy.AcceptEditAbleSettingForEnabled = true;
            this.btnDruhVsechnyTypy.EditAble = true;
            this.btnDruhVsechnyTypy.Location = new System.Drawing.Point(0, 68);
            this.btnDruhVsechnyTypy.Name = "btnDruhVsechnyTypy";
            this.btnDruhVsechnyTypy.Size = new System.Drawing.Size(187, 23);
            this.btnDruhVsechnyTypy.TabIndex = 18;
            this.btnDruhVsechnyTypy.Text = "button3";
            // 
            // btnDruhJidla
            // 
            this.btnDruhJidla.AcceptEditAbleSettingForEnabled = true;
            this.btnDruhJidla.EditAble = true;
            this.btnDruhJidla.Location = new System.Drawing.Point(193, 68);
            this.btnDruhJidla.Name = "btnDruhJidla";
            this.btnDruhJidla.Size = new System.Drawing.Size(116, 23);
            this.btnDruhJidla.TabIndex = 19;
            this.btnDruhJidla.Text = "button4";
            // 
            // btnTypJidla
            // 
            this.btnTypJidla.AcceptEditAbleSettingForEnabled = true;
            this.btnTypJidla.EditAble = true;
            this.btnTypJidla.Location = new System.Drawing.Point(315, 68);
            this.btnTypJidla.Name = "btnTypJidla";
            this.btnTypJidla.Size = new System.Drawing.Size(123, 23);
            this.btnTypJidla.TabIndex = 20;
            this.btnTypJidla.Text = "button5";
            // 
            // btnOdebrat
            // 
            this.btnOdebrat.AcceptEditAbleSettingForEnabled = true;
            this.btnOdebrat.EditAble = true;
            this.btnOdebrat.Location = new System.Drawing.Point(444, 68);
            this.btnOdebrat.Name = "btnOdebrat";
            this.btnOdebrat.Size = new System.Drawing.Size(107, 23);
            this.btnOdebrat.TabIndex = 21;
            this.btnOdebrat.Text = "button6";
            // 
            // btnPrehledCen
            // 
            this.btnPrehledCen.AcceptEditAbleSettingForEnabled = true;
            this.btnPrehledCen.EditAble = true;
            this.btnPrehledCen.Location = new System.Drawing.Point(557, 68);
            this.btnPrehledCen.Name = "btnPrehledCen";
            this.btnPrehledCen.Size = new System.Drawing.Size(120, 23);
            this.btnPrehledCen.TabIndex = 22;
            this.btnPrehledCen.Text = "button7";
            // 
            // btnPrevzitCenu
            // 
            this.btnPrevzitCenu.AcceptEditAbleSettingForEnabled = true;
            this.btnPrevzitCenu.EditAble = true;
            this.btnPrevzitCenu.Location = new System.Drawing.Point(0, 46);
            this.btnPrevzitCenu.Name = "btnPrevzitCenu";
            this.btnPrevzitCenu.Size = new System.Drawing.Size(175, 23);
            this.btnPrevzitCenu.TabIndex = 23;
            this.btnPrevzitCenu.Text = "button8";
            // 
            // checkBoxVychoziTyp
            // 
            this.checkBoxVychoziTyp.EditAble = true;
            this.checkBoxVychoziTyp.EndEditOnCheckChange = true;
            this.checkBoxVychoziTyp.Location = new System.Drawing.Point(193, 46);
            this.checkBoxVychoziTyp.Name = "checkBoxVychoziTyp";
            this.checkBoxVychoziTyp.Properties.Caption = "checkEdit1";
            this.checkBoxVychoziTyp.Size = new System.Drawing.Size(116, 19);
            this.checkBoxVychoziTyp.TabIndex = 24;
            // 
            // checkBoxPovolenoObj
            // 
            this.checkBoxPovolenoObj.EditAble = true;
            this.checkBoxPovolenoObj.EndEditOnCheckChange = true;
            this.checkBoxPovolenoObj.Location = new System.Drawing.Point(315, 46);
            this.checkBoxPovolenoObj.Name = "checkBoxPovolenoObj";
            this.checkBoxPovolenoObj.Properties.Caption = "checkEdit2";
            this.checkBoxPovolenoObj.Size = new System.Drawing.Size(362, 19);
            this.checkBoxPovolenoObj.TabIndex = 25;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDruhTypJidla,
            this.colCena,
            this.colSazba,
            this.colPrispevek,
            this.colPrispevekProc,
            this.colVychoziTyp,
            this.colObjNaVydeji});
            this.treeList1.EditAble = true;
            this.treeList1.Location = new System.Drawing.Point(0, 97);
            this.treeList1.Name = "treeList1";
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemTransferEdit1});
            this.treeList1.Size = new System.Drawing.Size(677, 180);
            this.treeList1.TabIndex = 31;
            // 
            // colDruhTypJidla
            // 
            this.colDruhTypJidla.Caption = "treeListColumn1";
            this.colDruhTypJidla.FieldName = "treeListColumn1";
            this.colDruhTypJidla.MinWidth = 38;
            this.colDruhTypJidla.Name = "colDruhTypJidla";
            this.colDruhTypJidla.OptionsColumn.ReadOnly = true;
            this.colDruhTypJidla.Visible = true;
            this.colDruhTypJidla.VisibleIndex = 0;
            this.colDruhTypJidla.Width = 135;
            // 
            // colCena
            // 
            this.colCena.Caption = "treeListColumn2";
            this.colCena.FieldName = "treeListColumn2";
            this.colCena.Name = "colCena";
            this.colCena.OptionsColumn.ReadOnly = true;
            this.colCena.Visible = true;
            this.colCena.VisibleIndex = 1;
            this.colCena.Width = 79;
            // 
            // colSazba
            // 
            this.colSazba.Caption = "treeListColumn3";
            this.colSazba.FieldName = "treeListColumn3";
            this.colSazba.Name = "colSazba";
            this.colSazba.OptionsColumn.ReadOnly = true;
            this.colSazba.Visible = true;
            this.colSazba.VisibleIndex = 2;
            this.colSazba.Width = 74;
            // 
            // colPrispevek
            // 
            this.colPrispevek.Caption = "treeListColumn4";
            this.colPrispevek.FieldName = "treeListColumn4";
            this.colPrispevek.Name = "colPrispevek";
            this.colPrispevek.OptionsColumn.ReadOnly = true;
            this.colPrispevek.Visible = true;
            this.colPrispevek.VisibleIndex = 3;
            this.colPrispevek.Width = 93;
            // 
            // colPrispevekProc
            // 
            this.colPrispevekProc.Caption = "treeListColumn5";
            this.colPrispevekProc.FieldName = "treeListColumn5";
            this.colPrispevekProc.Name = "colPrispevekProc";
            this.colPrispevekProc.OptionsColumn.ReadOnly = true;
            this.colPrispevekProc.Visible = true;
            this.colPrispevekProc.VisibleIndex = 4;
            this.colPrispevekProc.Width = 93;
            // 
            // colVychoziTyp
            // 
            this.colVychoziTyp.Caption = "treeListColumn6";
            this.colVychoziTyp.FieldName = "treeListColumn6";
            this.colVychoziTyp.Name = "colVychoziTyp";
            this.colVychoziTyp.OptionsColumn.ReadOnly = true;
            this.colVychoziTyp.Visible = true;
            this.colVychoziTyp.VisibleIndex = 5;
            this.colVychoziTyp.Width = 92;
            // 
            // colObjNaVydeji
            // 
            this.colObjNaVydeji.Caption = "treeListColumn7";
            this.colObjNaVydeji.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colObjNaVydeji.FieldName = "treeListColumn7";
            this.colObjNaVydeji.Name = "colObjNaVydeji";
            this.colObjNaVydeji.OptionsColumn.ReadOnly = true;
            this.colObjNaVydeji.Visible = true;
            this.colObjNaVydeji.VisibleIndex = 6;
            this.colObjNaVydeji.Width = 90;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemTransferEdit1
            // 
            this.repositoryItemTransferEdit1.AutoHeight = false;
            this.repositoryItemTransferEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTransferEdit1.Name = "repositoryItemTransferEdit1";
            // 
            // KategorieDruhyTypyJidel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.checkBoxPovolenoObj);
            this.Controls.Add(this.checkBoxVychoziTyp);
            this.Controls.Add(this.btnPrevzitCenu);
            this.Controls.Add(this.btnPrehledCen);
            this.Controls.Add(this.btnOdebrat);
            this.Controls.Add(this.btnTypJidla);
            this.Controls.Add(this.btnDruhJidla);
            this.Controls.Add(this.btnDruhVsechnyTypy);
            this.Controls.Add(this.comboVychoziTyp);
            this.Controls.Add(this.lblVychoziTyp);
            this.Controls.Add(this.btnStrukturovane);
            this.Controls.Add(this.btnSmazat);
            this.Controls.Add(this.txtPrispevekPr);
            this.Controls.Add(this.txtPrispevekKc);
            this.Controls.Add(this.txtSazba);
            this.Controls.Add(this.txtCena);
            this.Controls.Add(this.lblPrispevekPr);
            this.Controls.Add(this.lblPrispevekKc);
            this.Controls.Add(this.lblSazba);
            this.Controls.Add(this.lblCena);
            this.Controls.Add(this.lblZaokrouhlitValue);
            this.Controls.Add(this.lblZaokrouhlit);
            this.Controls.Add(this.lblZdrojPrispevkuValue);
            this.Controls.Add(this.lblZdrojPrispevku);
            this.Controls.Add(this.lblZdrojCenyValue);
            this.Controls.Add(this.lblZdrojCeny);
            this.Name = "KategorieDruhyTypyJidel";
            this.Size = new System.Drawing.Size(680, 280);
            ((System.ComponentModel.ISupportInitialize)(this.txtCena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazba.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekKc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrispevekPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVychoziTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVychoziTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPovolenoObj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTransferEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblZdrojCeny;
        private DevExpress.XtraEditors.LabelControl lblZdrojCenyValue;
        private DevExpress.XtraEditors.LabelControl lblZdrojPrispevku;
        private DevExpress.XtraEditors.LabelControl lblZdrojPrispevkuValue;
        private DevExpress.XtraEditors.LabelControl lblZaokrouhlit;
        private DevExpress.XtraEditors.LabelControl lblZaokrouhlitValue;
        private DevExpress.XtraEditors.LabelControl lblCena;
        private DevExpress.XtraEditors.LabelControl lblSazba;
        private DevExpress.XtraEditors.LabelControl lblPrispevekKc;
        private DevExpress.XtraEditors.LabelControl lblPrispevekPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtCena;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSazba;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPrispevekKc;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPrispevekPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnSmazat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnStrukturovane;
        private DevExpress.XtraEditors.LabelControl lblVychoziTyp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit comboVychoziTyp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnDruhVsechnyTypy;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnDruhJidla;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnTypJidla;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnOdebrat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnPrehledCen;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnPrevzitCenu;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxVychoziTyp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxPovolenoObj;
        private BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDruhTypJidla;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCena;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSazba;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrispevek;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrispevekProc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVychoziTyp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colObjNaVydeji;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GlobalWin.Controls.RepositoryItemTransferEdit repositoryItemTransferEdit1;
    }
}
