namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class MzdovaSlozkaSettingSmenaControl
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
            this.chckSchvalovat = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.editLayoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.chbEnblMaxZaSmenu = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblMinZaSmenu = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblZaokrouhlit = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblSledovat = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblDelitNocni = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblPocitatCelouSmenu = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblInterval = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblZapocitani = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblPrenos = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblSchvalovat = new DevExpress.XtraEditors.CheckEdit();
            this.chckVyskyt = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.chckDelitDoDnu = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.timeSmenaMax = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.timeSmenaMin = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.dayZpocitani = new PlatnostControl();
            this.timeSmenaZaokrouhleni = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.timeVymezeniIntervaluZacatek = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.chckJenSmena = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.spinPrenosTrvanlivost = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.timeVymezeniIntervaluKonec = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.radioVymezeniIntervalu = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.chckPovoliPrenos = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.radioTypPrenosu = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).BeginInit();
            this.editLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblMaxZaSmenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblMinZaSmenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblZaokrouhlit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSledovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblDelitNocni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPocitatCelouSmenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblZapocitani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckVyskyt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckDelitDoDnu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckJenSmena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioVymezeniIntervalu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // chckSchvalovat
            // 
            this.chckSchvalovat.AutoSizeInLayoutControl = true;
            this.chckSchvalovat.EditAble = true;
            this.chckSchvalovat.EndEditOnCheckChange = true;
            this.chckSchvalovat.Location = new System.Drawing.Point(10, 395);
            this.chckSchvalovat.Name = "chckSchvalovat";
            this.chckSchvalovat.Properties.Caption = "Schvalovat";
            this.chckSchvalovat.Size = new System.Drawing.Size(76, 19);
            this.chckSchvalovat.StyleController = this.editLayoutControl;
            this.chckSchvalovat.TabIndex = 0;
            // 
            // editLayoutControl
            // 
            this.editLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.editLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.editLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.editLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.editLayoutControl.Controls.Add(this.chbEnblMaxZaSmenu);
            this.editLayoutControl.Controls.Add(this.chbEnblMinZaSmenu);
            this.editLayoutControl.Controls.Add(this.chbEnblZaokrouhlit);
            this.editLayoutControl.Controls.Add(this.chbEnblSledovat);
            this.editLayoutControl.Controls.Add(this.chbEnblDelitNocni);
            this.editLayoutControl.Controls.Add(this.chbEnblPocitatCelouSmenu);
            this.editLayoutControl.Controls.Add(this.chbEnblInterval);
            this.editLayoutControl.Controls.Add(this.chbEnblZapocitani);
            this.editLayoutControl.Controls.Add(this.chbEnblPrenos);
            this.editLayoutControl.Controls.Add(this.chbEnblSchvalovat);
            this.editLayoutControl.Controls.Add(this.chckVyskyt);
            this.editLayoutControl.Controls.Add(this.chckDelitDoDnu);
            this.editLayoutControl.Controls.Add(this.timeSmenaMax);
            this.editLayoutControl.Controls.Add(this.timeSmenaMin);
            this.editLayoutControl.Controls.Add(this.dayZpocitani);
            this.editLayoutControl.Controls.Add(this.timeSmenaZaokrouhleni);
            this.editLayoutControl.Controls.Add(this.timeVymezeniIntervaluZacatek);
            this.editLayoutControl.Controls.Add(this.chckJenSmena);
            this.editLayoutControl.Controls.Add(this.spinPrenosTrvanlivost);
            this.editLayoutControl.Controls.Add(this.timeVymezeniIntervaluKonec);
            this.editLayoutControl.Controls.Add(this.chckSchvalovat);
            this.editLayoutControl.Controls.Add(this.radioVymezeniIntervalu);
            this.editLayoutControl.Controls.Add(this.chckPovoliPrenos);
            this.editLayoutControl.Controls.Add(this.radioTypPrenosu);
            this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.editLayoutControl.Name = "editLayoutControl";
            this.editLayoutControl.Root = this.layoutControlGroup1;
            this.editLayoutControl.Size = new System.Drawing.Size(798, 452);
            this.editLayoutControl.TabIndex = 5;
            this.editLayoutControl.Text = "editLayoutControl";
            // 
            // chbEnblMaxZaSmenu
            // 
            this.chbEnblMaxZaSmenu.Location = new System.Drawing.Point(411, 69);
            this.chbEnblMaxZaSmenu.Name = "chbEnblMaxZaSmenu";
            this.chbEnblMaxZaSmenu.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMaxZaSmenu.Size = new System.Drawing.Size(119, 19);
            this.chbEnblMaxZaSmenu.StyleController = this.editLayoutControl;
            this.chbEnblMaxZaSmenu.TabIndex = 24;
            // 
            // chbEnblMinZaSmenu
            // 
            this.chbEnblMinZaSmenu.Location = new System.Drawing.Point(411, 38);
            this.chbEnblMinZaSmenu.Name = "chbEnblMinZaSmenu";
            this.chbEnblMinZaSmenu.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMinZaSmenu.Size = new System.Drawing.Size(119, 19);
            this.chbEnblMinZaSmenu.StyleController = this.editLayoutControl;
            this.chbEnblMinZaSmenu.TabIndex = 23;
            // 
            // chbEnblZaokrouhlit
            // 
            this.chbEnblZaokrouhlit.Location = new System.Drawing.Point(411, 7);
            this.chbEnblZaokrouhlit.Name = "chbEnblZaokrouhlit";
            this.chbEnblZaokrouhlit.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZaokrouhlit.Size = new System.Drawing.Size(119, 19);
            this.chbEnblZaokrouhlit.StyleController = this.editLayoutControl;
            this.chbEnblZaokrouhlit.TabIndex = 22;
            // 
            // chbEnblSledovat
            // 
            this.chbEnblSledovat.Location = new System.Drawing.Point(411, 276);
            this.chbEnblSledovat.Name = "chbEnblSledovat";
            this.chbEnblSledovat.Properties.Caption = "Výchozí honodta";
            this.chbEnblSledovat.Size = new System.Drawing.Size(119, 19);
            this.chbEnblSledovat.StyleController = this.editLayoutControl;
            this.chbEnblSledovat.TabIndex = 21;
            // 
            // chbEnblDelitNocni
            // 
            this.chbEnblDelitNocni.Location = new System.Drawing.Point(411, 246);
            this.chbEnblDelitNocni.Name = "chbEnblDelitNocni";
            this.chbEnblDelitNocni.Properties.Caption = "Výchozí honodta";
            this.chbEnblDelitNocni.Size = new System.Drawing.Size(119, 19);
            this.chbEnblDelitNocni.StyleController = this.editLayoutControl;
            this.chbEnblDelitNocni.TabIndex = 20;
            // 
            // chbEnblPocitatCelouSmenu
            // 
            this.chbEnblPocitatCelouSmenu.Location = new System.Drawing.Point(411, 216);
            this.chbEnblPocitatCelouSmenu.Name = "chbEnblPocitatCelouSmenu";
            this.chbEnblPocitatCelouSmenu.Properties.Caption = "Výchozí honodta";
            this.chbEnblPocitatCelouSmenu.Size = new System.Drawing.Size(119, 19);
            this.chbEnblPocitatCelouSmenu.StyleController = this.editLayoutControl;
            this.chbEnblPocitatCelouSmenu.TabIndex = 19;
            // 
            // chbEnblInterval
            // 
            this.chbEnblInterval.Location = new System.Drawing.Point(408, 183);
            this.chbEnblInterval.Name = "chbEnblInterval";
            this.chbEnblInterval.Properties.Caption = "Výchozí hodnota";
            this.chbEnblInterval.Size = new System.Drawing.Size(119, 19);
            this.chbEnblInterval.StyleController = this.editLayoutControl;
            this.chbEnblInterval.TabIndex = 18;
            // 
            // chbEnblZapocitani
            // 
            this.chbEnblZapocitani.Location = new System.Drawing.Point(670, 281);
            this.chbEnblZapocitani.Name = "chbEnblZapocitani";
            this.chbEnblZapocitani.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZapocitani.Size = new System.Drawing.Size(119, 19);
            this.chbEnblZapocitani.StyleController = this.editLayoutControl;
            this.chbEnblZapocitani.TabIndex = 17;
            // 
            // chbEnblPrenos
            // 
            this.chbEnblPrenos.Location = new System.Drawing.Point(670, 337);
            this.chbEnblPrenos.Name = "chbEnblPrenos";
            this.chbEnblPrenos.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPrenos.Size = new System.Drawing.Size(119, 19);
            this.chbEnblPrenos.StyleController = this.editLayoutControl;
            this.chbEnblPrenos.TabIndex = 16;
            // 
            // chbEnblSchvalovat
            // 
            this.chbEnblSchvalovat.Location = new System.Drawing.Point(670, 395);
            this.chbEnblSchvalovat.Name = "chbEnblSchvalovat";
            this.chbEnblSchvalovat.Properties.Caption = "Výchozí hodnota";
            this.chbEnblSchvalovat.Size = new System.Drawing.Size(119, 19);
            this.chbEnblSchvalovat.StyleController = this.editLayoutControl;
            this.chbEnblSchvalovat.TabIndex = 15;
            // 
            // chckVyskyt
            // 
            this.chckVyskyt.EditAble = true;
            this.chckVyskyt.EndEditOnCheckChange = true;
            this.chckVyskyt.Location = new System.Drawing.Point(7, 276);
            this.chckVyskyt.Name = "chckVyskyt";
            this.chckVyskyt.Properties.Caption = "Sledovat výskyt";
            this.chckVyskyt.Size = new System.Drawing.Size(393, 19);
            this.chckVyskyt.StyleController = this.editLayoutControl;
            this.chckVyskyt.TabIndex = 13;
            // 
            // chckDelitDoDnu
            // 
            this.chckDelitDoDnu.EditAble = true;
            this.chckDelitDoDnu.EndEditOnCheckChange = true;
            this.chckDelitDoDnu.Location = new System.Drawing.Point(7, 246);
            this.chckDelitDoDnu.Name = "chckDelitDoDnu";
            this.chckDelitDoDnu.Properties.Caption = "Dělit při noční směně";
            this.chckDelitDoDnu.Size = new System.Drawing.Size(393, 19);
            this.chckDelitDoDnu.StyleController = this.editLayoutControl;
            this.chckDelitDoDnu.TabIndex = 12;
            // 
            // timeSmenaMax
            // 
            this.timeSmenaMax.EditAble = true;
            this.timeSmenaMax.EditValue = null;
            this.timeSmenaMax.Location = new System.Drawing.Point(121, 69);
            this.timeSmenaMax.Margin = new System.Windows.Forms.Padding(0);
            this.timeSmenaMax.Name = "timeSmenaMax";
            this.timeSmenaMax.Size = new System.Drawing.Size(279, 20);
            this.timeSmenaMax.TabIndex = 10;
            // 
            // timeSmenaMin
            // 
            this.timeSmenaMin.EditAble = true;
            this.timeSmenaMin.EditValue = null;
            this.timeSmenaMin.Location = new System.Drawing.Point(121, 38);
            this.timeSmenaMin.Margin = new System.Windows.Forms.Padding(0);
            this.timeSmenaMin.Name = "timeSmenaMin";
            this.timeSmenaMin.Size = new System.Drawing.Size(279, 20);
            this.timeSmenaMin.TabIndex = 9;
            // 
            // dayZpocitani
            // 
            this.dayZpocitani.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dayZpocitani.EditAble = true;
            this.dayZpocitani.EditValue = 0;
            this.dayZpocitani.Location = new System.Drawing.Point(544, 53);
            this.dayZpocitani.Margin = new System.Windows.Forms.Padding(0);
            this.dayZpocitani.Name = "dayZpocitani";
            this.dayZpocitani.Size = new System.Drawing.Size(245, 217);
            this.dayZpocitani.TabIndex = 14;
            // 
            // timeSmenaZaokrouhleni
            // 
            this.timeSmenaZaokrouhleni.EditAble = true;
            this.timeSmenaZaokrouhleni.EditValue = null;
            this.timeSmenaZaokrouhleni.Location = new System.Drawing.Point(121, 7);
            this.timeSmenaZaokrouhleni.Margin = new System.Windows.Forms.Padding(0);
            this.timeSmenaZaokrouhleni.Name = "timeSmenaZaokrouhleni";
            this.timeSmenaZaokrouhleni.Size = new System.Drawing.Size(279, 20);
            this.timeSmenaZaokrouhleni.TabIndex = 8;
            // 
            // timeVymezeniIntervaluZacatek
            // 
            this.timeVymezeniIntervaluZacatek.EditAble = true;
            this.timeVymezeniIntervaluZacatek.EditValue = null;
            this.timeVymezeniIntervaluZacatek.Location = new System.Drawing.Point(410, 121);
            this.timeVymezeniIntervaluZacatek.Margin = new System.Windows.Forms.Padding(0);
            this.timeVymezeniIntervaluZacatek.Name = "timeVymezeniIntervaluZacatek";
            this.timeVymezeniIntervaluZacatek.Size = new System.Drawing.Size(117, 20);
            this.timeVymezeniIntervaluZacatek.TabIndex = 6;
            // 
            // chckJenSmena
            // 
            this.chckJenSmena.EditAble = true;
            this.chckJenSmena.EndEditOnCheckChange = true;
            this.chckJenSmena.Location = new System.Drawing.Point(7, 216);
            this.chckJenSmena.Name = "chckJenSmena";
            this.chckJenSmena.Properties.Caption = "Počítat jen za celou směnu";
            this.chckJenSmena.Size = new System.Drawing.Size(393, 19);
            this.chckJenSmena.StyleController = this.editLayoutControl;
            this.chckJenSmena.TabIndex = 11;
            // 
            // spinPrenosTrvanlivost
            // 
            this.spinPrenosTrvanlivost.EditAble = true;
            this.spinPrenosTrvanlivost.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPrenosTrvanlivost.EndEditOnTextChange = true;
            this.spinPrenosTrvanlivost.Location = new System.Drawing.Point(277, 337);
            this.spinPrenosTrvanlivost.Name = "spinPrenosTrvanlivost";
            this.spinPrenosTrvanlivost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPrenosTrvanlivost.Size = new System.Drawing.Size(137, 20);
            this.spinPrenosTrvanlivost.StyleController = this.editLayoutControl;
            this.spinPrenosTrvanlivost.TabIndex = 2;
            // 
            // timeVymezeniIntervaluKonec
            // 
            this.timeVymezeniIntervaluKonec.EditAble = true;
            this.timeVymezeniIntervaluKonec.EditValue = null;
            this.timeVymezeniIntervaluKonec.Location = new System.Drawing.Point(410, 152);
            this.timeVymezeniIntervaluKonec.Margin = new System.Windows.Forms.Padding(0);
            this.timeVymezeniIntervaluKonec.Name = "timeVymezeniIntervaluKonec";
            this.timeVymezeniIntervaluKonec.Size = new System.Drawing.Size(117, 20);
            this.timeVymezeniIntervaluKonec.TabIndex = 7;
            // 
            // radioVymezeniIntervalu
            // 
            this.radioVymezeniIntervalu.EditAble = true;
            this.radioVymezeniIntervalu.Location = new System.Drawing.Point(10, 126);
            this.radioVymezeniIntervalu.Name = "radioVymezeniIntervalu";
            this.radioVymezeniIntervalu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioVymezeniIntervalu.Properties.Appearance.Options.UseBackColor = true;
            this.radioVymezeniIntervalu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioVymezeniIntervalu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle smluvní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle jádra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle limitu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle hodnot")});
            this.radioVymezeniIntervalu.Size = new System.Drawing.Size(275, 76);
            this.radioVymezeniIntervalu.StyleController = this.editLayoutControl;
            this.radioVymezeniIntervalu.TabIndex = 5;
            // 
            // chckPovoliPrenos
            // 
            this.chckPovoliPrenos.EditAble = true;
            this.chckPovoliPrenos.EndEditOnCheckChange = true;
            this.chckPovoliPrenos.Location = new System.Drawing.Point(10, 337);
            this.chckPovoliPrenos.Name = "chckPovoliPrenos";
            this.chckPovoliPrenos.Properties.Caption = "Povolit přenos";
            this.chckPovoliPrenos.Size = new System.Drawing.Size(142, 19);
            this.chckPovoliPrenos.StyleController = this.editLayoutControl;
            this.chckPovoliPrenos.TabIndex = 1;
            this.chckPovoliPrenos.CheckStateChanged += new System.EventHandler(this.chckPovoliPrenos_CheckedChanged);
            // 
            // radioTypPrenosu
            // 
            this.radioTypPrenosu.AutoSizeInLayoutControl = true;
            this.radioTypPrenosu.EditAble = true;
            this.radioTypPrenosu.Location = new System.Drawing.Point(425, 337);
            this.radioTypPrenosu.Name = "radioTypPrenosu";
            this.radioTypPrenosu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioTypPrenosu.Properties.Appearance.Options.UseBackColor = true;
            this.radioTypPrenosu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTypPrenosu.Properties.Columns = 3;
            this.radioTypPrenosu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Dní"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Týdnů"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Měsíců")});
            this.radioTypPrenosu.Size = new System.Drawing.Size(234, 23);
            this.radioTypPrenosu.StyleController = this.editLayoutControl;
            this.radioTypPrenosu.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.emptySpaceItem5,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.emptySpaceItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(798, 452);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.timeSmenaZaokrouhleni;
            this.layoutControlItem9.CustomizationFormText = "Zaokrouhlení za směnu";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(225, 31);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(404, 31);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Zaokrouhlení za směnu";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(109, 20);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.timeSmenaMin;
            this.layoutControlItem10.CustomizationFormText = "Minimum za směnu";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(225, 31);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(404, 31);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Minimum za směnu";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(109, 20);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.timeSmenaMax;
            this.layoutControlItem11.CustomizationFormText = "Maximum za směnu";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(225, 31);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(404, 31);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Maximum za směnu";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(109, 20);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chckJenSmena;
            this.layoutControlItem12.CustomizationFormText = "Počítat jen za celou směnu";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 209);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(404, 30);
            this.layoutControlItem12.Text = "Počítat jen za celou směnu";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chckDelitDoDnu;
            this.layoutControlItem13.CustomizationFormText = "Dělit při noční směně";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(404, 30);
            this.layoutControlItem13.Text = "Dělit při noční směně";
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chckVyskyt;
            this.layoutControlItem14.CustomizationFormText = "Sledovat výskyt";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 269);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(404, 30);
            this.layoutControlItem14.Text = "Sledovat výskyt";
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Vymezení intervalu";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layoutControlItem18});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 93);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(534, 116);
            this.layoutControlGroup3.Text = "Vymezení intervalu";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radioVymezeniIntervalu;
            this.layoutControlItem6.CustomizationFormText = "Vymezení intervalu";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(286, 92);
            this.layoutControlItem6.Text = "Vymezení intervalu";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(109, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.timeVymezeniIntervaluZacatek;
            this.layoutControlItem7.CustomizationFormText = "Začátek";
            this.layoutControlItem7.Location = new System.Drawing.Point(286, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(242, 31);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(242, 31);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(242, 31);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Začátek";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(109, 20);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeVymezeniIntervaluKonec;
            this.layoutControlItem8.CustomizationFormText = "Konec";
            this.layoutControlItem8.Location = new System.Drawing.Point(286, 31);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(242, 31);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(242, 31);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(242, 31);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Konec";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(109, 20);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(286, 62);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(112, 30);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.chbEnblInterval;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(398, 62);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Započítání dne";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem17});
            this.layoutControlGroup5.Location = new System.Drawing.Point(534, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(262, 309);
            this.layoutControlGroup5.Text = "Započítání dne";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dayZpocitani;
            this.layoutControlItem1.CustomizationFormText = "Započítání dne";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 253);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(120, 253);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(256, 253);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Započítání dne";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(109, 20);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 253);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(126, 32);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.chbEnblZapocitani;
            this.layoutControlItem17.CustomizationFormText = "Započítání dne";
            this.layoutControlItem17.Location = new System.Drawing.Point(126, 253);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(130, 32);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Započítání dne";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 299);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(534, 10);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.chbEnblPocitatCelouSmenu;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(404, 209);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.chbEnblDelitNocni;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(404, 239);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chbEnblSledovat;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(404, 269);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chbEnblZaokrouhlit;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(404, 0);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(130, 31);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.chbEnblMinZaSmenu;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(404, 31);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(130, 31);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "layoutControlItem23";
            this.layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.chbEnblMaxZaSmenu;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(404, 62);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(130, 31);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(130, 31);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "layoutControlItem24";
            this.layoutControlItem24.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Povolit přenos";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem16});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 309);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(796, 58);
            this.layoutControlGroup2.Text = "Povolit přenos";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinPrenosTrvanlivost;
            this.layoutControlItem5.CustomizationFormText = "Omezit na počet";
            this.layoutControlItem5.Location = new System.Drawing.Point(153, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(262, 34);
            this.layoutControlItem5.Text = "Omezit na počet";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(109, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chckPovoliPrenos;
            this.layoutControlItem4.CustomizationFormText = "Povolit přenos";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(153, 34);
            this.layoutControlItem4.Text = "Povolit přenos";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioTypPrenosu;
            this.layoutControlItem2.CustomizationFormText = "Omezit přenos na počet jednotek";
            this.layoutControlItem2.Location = new System.Drawing.Point(415, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(245, 34);
            this.layoutControlItem2.Text = "Omezit přenos na počet jednotek";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chbEnblPrenos;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(660, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(130, 34);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(130, 34);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Schvalovat";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem15,
            this.emptySpaceItem1});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 367);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(796, 54);
            this.layoutControlGroup4.Text = "Schvalovat";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chckSchvalovat;
            this.layoutControlItem3.CustomizationFormText = "Schvalovat";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(87, 30);
            this.layoutControlItem3.Text = "Schvalovat";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chbEnblSchvalovat;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(660, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(130, 30);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(130, 30);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(87, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(573, 30);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 421);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(796, 29);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MzdovaSlozkaSettingSmenaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.editLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MzdovaSlozkaSettingSmenaControl";
            this.Size = new System.Drawing.Size(798, 452);
            ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).EndInit();
            this.editLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblMaxZaSmenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblMinZaSmenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblZaokrouhlit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSledovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblDelitNocni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPocitatCelouSmenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblZapocitani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckVyskyt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckDelitDoDnu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckJenSmena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioVymezeniIntervalu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSchvalovat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPovoliPrenos;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPrenosTrvanlivost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioTypPrenosu;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl editLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioVymezeniIntervalu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeVymezeniIntervaluZacatek;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeVymezeniIntervaluKonec;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeSmenaMax;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeSmenaMin;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeSmenaZaokrouhleni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckVyskyt;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckDelitDoDnu;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckJenSmena;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private PlatnostControl dayZpocitani;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.CheckEdit chbEnblSchvalovat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit chbEnblPrenos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit chbEnblSledovat;
        private DevExpress.XtraEditors.CheckEdit chbEnblDelitNocni;
        private DevExpress.XtraEditors.CheckEdit chbEnblPocitatCelouSmenu;
        private DevExpress.XtraEditors.CheckEdit chbEnblInterval;
        private DevExpress.XtraEditors.CheckEdit chbEnblZapocitani;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxZaSmenu;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinZaSmenu;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrouhlit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
    }
}
