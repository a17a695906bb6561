namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class MzdovaSlozkaSettingRucniControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.editLayoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.chckSchvalovat = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.chbEnblSchvalovat = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblPrenos = new DevExpress.XtraEditors.CheckEdit();
            this.spinPrenosTrvanlivost = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.chckPovoliPrenos = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.radioTypPrenosu = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutPovolitPrenos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinPenize = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.timeCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            this.spinDny = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chbEnblPenize = new DevExpress.XtraEditors.CheckEdit();
            this.chbEnblDny = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chbEnblCas = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).BeginInit();
            this.editLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPovolitPrenos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPenize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPenize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblCas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            this.SuspendLayout();
            // 
            // editLayoutControl
            // 
            this.editLayoutControl.Controls.Add(this.spinPenize);
            this.editLayoutControl.Controls.Add(this.chckSchvalovat);
            this.editLayoutControl.Controls.Add(this.spinDny);
            this.editLayoutControl.Controls.Add(this.chbEnblSchvalovat);
            this.editLayoutControl.Controls.Add(this.chbEnblDny);
            this.editLayoutControl.Controls.Add(this.chbEnblPrenos);
            this.editLayoutControl.Controls.Add(this.timeCas);
            this.editLayoutControl.Controls.Add(this.chbEnblPenize);
            this.editLayoutControl.Controls.Add(this.spinPrenosTrvanlivost);
            this.editLayoutControl.Controls.Add(this.chckPovoliPrenos);
            this.editLayoutControl.Controls.Add(this.radioTypPrenosu);
            this.editLayoutControl.Controls.Add(this.chbEnblCas);
            this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.editLayoutControl.Name = "editLayoutControl";
            this.editLayoutControl.Root = this.layoutControlGroup1;
            this.editLayoutControl.Size = new System.Drawing.Size(934, 364);
            this.editLayoutControl.TabIndex = 4;
            // 
            // chckSchvalovat
            // 
            this.chckSchvalovat.EditAble = true;
            this.chckSchvalovat.EndEditOnCheckChange = true;
            this.chckSchvalovat.Location = new System.Drawing.Point(24, 121);
            this.chckSchvalovat.Name = "chckSchvalovat";
            this.chckSchvalovat.Properties.Caption = "Schvalovat";
            this.chckSchvalovat.Size = new System.Drawing.Size(284, 19);
            this.chckSchvalovat.StyleController = this.editLayoutControl;
            this.chckSchvalovat.TabIndex = 6;
            // 
            // chbEnblSchvalovat
            // 
            this.chbEnblSchvalovat.Location = new System.Drawing.Point(766, 121);
            this.chbEnblSchvalovat.Name = "chbEnblSchvalovat";
            this.chbEnblSchvalovat.Properties.Caption = "Výchozí hodnota";
            this.chbEnblSchvalovat.Size = new System.Drawing.Size(144, 19);
            this.chbEnblSchvalovat.StyleController = this.editLayoutControl;
            this.chbEnblSchvalovat.TabIndex = 5;
            // 
            // chbEnblPrenos
            // 
            this.chbEnblPrenos.Location = new System.Drawing.Point(763, 44);
            this.chbEnblPrenos.Name = "chbEnblPrenos";
            this.chbEnblPrenos.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPrenos.Size = new System.Drawing.Size(147, 19);
            this.chbEnblPrenos.StyleController = this.editLayoutControl;
            this.chbEnblPrenos.TabIndex = 4;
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
            this.spinPrenosTrvanlivost.Location = new System.Drawing.Point(201, 44);
            this.spinPrenosTrvanlivost.Name = "spinPrenosTrvanlivost";
            this.spinPrenosTrvanlivost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPrenosTrvanlivost.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinPrenosTrvanlivost.Size = new System.Drawing.Size(174, 20);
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
            this.radioTypPrenosu.Location = new System.Drawing.Point(379, 44);
            this.radioTypPrenosu.Name = "radioTypPrenosu";
            this.radioTypPrenosu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioTypPrenosu.Properties.Appearance.Options.UseBackColor = true;
            this.radioTypPrenosu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTypPrenosu.Properties.Columns = 3;
            this.radioTypPrenosu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Dní"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Týdnů"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Měsíců")});
            this.radioTypPrenosu.Size = new System.Drawing.Size(380, 29);
            this.radioTypPrenosu.StyleController = this.editLayoutControl;
            this.radioTypPrenosu.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutPovolitPrenos,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.layoutControlItem7,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem11});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(934, 364);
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
            this.layoutControlItem5});
            this.layoutPovolitPrenos.Location = new System.Drawing.Point(0, 0);
            this.layoutPovolitPrenos.Name = "layoutPovolitPrenos";
            this.layoutPovolitPrenos.Size = new System.Drawing.Size(914, 77);
            this.layoutPovolitPrenos.Text = "Přenos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spinPrenosTrvanlivost;
            this.layoutControlItem2.CustomizationFormText = "Povolit přenos";
            this.layoutControlItem2.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem2.Name = "spinPrenosTrvanlivostitem";
            this.layoutControlItem2.Size = new System.Drawing.Size(260, 33);
            this.layoutControlItem2.Text = "Omezit na počet";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioTypPrenosu;
            this.layoutControlItem1.CustomizationFormText = "Omezit na počet jednotek";
            this.layoutControlItem1.Location = new System.Drawing.Point(355, 0);
            this.layoutControlItem1.Name = "radioTypPrenosuitem";
            this.layoutControlItem1.Size = new System.Drawing.Size(384, 33);
            this.layoutControlItem1.Text = "Omezit na počet jednotek";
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
            this.layoutControlItem3.Size = new System.Drawing.Size(95, 33);
            this.layoutControlItem3.Text = "Povolit přenos";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 226);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(914, 118);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Schvalovat";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 77);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(914, 77);
            this.layoutControlGroup2.Text = "Schvalovat";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chckSchvalovat;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(288, 33);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(288, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(454, 33);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.chbEnblSchvalovat;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(742, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(148, 33);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(148, 33);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(148, 33);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.chbEnblPrenos;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(739, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(151, 33);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(151, 33);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(151, 33);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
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
            this.spinPenize.Location = new System.Drawing.Point(94, 214);
            this.spinPenize.Name = "spinPenize";
            this.spinPenize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPenize.Properties.Mask.EditMask = "f";
            this.spinPenize.Size = new System.Drawing.Size(668, 20);
            this.spinPenize.StyleController = this.editLayoutControl;
            this.spinPenize.TabIndex = 15;
            // 
            // timeCas
            // 
            this.timeCas.EditAble = true;
            this.timeCas.Location = new System.Drawing.Point(94, 166);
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
            this.timeCas.Size = new System.Drawing.Size(668, 20);
            this.timeCas.StyleController = this.editLayoutControl;
            this.timeCas.TabIndex = 14;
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
            this.spinDny.Location = new System.Drawing.Point(94, 190);
            this.spinDny.Name = "spinDny";
            this.spinDny.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDny.Properties.IsFloatValue = false;
            this.spinDny.Properties.Mask.EditMask = "N00";
            this.spinDny.Size = new System.Drawing.Size(668, 20);
            this.spinDny.StyleController = this.editLayoutControl;
            this.spinDny.TabIndex = 16;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chbEnblPenize;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(870, 178);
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
            // chbEnblPenize
            // 
            this.chbEnblPenize.Location = new System.Drawing.Point(766, 190);
            this.chbEnblPenize.Name = "chbEnblPenize";
            this.chbEnblPenize.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPenize.Size = new System.Drawing.Size(156, 19);
            this.chbEnblPenize.StyleController = this.editLayoutControl;
            this.chbEnblPenize.TabIndex = 11;
            // 
            // chbEnblDny
            // 
            this.chbEnblDny.Location = new System.Drawing.Point(766, 214);
            this.chbEnblDny.Name = "chbEnblDny";
            this.chbEnblDny.Properties.Caption = "Výchozí hodnota";
            this.chbEnblDny.Size = new System.Drawing.Size(156, 19);
            this.chbEnblDny.StyleController = this.editLayoutControl;
            this.chbEnblDny.TabIndex = 12;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeCas;
            this.layoutControlItem8.CustomizationFormText = "Čas";
            this.layoutControlItem8.Location = new System.Drawing.Point(424, 154);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(446, 24);
            this.layoutControlItem8.Text = "Čas";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chbEnblCas;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(870, 154);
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
            // chbEnblCas
            // 
            this.chbEnblCas.Location = new System.Drawing.Point(766, 166);
            this.chbEnblCas.Name = "chbEnblCas";
            this.chbEnblCas.Properties.Caption = "Výchozí hodnota";
            this.chbEnblCas.Size = new System.Drawing.Size(156, 19);
            this.chbEnblCas.StyleController = this.editLayoutControl;
            this.chbEnblCas.TabIndex = 13;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chbEnblDny;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(870, 202);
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
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinDny;
            this.layoutControlItem10.CustomizationFormText = "Dny";
            this.layoutControlItem10.Location = new System.Drawing.Point(424, 202);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(446, 24);
            this.layoutControlItem10.Text = "Dny";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.spinPenize;
            this.layoutControlItem9.CustomizationFormText = "Peníze";
            this.layoutControlItem9.Location = new System.Drawing.Point(424, 178);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(446, 24);
            this.layoutControlItem9.Text = "Peníze";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.timeCas;
            this.layoutControlItem7.CustomizationFormText = "Čas";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(754, 24);
            this.layoutControlItem7.Text = "Čas";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chbEnblCas;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(754, 154);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chbEnblPenize;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(754, 178);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chbEnblDny;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(754, 202);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.spinDny;
            this.layoutControlItem17.CustomizationFormText = "Dny";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 202);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(754, 24);
            this.layoutControlItem17.Text = "Dny";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.spinPenize;
            this.layoutControlItem18.CustomizationFormText = "Peníze";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 178);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(754, 24);
            this.layoutControlItem18.Text = "Peníze";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(78, 13);
            // 
            // MzdovaSlozkaSettingRucniControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.editLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MzdovaSlozkaSettingRucniControl";
            this.Size = new System.Drawing.Size(934, 364);
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).EndInit();
            this.editLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chckSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPrenosTrvanlivost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chckPovoliPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTypPrenosu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPovolitPrenos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPenize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeCas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblPenize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnblCas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPovoliPrenos;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPrenosTrvanlivost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioTypPrenosu;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl editLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutPovolitPrenos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit chbEnblSchvalovat;
        private DevExpress.XtraEditors.CheckEdit chbEnblPrenos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSchvalovat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPenize;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinDny;
        private DevExpress.XtraEditors.CheckEdit chbEnblDny;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeCas;
        private DevExpress.XtraEditors.CheckEdit chbEnblPenize;
        private DevExpress.XtraEditors.CheckEdit chbEnblCas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
