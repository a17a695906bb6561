namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
  partial class MzdovaSlozkaSettingZtizeneProstrediControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MzdovaSlozkaSettingZtizeneProstrediControl));
      this.chckSchvalovat = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.editLayoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
      this.spinDny = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
      this.spinPenize = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
      this.timeCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
      this.chbEnblPrenos = new DevExpress.XtraEditors.CheckEdit();
      this.chbEnblSchvalovat = new DevExpress.XtraEditors.CheckEdit();
      this.spinPrenosTrvanlivost = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
      this.chckPovoliPrenos = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
      this.radioTypPrenosu = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
      this.dayZapocitani = new PlatnostControl();
      this.chbEnblDny = new DevExpress.XtraEditors.CheckEdit();
      this.chbEnblPenize = new DevExpress.XtraEditors.CheckEdit();
      this.chbEnblCas = new DevExpress.XtraEditors.CheckEdit();
      this.chbEnblZapocitani = new DevExpress.XtraEditors.CheckEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutPovolitPrenos = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutZapocitat = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
      this.transferHodnota = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).BeginInit();
      this.editLayoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinDny.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinPenize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblDny.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblPenize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblCas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblZapocitani.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPovolitPrenos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutZapocitat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      this.SuspendLayout();
      // 
      // chckSchvalovat
      // 
      this.chckSchvalovat.AutoSizeInLayoutControl = true;
      this.chckSchvalovat.EditAble = true;
      this.chckSchvalovat.EndEditOnCheckChange = true;
      this.chckSchvalovat.Location = new System.Drawing.Point(24, 124);
      this.chckSchvalovat.Name = "chckSchvalovat";
      this.chckSchvalovat.Properties.Caption = "Schvalovat";
      this.chckSchvalovat.Size = new System.Drawing.Size(76, 19);
      this.chckSchvalovat.StyleController = this.editLayoutControl;
      this.chckSchvalovat.TabIndex = 0;
      // 
      // editLayoutControl
      // 
      this.editLayoutControl.Controls.Add(this.transferHodnota);
      this.editLayoutControl.Controls.Add(this.spinDny);
      this.editLayoutControl.Controls.Add(this.spinPenize);
      this.editLayoutControl.Controls.Add(this.timeCas);
      this.editLayoutControl.Controls.Add(this.chbEnblPrenos);
      this.editLayoutControl.Controls.Add(this.chbEnblSchvalovat);
      this.editLayoutControl.Controls.Add(this.spinPrenosTrvanlivost);
      this.editLayoutControl.Controls.Add(this.chckSchvalovat);
      this.editLayoutControl.Controls.Add(this.chckPovoliPrenos);
      this.editLayoutControl.Controls.Add(this.radioTypPrenosu);
      this.editLayoutControl.Controls.Add(this.dayZapocitani);
      this.editLayoutControl.Controls.Add(this.chbEnblDny);
      this.editLayoutControl.Controls.Add(this.chbEnblPenize);
      this.editLayoutControl.Controls.Add(this.chbEnblCas);
      this.editLayoutControl.Controls.Add(this.chbEnblZapocitani);
      this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.editLayoutControl.Location = new System.Drawing.Point(0, 0);
      this.editLayoutControl.Name = "editLayoutControl";
      this.editLayoutControl.Root = this.layoutControlGroup1;
      this.editLayoutControl.Size = new System.Drawing.Size(1032, 720);
      this.editLayoutControl.TabIndex = 4;
      // 
      // spinDny
      // 
      this.spinDny.EditAble = true;
      this.spinDny.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinDny.EndEditOnTextChange = true;
      this.spinDny.Location = new System.Drawing.Point(130, 214);
      this.spinDny.Name = "spinDny";
      this.spinDny.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinDny.Properties.IsFloatValue = false;
      this.spinDny.Properties.Mask.EditMask = "N00";
      this.spinDny.Size = new System.Drawing.Size(546, 20);
      this.spinDny.StyleController = this.editLayoutControl;
      this.spinDny.TabIndex = 10;
      // 
      // spinPenize
      // 
      this.spinPenize.EditAble = true;
      this.spinPenize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinPenize.EndEditOnTextChange = true;
      this.spinPenize.Location = new System.Drawing.Point(130, 190);
      this.spinPenize.Name = "spinPenize";
      this.spinPenize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinPenize.Properties.Mask.EditMask = "f";
      this.spinPenize.Size = new System.Drawing.Size(546, 20);
      this.spinPenize.StyleController = this.editLayoutControl;
      this.spinPenize.TabIndex = 9;
      // 
      // timeCas
      // 
      this.timeCas.EditAble = true;
      this.timeCas.Location = new System.Drawing.Point(130, 166);
      this.timeCas.Name = "timeCas";
      this.timeCas.Properties.Appearance.Options.UseTextOptions = true;
      this.timeCas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.timeCas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.timeCas.Properties.CommaEditMask = false;
      this.timeCas.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
      this.timeCas.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
      this.timeCas.Properties.IsRequired = false;
      this.timeCas.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
      this.timeCas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.timeCas.Size = new System.Drawing.Size(546, 20);
      this.timeCas.StyleController = this.editLayoutControl;
      this.timeCas.TabIndex = 8;
      // 
      // chbEnblPrenos
      // 
      this.chbEnblPrenos.Location = new System.Drawing.Point(680, 44);
      this.chbEnblPrenos.Name = "chbEnblPrenos";
      this.chbEnblPrenos.Properties.Caption = "Výchozí hodnota";
      this.chbEnblPrenos.Size = new System.Drawing.Size(126, 19);
      this.chbEnblPrenos.StyleController = this.editLayoutControl;
      this.chbEnblPrenos.TabIndex = 6;
      // 
      // chbEnblSchvalovat
      // 
      this.chbEnblSchvalovat.Location = new System.Drawing.Point(680, 124);
      this.chbEnblSchvalovat.Name = "chbEnblSchvalovat";
      this.chbEnblSchvalovat.Properties.Caption = "Výchozí hodnota";
      this.chbEnblSchvalovat.Size = new System.Drawing.Size(126, 19);
      this.chbEnblSchvalovat.StyleController = this.editLayoutControl;
      this.chbEnblSchvalovat.TabIndex = 5;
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
      this.spinPrenosTrvanlivost.Location = new System.Drawing.Point(237, 44);
      this.spinPrenosTrvanlivost.Name = "spinPrenosTrvanlivost";
      this.spinPrenosTrvanlivost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinPrenosTrvanlivost.Size = new System.Drawing.Size(50, 20);
      this.spinPrenosTrvanlivost.StyleController = this.editLayoutControl;
      this.spinPrenosTrvanlivost.TabIndex = 2;
      // 
      // chckPovoliPrenos
      // 
      this.chckPovoliPrenos.AutoSizeInLayoutControl = true;
      this.chckPovoliPrenos.EditAble = true;
      this.chckPovoliPrenos.EndEditOnCheckChange = true;
      this.chckPovoliPrenos.Location = new System.Drawing.Point(24, 44);
      this.chckPovoliPrenos.Name = "chckPovoliPrenos";
      this.chckPovoliPrenos.Properties.Caption = "Povolit přenos";
      this.chckPovoliPrenos.Size = new System.Drawing.Size(91, 19);
      this.chckPovoliPrenos.StyleController = this.editLayoutControl;
      this.chckPovoliPrenos.TabIndex = 1;
      this.chckPovoliPrenos.CheckStateChanged += new System.EventHandler(this.chckPovoliPrenos_CheckedChanged);
      // 
      // radioTypPrenosu
      // 
      this.radioTypPrenosu.AutoSizeInLayoutControl = true;
      this.radioTypPrenosu.EditAble = true;
      this.radioTypPrenosu.Location = new System.Drawing.Point(291, 44);
      this.radioTypPrenosu.Name = "radioTypPrenosu";
      this.radioTypPrenosu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.radioTypPrenosu.Properties.Appearance.Options.UseBackColor = true;
      this.radioTypPrenosu.Properties.Columns = 3;
      this.radioTypPrenosu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Dní"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Týdnů"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Měsíců")});
      this.radioTypPrenosu.Size = new System.Drawing.Size(385, 32);
      this.radioTypPrenosu.StyleController = this.editLayoutControl;
      this.radioTypPrenosu.TabIndex = 3;
      // 
      // dayZapocitani
      // 
      this.dayZapocitani.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dayZapocitani.EditAble = true;
      this.dayZapocitani.EditValue = 0;
      this.dayZapocitani.Location = new System.Drawing.Point(822, 51);
      this.dayZapocitani.Margin = new System.Windows.Forms.Padding(0);
      this.dayZapocitani.Name = "dayZapocitani";
      this.dayZapocitani.Size = new System.Drawing.Size(198, 657);
      this.dayZapocitani.TabIndex = 4;
      // 
      // chbEnblDny
      // 
      this.chbEnblDny.Location = new System.Drawing.Point(680, 214);
      this.chbEnblDny.Name = "chbEnblDny";
      this.chbEnblDny.Properties.Caption = "Výchozí hodnota";
      this.chbEnblDny.Size = new System.Drawing.Size(138, 19);
      this.chbEnblDny.StyleController = this.editLayoutControl;
      this.chbEnblDny.TabIndex = 7;
      // 
      // chbEnblPenize
      // 
      this.chbEnblPenize.Location = new System.Drawing.Point(680, 190);
      this.chbEnblPenize.Name = "chbEnblPenize";
      this.chbEnblPenize.Properties.Caption = "Výchozí hodnota";
      this.chbEnblPenize.Size = new System.Drawing.Size(138, 19);
      this.chbEnblPenize.StyleController = this.editLayoutControl;
      this.chbEnblPenize.TabIndex = 7;
      // 
      // chbEnblCas
      // 
      this.chbEnblCas.Location = new System.Drawing.Point(680, 166);
      this.chbEnblCas.Name = "chbEnblCas";
      this.chbEnblCas.Properties.Caption = "Výchozí hodnota";
      this.chbEnblCas.Size = new System.Drawing.Size(138, 19);
      this.chbEnblCas.StyleController = this.editLayoutControl;
      this.chbEnblCas.TabIndex = 7;
      // 
      // chbEnblZapocitani
      // 
      this.chbEnblZapocitani.Location = new System.Drawing.Point(822, 12);
      this.chbEnblZapocitani.Name = "chbEnblZapocitani";
      this.chbEnblZapocitani.Properties.Caption = "Výchozí hodnota";
      this.chbEnblZapocitani.Size = new System.Drawing.Size(198, 19);
      this.chbEnblZapocitani.StyleController = this.editLayoutControl;
      this.chbEnblZapocitani.TabIndex = 7;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutPovolitPrenos,
            this.layoutControlGroup2,
            this.layoutZapocitat,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.layoutControlItem8,
            this.layoutControlItem13,
            this.layoutControlItem9,
            this.layoutControlItem15,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new System.Drawing.Size(1032, 720);
      this.layoutControlGroup1.Text = "layoutControlGroup1";
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutPovolitPrenos
      // 
      this.layoutPovolitPrenos.CustomizationFormText = "Přenos";
      this.layoutPovolitPrenos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem6});
      this.layoutPovolitPrenos.Location = new System.Drawing.Point(0, 0);
      this.layoutPovolitPrenos.Name = "layoutPovolitPrenos";
      this.layoutPovolitPrenos.Size = new System.Drawing.Size(810, 80);
      this.layoutPovolitPrenos.Text = "Přenos";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.spinPrenosTrvanlivost;
      this.layoutControlItem2.CustomizationFormText = "Omezit přenos na počet";
      this.layoutControlItem2.Location = new System.Drawing.Point(95, 0);
      this.layoutControlItem2.Name = "spinPrenosTrvanlivostitem";
      this.layoutControlItem2.Size = new System.Drawing.Size(172, 36);
      this.layoutControlItem2.Text = "Omezit přenos na počet";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(114, 13);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.radioTypPrenosu;
      this.layoutControlItem1.CustomizationFormText = "Omezit přenos na počet jednotek";
      this.layoutControlItem1.Location = new System.Drawing.Point(267, 0);
      this.layoutControlItem1.Name = "radioTypPrenosuitem";
      this.layoutControlItem1.Size = new System.Drawing.Size(389, 36);
      this.layoutControlItem1.Text = "Omezit přenos na počet jednotek";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.chckPovoliPrenos;
      this.layoutControlItem3.CustomizationFormText = "Povolit přenos";
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem3.Name = "chckPovoliPrenositem";
      this.layoutControlItem3.Size = new System.Drawing.Size(95, 36);
      this.layoutControlItem3.Text = "Povolit přenos";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextToControlDistance = 0;
      this.layoutControlItem3.TextVisible = false;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.chbEnblPrenos;
      this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
      this.layoutControlItem6.Location = new System.Drawing.Point(656, 0);
      this.layoutControlItem6.MaxSize = new System.Drawing.Size(130, 36);
      this.layoutControlItem6.MinSize = new System.Drawing.Size(130, 36);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(130, 36);
      this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem6.Text = "layoutControlItem6";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextToControlDistance = 0;
      this.layoutControlItem6.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.CustomizationFormText = "Schvalovat";
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 80);
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(810, 74);
      this.layoutControlGroup2.Text = "Schvalovat";
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.chckSchvalovat;
      this.layoutControlItem4.CustomizationFormText = "Schvalovat";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem4.Name = "chckSchvalovatitem";
      this.layoutControlItem4.Size = new System.Drawing.Size(80, 30);
      this.layoutControlItem4.Text = "Schvalovat";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem4.TextToControlDistance = 0;
      this.layoutControlItem4.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(80, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(576, 30);
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.chbEnblSchvalovat;
      this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
      this.layoutControlItem5.Location = new System.Drawing.Point(656, 0);
      this.layoutControlItem5.MaxSize = new System.Drawing.Size(130, 30);
      this.layoutControlItem5.MinSize = new System.Drawing.Size(130, 30);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(130, 30);
      this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem5.Text = "layoutControlItem5";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextToControlDistance = 0;
      this.layoutControlItem5.TextVisible = false;
      // 
      // layoutZapocitat
      // 
      this.layoutZapocitat.Control = this.dayZapocitani;
      this.layoutZapocitat.CustomizationFormText = "Započítání dne";
      this.layoutZapocitat.Location = new System.Drawing.Point(810, 23);
      this.layoutZapocitat.MinSize = new System.Drawing.Size(118, 40);
      this.layoutZapocitat.Name = "layoutZapocitat";
      this.layoutZapocitat.Size = new System.Drawing.Size(202, 677);
      this.layoutZapocitat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutZapocitat.Text = "Započítání dne";
      this.layoutZapocitat.TextLocation = DevExpress.Utils.Locations.Top;
      this.layoutZapocitat.TextSize = new System.Drawing.Size(114, 13);
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.chbEnblZapocitani;
      this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
      this.layoutControlItem7.Location = new System.Drawing.Point(810, 0);
      this.layoutControlItem7.MinSize = new System.Drawing.Size(106, 23);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(202, 23);
      this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem7.Text = "layoutControlItem7";
      this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem7.TextToControlDistance = 0;
      this.layoutControlItem7.TextVisible = false;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 250);
      this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 24);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(810, 450);
      this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem2.Text = "emptySpaceItem2";
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.timeCas;
      this.layoutControlItem8.CustomizationFormText = "Čas";
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 154);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(668, 24);
      this.layoutControlItem8.Text = "Čas";
      this.layoutControlItem8.TextSize = new System.Drawing.Size(114, 13);
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.Control = this.chbEnblCas;
      this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
      this.layoutControlItem13.Location = new System.Drawing.Point(668, 154);
      this.layoutControlItem13.MaxSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem13.MinSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Size = new System.Drawing.Size(142, 24);
      this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem13.Text = "layoutControlItem13";
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextToControlDistance = 0;
      this.layoutControlItem13.TextVisible = false;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.spinPenize;
      this.layoutControlItem9.CustomizationFormText = "Peníze";
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 178);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(668, 24);
      this.layoutControlItem9.Text = "Peníze";
      this.layoutControlItem9.TextSize = new System.Drawing.Size(114, 13);
      // 
      // layoutControlItem15
      // 
      this.layoutControlItem15.Control = this.chbEnblPenize;
      this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
      this.layoutControlItem15.Location = new System.Drawing.Point(668, 178);
      this.layoutControlItem15.MaxSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem15.MinSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem15.Name = "layoutControlItem15";
      this.layoutControlItem15.Size = new System.Drawing.Size(142, 24);
      this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem15.Text = "layoutControlItem15";
      this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem15.TextToControlDistance = 0;
      this.layoutControlItem15.TextVisible = false;
      // 
      // layoutControlItem10
      // 
      this.layoutControlItem10.Control = this.spinDny;
      this.layoutControlItem10.CustomizationFormText = "Dny";
      this.layoutControlItem10.Location = new System.Drawing.Point(0, 202);
      this.layoutControlItem10.Name = "layoutControlItem10";
      this.layoutControlItem10.Size = new System.Drawing.Size(668, 24);
      this.layoutControlItem10.Text = "Dny";
      this.layoutControlItem10.TextSize = new System.Drawing.Size(114, 13);
      // 
      // layoutControlItem12
      // 
      this.layoutControlItem12.Control = this.chbEnblDny;
      this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
      this.layoutControlItem12.Location = new System.Drawing.Point(668, 202);
      this.layoutControlItem12.MaxSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem12.MinSize = new System.Drawing.Size(142, 23);
      this.layoutControlItem12.Name = "layoutControlItem12";
      this.layoutControlItem12.Size = new System.Drawing.Size(142, 24);
      this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem12.Text = "layoutControlItem12";
      this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem12.TextToControlDistance = 0;
      this.layoutControlItem12.TextVisible = false;
      // 
      // transferHodnota
      // 
      this.transferHodnota.AcceptEditAbleSettingForButtonsEnabled = true;
      this.transferHodnota.AcceptEditAbleSettingForReadOnly = true;
      this.transferHodnota.ButtonAgendaVisibleAlways = false;
      this.transferHodnota.DrawItemImage = true;
      this.transferHodnota.EditAble = true;
      this.transferHodnota.EditValue = null;
      this.transferHodnota.EnableDeleteAgendaPrvek = true;
      this.transferHodnota.EnableDeleteSystem = true;
      this.transferHodnota.EndEditOnSelectedValueChange = true;
      this.transferHodnota.EndEditOnTextChange = false;
      this.transferHodnota.ListCondition = null;
      this.transferHodnota.ListKodAgenda = ((System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)(resources.GetObject("transferHodnota.ListKodAgenda")));
      this.transferHodnota.Location = new System.Drawing.Point(130, 238);
      this.transferHodnota.Name = "transferHodnota";
      this.transferHodnota.Size = new System.Drawing.Size(688, 20);
      this.transferHodnota.StyleController = this.editLayoutControl;
      this.transferHodnota.TabIndex = 11;
      // 
      // layoutControlItem11
      // 
      this.layoutControlItem11.Control = this.transferHodnota;
      this.layoutControlItem11.CustomizationFormText = "Hodnota";
      this.layoutControlItem11.Location = new System.Drawing.Point(0, 226);
      this.layoutControlItem11.Name = "layoutControlItem11";
      this.layoutControlItem11.Size = new System.Drawing.Size(810, 24);
      this.layoutControlItem11.Text = "Hodnota";
      this.layoutControlItem11.TextSize = new System.Drawing.Size(114, 13);
      // 
      // MzdovaSlozkaSettingZtizeneProstrediControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this.editLayoutControl);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "MzdovaSlozkaSettingZtizeneProstrediControl";
      this.Size = new System.Drawing.Size(1032, 720);
      ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).EndInit();
      this.editLayoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spinDny.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinPenize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblDny.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblPenize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblCas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chbEnblZapocitani.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutPovolitPrenos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutZapocitat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Element editoru hodnoty
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSchvalovat;

    /// <summary>
    /// Element editoru hodnoty
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPovoliPrenos;

    /// <summary>
    /// Element editoru hodnoty
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPrenosTrvanlivost;

    /// <summary>
    /// Elements for typ prenosu
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioTypPrenosu;

    /// <summary>
    /// The edit layout control
    /// </summary>
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl editLayoutControl;

    /// <summary>
    /// The layout control group1
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

    /// <summary>
    /// The layout control item1
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;


    /// <summary>
    /// The layout control item2
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

    /// <summary>
    /// The layout control item3
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

    /// <summary>
    /// The layout control item4
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

    /// <summary>
    /// The layout povolit prenos
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlGroup layoutPovolitPrenos;

    /// <summary>
    /// Element platnost pro zapocitani dne
    /// </summary>
    private BRILAVIO.BriroVio.Client.AttendanceWin.PlatnostControl dayZapocitani;

    /// <summary>
    /// The layout zapocitat
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutZapocitat;

    /// <summary>
    /// The chb enbl zapocitani
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblZapocitani;

    /// <summary>
    /// The chb enbl prenos
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblPrenos;

    /// <summary>
    /// The chb enbl schvalovat
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblSchvalovat;

    /// <summary>
    /// The layout control item6
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

    /// <summary>
    /// The layout control group2
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

    /// <summary>
    /// The empty space item1
    /// </summary>
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

    /// <summary>
    /// The layout control item5
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

    /// <summary>
    /// The empty space item2
    /// </summary>
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

    /// <summary>
    /// The layout control item7
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

    /// <summary>
    /// The spinPenize
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPenize;

    /// <summary>
    /// The timeCas
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeCas;

    /// <summary>
    /// The layout control item8
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

    /// <summary>
    /// The layout control item9
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

    /// <summary>
    /// The spin dny
    /// </summary>
    private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinDny;

    /// <summary>
    /// The layout control item10
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

    /// <summary>
    /// The CHB enbl dny
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblDny;

    /// <summary>
    /// The CHB enbl cas
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblCas;

    /// <summary>
    /// The CHB enbl penize
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chbEnblPenize;

    /// <summary>
    /// The layout control item12
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

    /// <summary>
    /// The layout control item13
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

    /// <summary>
    /// The layout control item15
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;


    /// <summary>
    /// The transfer hodnota
    /// </summary>
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit transferHodnota;

    /// <summary>
    /// The layout control item11
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

  }
}
