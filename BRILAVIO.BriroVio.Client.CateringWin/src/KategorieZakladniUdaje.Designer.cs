namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class KategorieZakladniUdaje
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
            this.lblPlatnostOd = new DevExpress.XtraEditors.LabelControl();
            this.lblOznaceni = new DevExpress.XtraEditors.LabelControl();
            this.txtOznaceni = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.checkBoxAktivni = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.lblNazev = new DevExpress.XtraEditors.LabelControl();
            this.lblPoznamka = new DevExpress.XtraEditors.LabelControl();
            this.txtNazev = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.memoEditPoznamka = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.lblZpusobPlatby = new DevExpress.XtraEditors.LabelControl();
            this.comboZpusobPlatby = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
            this.comboDruhKonta = new BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit();
            this.lblZaokrouhlit = new DevExpress.XtraEditors.LabelControl();
            this.txtZaokrouhlit = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtMinZustatek = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPoklesZustatku = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblDruhKonta = new DevExpress.XtraEditors.LabelControl();
            this.lblMinZustatek = new DevExpress.XtraEditors.LabelControl();
            this.lblPoklesZustatku = new DevExpress.XtraEditors.LabelControl();
            this.radioZdrojCeny = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.radioZdrojPrispevku = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.txtKoeficientPorce = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblZdrojCeny = new DevExpress.XtraEditors.LabelControl();
            this.txtSazbaDPH = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtMaxObjednani = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblZdrojPrispevku = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxAutomatickeObjednavani = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.checkBoxZakazRuseni = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.lblKoeficientPorce = new DevExpress.XtraEditors.LabelControl();
            this.lblSazbaDPH = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxObjednani = new DevExpress.XtraEditors.LabelControl();
            this.datePlatnostOd = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaceni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAktivni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPoznamka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZpusobPlatby.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDruhKonta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZaokrouhlit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZustatek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoklesZustatku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioZdrojCeny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioZdrojPrispevku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKoeficientPorce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxObjednani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutomatickeObjednavani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZakazRuseni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePlatnostOd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePlatnostOd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlatnostOd
            // 
            this.lblPlatnostOd.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPlatnostOd.Appearance.Options.UseFont = true;
            this.lblPlatnostOd.Location = new System.Drawing.Point(3, 3);
            this.lblPlatnostOd.Name = "lblPlatnostOd";
            this.lblPlatnostOd.Size = new System.Drawing.Size(75, 13);
            this.lblPlatnostOd.TabIndex = 0;
            this.lblPlatnostOd.Text = "labelControl1";
            // 
            // lblOznaceni
            // 
            this.lblOznaceni.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOznaceni.Appearance.Options.UseFont = true;
            this.lblOznaceni.Location = new System.Drawing.Point(271, 3);
            this.lblOznaceni.Name = "lblOznaceni";
            this.lblOznaceni.Size = new System.Drawing.Size(75, 13);
            this.lblOznaceni.TabIndex = 2;
            this.lblOznaceni.Text = "labelControl2";
            // 
            // txtOznaceni
            // 
            this.txtOznaceni.EditAble = true;
            this.txtOznaceni.EndEditOnTextChange = true;
            this.txtOznaceni.Location = new System.Drawing.Point(354, 0);
            this.txtOznaceni.Name = "txtOznaceni";
            this.txtOznaceni.Size = new System.Drawing.Size(76, 20);
            this.txtOznaceni.TabIndex = 3;
            // 
            // checkBoxAktivni
            // 
            this.checkBoxAktivni.EditAble = true;
            this.checkBoxAktivni.EndEditOnCheckChange = true;
            this.checkBoxAktivni.Location = new System.Drawing.Point(590, 0);
            this.checkBoxAktivni.Name = "checkBoxAktivni";
            this.checkBoxAktivni.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxAktivni.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            this.checkBoxAktivni.Properties.Appearance.Options.UseFont = true;
            this.checkBoxAktivni.Properties.Appearance.Options.UseForeColor = true;
            this.checkBoxAktivni.Properties.Caption = "checkEdit1";
            this.checkBoxAktivni.Size = new System.Drawing.Size(75, 19);
            this.checkBoxAktivni.TabIndex = 4;
            // 
            // lblNazev
            // 
            this.lblNazev.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNazev.Appearance.Options.UseFont = true;
            this.lblNazev.Location = new System.Drawing.Point(3, 29);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(75, 13);
            this.lblNazev.TabIndex = 5;
            this.lblNazev.Text = "labelControl3";
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.Location = new System.Drawing.Point(3, 56);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(63, 13);
            this.lblPoznamka.TabIndex = 6;
            this.lblPoznamka.Text = "labelControl4";
            // 
            // txtNazev
            // 
            this.txtNazev.EditAble = true;
            this.txtNazev.EndEditOnTextChange = true;
            this.txtNazev.Location = new System.Drawing.Point(105, 26);
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.Size = new System.Drawing.Size(574, 20);
            this.txtNazev.TabIndex = 7;
            // 
            // memoEditPoznamka
            // 
            this.memoEditPoznamka.AcceptEditAbleSettingForReadOnly = true;
            this.memoEditPoznamka.EditAble = true;
            this.memoEditPoznamka.EndEditOnTextChange = true;
            this.memoEditPoznamka.Location = new System.Drawing.Point(105, 53);
            this.memoEditPoznamka.Name = "memoEditPoznamka";
            this.memoEditPoznamka.Size = new System.Drawing.Size(574, 38);
            this.memoEditPoznamka.TabIndex = 8;
            // 
            // lblZpusobPlatby
            // 
            this.lblZpusobPlatby.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZpusobPlatby.Appearance.Options.UseFont = true;
            this.lblZpusobPlatby.Location = new System.Drawing.Point(4, 114);
            this.lblZpusobPlatby.Name = "lblZpusobPlatby";
            this.lblZpusobPlatby.Size = new System.Drawing.Size(75, 13);
            this.lblZpusobPlatby.TabIndex = 9;
            this.lblZpusobPlatby.Text = "labelControl5";
            // 
            // comboZpusobPlatby
            // 
            this.comboZpusobPlatby.AcceptEditAbleSettingForButtonsEnabled = true;
            this.comboZpusobPlatby.AcceptEditAbleSettingForReadOnly = true;
            this.comboZpusobPlatby.EditAble = true;
            this.comboZpusobPlatby.EndEditOnSelectedValueChange = true;
            this.comboZpusobPlatby.EndEditOnTextChange = true;
            this.comboZpusobPlatby.Location = new System.Drawing.Point(105, 111);
            this.comboZpusobPlatby.Name = "comboZpusobPlatby";
            this.comboZpusobPlatby.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboZpusobPlatby.Size = new System.Drawing.Size(134, 20);
            this.comboZpusobPlatby.TabIndex = 10;
            // 
            // comboDruhKonta
            // 
            this.comboDruhKonta.AcceptEditAbleSettingForButtonsEnabled = true;
            this.comboDruhKonta.AcceptEditAbleSettingForReadOnly = true;
            this.comboDruhKonta.EditAble = true;
            this.comboDruhKonta.EndEditOnSelectedValueChange = true;
            this.comboDruhKonta.EndEditOnTextChange = true;
            this.comboDruhKonta.Location = new System.Drawing.Point(105, 137);
            this.comboDruhKonta.Name = "comboDruhKonta";
            this.comboDruhKonta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDruhKonta.Size = new System.Drawing.Size(134, 20);
            this.comboDruhKonta.TabIndex = 11;
            // 
            // lblZaokrouhlit
            // 
            this.lblZaokrouhlit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblZaokrouhlit.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZaokrouhlit.Appearance.Options.UseFont = true;
            this.lblZaokrouhlit.Location = new System.Drawing.Point(283, 114);
            this.lblZaokrouhlit.Name = "lblZaokrouhlit";
            this.lblZaokrouhlit.Size = new System.Drawing.Size(312, 13);
            this.lblZaokrouhlit.TabIndex = 12;
            this.lblZaokrouhlit.Text = "labelControl6";
            // 
            // txtZaokrouhlit
            // 
            this.txtZaokrouhlit.EditAble = true;
            this.txtZaokrouhlit.EndEditOnTextChange = true;
            this.txtZaokrouhlit.Location = new System.Drawing.Point(603, 111);
            this.txtZaokrouhlit.Name = "txtZaokrouhlit";
            this.txtZaokrouhlit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtZaokrouhlit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtZaokrouhlit.Properties.Mask.EditMask = "\\d*";
            this.txtZaokrouhlit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtZaokrouhlit.Size = new System.Drawing.Size(76, 20);
            this.txtZaokrouhlit.TabIndex = 13;
            this.txtZaokrouhlit.Leave += new System.EventHandler(this.zaokrouhlitChanged);
            // 
            // txtMinZustatek
            // 
            this.txtMinZustatek.EditAble = true;
            this.txtMinZustatek.EndEditOnTextChange = true;
            this.txtMinZustatek.Location = new System.Drawing.Point(354, 137);
            this.txtMinZustatek.Name = "txtMinZustatek";
            this.txtMinZustatek.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinZustatek.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinZustatek.Properties.Mask.EditMask = "c0";
            this.txtMinZustatek.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMinZustatek.Size = new System.Drawing.Size(76, 20);
            this.txtMinZustatek.TabIndex = 14;
            // 
            // txtPoklesZustatku
            // 
            this.txtPoklesZustatku.EditAble = true;
            this.txtPoklesZustatku.EndEditOnTextChange = true;
            this.txtPoklesZustatku.Location = new System.Drawing.Point(603, 137);
            this.txtPoklesZustatku.Name = "txtPoklesZustatku";
            this.txtPoklesZustatku.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPoklesZustatku.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPoklesZustatku.Properties.Mask.EditMask = "c0";
            this.txtPoklesZustatku.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPoklesZustatku.Size = new System.Drawing.Size(76, 20);
            this.txtPoklesZustatku.TabIndex = 15;
            // 
            // lblDruhKonta
            // 
            this.lblDruhKonta.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDruhKonta.Appearance.Options.UseFont = true;
            this.lblDruhKonta.Location = new System.Drawing.Point(4, 140);
            this.lblDruhKonta.Name = "lblDruhKonta";
            this.lblDruhKonta.Size = new System.Drawing.Size(75, 13);
            this.lblDruhKonta.TabIndex = 16;
            this.lblDruhKonta.Text = "labelControl7";
            // 
            // lblMinZustatek
            // 
            this.lblMinZustatek.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMinZustatek.Location = new System.Drawing.Point(245, 140);
            this.lblMinZustatek.Name = "lblMinZustatek";
            this.lblMinZustatek.Size = new System.Drawing.Size(103, 13);
            this.lblMinZustatek.TabIndex = 17;
            this.lblMinZustatek.Text = "labelControl8";
            // 
            // lblPoklesZustatku
            // 
            this.lblPoklesZustatku.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPoklesZustatku.Location = new System.Drawing.Point(436, 140);
            this.lblPoklesZustatku.Name = "lblPoklesZustatku";
            this.lblPoklesZustatku.Size = new System.Drawing.Size(159, 13);
            this.lblPoklesZustatku.TabIndex = 18;
            this.lblPoklesZustatku.Text = "labelControl9";
            // 
            // radioZdrojCeny
            // 
            this.radioZdrojCeny.EditAble = true;
            this.radioZdrojCeny.Location = new System.Drawing.Point(105, 163);
            this.radioZdrojCeny.Name = "radioZdrojCeny";
            this.radioZdrojCeny.Size = new System.Drawing.Size(574, 22);
            this.radioZdrojCeny.TabIndex = 19;
            this.radioZdrojCeny.EditValueChanged += new System.EventHandler(this.zdrojCenyChanged);
            // 
            // radioZdrojPrispevku
            // 
            this.radioZdrojPrispevku.EditAble = true;
            this.radioZdrojPrispevku.Location = new System.Drawing.Point(105, 191);
            this.radioZdrojPrispevku.Name = "radioZdrojPrispevku";
            this.radioZdrojPrispevku.Size = new System.Drawing.Size(574, 22);
            this.radioZdrojPrispevku.TabIndex = 20;
            this.radioZdrojPrispevku.EditValueChanged += new System.EventHandler(this.zdrojPrispevkuChanged);
            // 
            // txtKoeficientPorce
            // 
            this.txtKoeficientPorce.EditAble = true;
            this.txtKoeficientPorce.EndEditOnTextChange = true;
            this.txtKoeficientPorce.Location = new System.Drawing.Point(105, 219);
            this.txtKoeficientPorce.Name = "txtKoeficientPorce";
            this.txtKoeficientPorce.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtKoeficientPorce.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtKoeficientPorce.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtKoeficientPorce.Size = new System.Drawing.Size(56, 20);
            this.txtKoeficientPorce.TabIndex = 21;
            // 
            // lblZdrojCeny
            // 
            this.lblZdrojCeny.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZdrojCeny.Appearance.Options.UseFont = true;
            this.lblZdrojCeny.Location = new System.Drawing.Point(4, 167);
            this.lblZdrojCeny.Name = "lblZdrojCeny";
            this.lblZdrojCeny.Size = new System.Drawing.Size(82, 13);
            this.lblZdrojCeny.TabIndex = 22;
            this.lblZdrojCeny.Text = "labelControl10";
            // 
            // txtSazbaDPH
            // 
            this.txtSazbaDPH.EditAble = true;
            this.txtSazbaDPH.EndEditOnTextChange = true;
            this.txtSazbaDPH.Location = new System.Drawing.Point(257, 219);
            this.txtSazbaDPH.Name = "txtSazbaDPH";
            this.txtSazbaDPH.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSazbaDPH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSazbaDPH.Size = new System.Drawing.Size(76, 20);
            this.txtSazbaDPH.TabIndex = 23;
            // 
            // txtMaxObjednani
            // 
            this.txtMaxObjednani.EditAble = true;
            this.txtMaxObjednani.EndEditOnTextChange = true;
            this.txtMaxObjednani.Location = new System.Drawing.Point(603, 219);
            this.txtMaxObjednani.Name = "txtMaxObjednani";
            this.txtMaxObjednani.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMaxObjednani.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMaxObjednani.Properties.Mask.EditMask = "n0";
            this.txtMaxObjednani.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMaxObjednani.Size = new System.Drawing.Size(76, 20);
            this.txtMaxObjednani.TabIndex = 24;
            // 
            // lblZdrojPrispevku
            // 
            this.lblZdrojPrispevku.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZdrojPrispevku.Appearance.Options.UseFont = true;
            this.lblZdrojPrispevku.Location = new System.Drawing.Point(4, 193);
            this.lblZdrojPrispevku.Name = "lblZdrojPrispevku";
            this.lblZdrojPrispevku.Size = new System.Drawing.Size(82, 13);
            this.lblZdrojPrispevku.TabIndex = 25;
            this.lblZdrojPrispevku.Text = "labelControl11";
            // 
            // checkBoxAutomatickeObjednavani
            // 
            this.checkBoxAutomatickeObjednavani.EditAble = true;
            this.checkBoxAutomatickeObjednavani.EndEditOnCheckChange = true;
            this.checkBoxAutomatickeObjednavani.Location = new System.Drawing.Point(105, 246);
            this.checkBoxAutomatickeObjednavani.Name = "checkBoxAutomatickeObjednavani";
            this.checkBoxAutomatickeObjednavani.Properties.Caption = "checkEdit2";
            this.checkBoxAutomatickeObjednavani.Size = new System.Drawing.Size(228, 19);
            this.checkBoxAutomatickeObjednavani.TabIndex = 26;
            // 
            // checkBoxZakazRuseni
            // 
            this.checkBoxZakazRuseni.EditAble = true;
            this.checkBoxZakazRuseni.EndEditOnCheckChange = true;
            this.checkBoxZakazRuseni.Location = new System.Drawing.Point(354, 248);
            this.checkBoxZakazRuseni.Name = "checkBoxZakazRuseni";
            this.checkBoxZakazRuseni.Properties.Caption = "checkEdit3";
            this.checkBoxZakazRuseni.Size = new System.Drawing.Size(325, 19);
            this.checkBoxZakazRuseni.TabIndex = 27;
            // 
            // lblKoeficientPorce
            // 
            this.lblKoeficientPorce.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKoeficientPorce.Appearance.Options.UseFont = true;
            this.lblKoeficientPorce.Location = new System.Drawing.Point(4, 222);
            this.lblKoeficientPorce.Name = "lblKoeficientPorce";
            this.lblKoeficientPorce.Size = new System.Drawing.Size(82, 13);
            this.lblKoeficientPorce.TabIndex = 28;
            this.lblKoeficientPorce.Text = "labelControl12";
            // 
            // lblSazbaDPH
            // 
            this.lblSazbaDPH.Location = new System.Drawing.Point(180, 222);
            this.lblSazbaDPH.Name = "lblSazbaDPH";
            this.lblSazbaDPH.Size = new System.Drawing.Size(69, 13);
            this.lblSazbaDPH.TabIndex = 29;
            this.lblSazbaDPH.Text = "labelControl13";
            // 
            // lblMaxObjednani
            // 
            this.lblMaxObjednani.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMaxObjednani.Location = new System.Drawing.Point(354, 222);
            this.lblMaxObjednani.Name = "lblMaxObjednani";
            this.lblMaxObjednani.Size = new System.Drawing.Size(241, 13);
            this.lblMaxObjednani.TabIndex = 30;
            this.lblMaxObjednani.Text = "labelControl14";
            // 
            // datePlatnostOd
            // 
            this.datePlatnostOd.EditAble = true;
            this.datePlatnostOd.EditValue = null;
            this.datePlatnostOd.EndEditOnDateTimeChange = true;
            this.datePlatnostOd.Location = new System.Drawing.Point(105, 0);
            this.datePlatnostOd.Name = "datePlatnostOd";
            this.datePlatnostOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.datePlatnostOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.datePlatnostOd.Size = new System.Drawing.Size(134, 20);
            this.datePlatnostOd.TabIndex = 31;
            // 
            // KategorieZakladniUdaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.datePlatnostOd);
            this.Controls.Add(this.lblMaxObjednani);
            this.Controls.Add(this.lblSazbaDPH);
            this.Controls.Add(this.lblKoeficientPorce);
            this.Controls.Add(this.checkBoxZakazRuseni);
            this.Controls.Add(this.checkBoxAutomatickeObjednavani);
            this.Controls.Add(this.lblZdrojPrispevku);
            this.Controls.Add(this.txtMaxObjednani);
            this.Controls.Add(this.txtSazbaDPH);
            this.Controls.Add(this.lblZdrojCeny);
            this.Controls.Add(this.txtKoeficientPorce);
            this.Controls.Add(this.radioZdrojPrispevku);
            this.Controls.Add(this.radioZdrojCeny);
            this.Controls.Add(this.lblPoklesZustatku);
            this.Controls.Add(this.lblMinZustatek);
            this.Controls.Add(this.lblDruhKonta);
            this.Controls.Add(this.txtPoklesZustatku);
            this.Controls.Add(this.txtMinZustatek);
            this.Controls.Add(this.txtZaokrouhlit);
            this.Controls.Add(this.lblZaokrouhlit);
            this.Controls.Add(this.comboDruhKonta);
            this.Controls.Add(this.comboZpusobPlatby);
            this.Controls.Add(this.lblZpusobPlatby);
            this.Controls.Add(this.memoEditPoznamka);
            this.Controls.Add(this.txtNazev);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.lblNazev);
            this.Controls.Add(this.checkBoxAktivni);
            this.Controls.Add(this.txtOznaceni);
            this.Controls.Add(this.lblOznaceni);
            this.Controls.Add(this.lblPlatnostOd);
            this.Name = "KategorieZakladniUdaje";
            this.Size = new System.Drawing.Size(680, 280);
            ((System.ComponentModel.ISupportInitialize)(this.txtOznaceni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAktivni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPoznamka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZpusobPlatby.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDruhKonta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZaokrouhlit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinZustatek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoklesZustatku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioZdrojCeny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioZdrojPrispevku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKoeficientPorce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSazbaDPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxObjednani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutomatickeObjednavani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZakazRuseni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePlatnostOd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePlatnostOd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPlatnostOd;
        private DevExpress.XtraEditors.LabelControl lblOznaceni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtOznaceni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxAktivni;
        private DevExpress.XtraEditors.LabelControl lblNazev;
        private DevExpress.XtraEditors.LabelControl lblPoznamka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtNazev;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit memoEditPoznamka;
        private DevExpress.XtraEditors.LabelControl lblZpusobPlatby;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit comboZpusobPlatby;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit comboDruhKonta;
        private DevExpress.XtraEditors.LabelControl lblZaokrouhlit;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtZaokrouhlit;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtMinZustatek;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPoklesZustatku;
        private DevExpress.XtraEditors.LabelControl lblDruhKonta;
        private DevExpress.XtraEditors.LabelControl lblMinZustatek;
        private DevExpress.XtraEditors.LabelControl lblPoklesZustatku;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioZdrojCeny;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioZdrojPrispevku;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtKoeficientPorce;
        private DevExpress.XtraEditors.LabelControl lblZdrojCeny;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSazbaDPH;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtMaxObjednani;
        private DevExpress.XtraEditors.LabelControl lblZdrojPrispevku;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxAutomatickeObjednavani;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxZakazRuseni;
        private DevExpress.XtraEditors.LabelControl lblKoeficientPorce;
        private DevExpress.XtraEditors.LabelControl lblSazbaDPH;
        private DevExpress.XtraEditors.LabelControl lblMaxObjednani;
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit datePlatnostOd;


    }
}
