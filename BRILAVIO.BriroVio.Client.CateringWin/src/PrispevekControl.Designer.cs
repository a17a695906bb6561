namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class PrispevekControl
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
            this.lblDruhyPokrmu = new DevExpress.XtraEditors.LabelControl();
            this.lblCelkovyPrispevek = new DevExpress.XtraEditors.LabelControl();
            this.lblCastka = new DevExpress.XtraEditors.LabelControl();
            this.lblCastkaPr = new DevExpress.XtraEditors.LabelControl();
            this.lblZTohoFKSP = new DevExpress.XtraEditors.LabelControl();
            this.lblCastkaFKSP = new DevExpress.XtraEditors.LabelControl();
            this.lblCastkaPrFKSP = new DevExpress.XtraEditors.LabelControl();
            this.lblPolevka = new DevExpress.XtraEditors.LabelControl();
            this.lblHlavniJidlo = new DevExpress.XtraEditors.LabelControl();
            this.lblDezert = new DevExpress.XtraEditors.LabelControl();
            this.lblSalat = new DevExpress.XtraEditors.LabelControl();
            this.lblNapoj = new DevExpress.XtraEditors.LabelControl();
            this.lblOstatni = new DevExpress.XtraEditors.LabelControl();
            this.lblPridavek = new DevExpress.XtraEditors.LabelControl();
            this.lblCelkem = new DevExpress.XtraEditors.LabelControl();
            this.groupPrispevky = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.checkBoxPrispevkyPrevzaty = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.txtCelkemCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtCelkemCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtHlavniJidloCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtHlavniJidloCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtHlavniJidloCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtHlavniJidloCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.groupSpolecne = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.checkBoxPrispevkyZvlast = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.txtPridavekCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPridavekCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPridavekCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPridavekCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtOstatniCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtOstatniCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtOstatniCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtOstatniCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtNapojCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtNapojCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtNapojCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtNapojCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSalatCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSalatCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSalatCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSalatCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtDezertCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtDezertCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtDezertCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtDezertCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPolevkaCastkaPrFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPolevkaCastkaFKSP = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPolevkaCastkaPr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtPolevkaCastka = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrispevky)).BeginInit();
            this.groupPrispevky.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyPrevzaty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelkemCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelkemCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpolecne)).BeginInit();
            this.groupSpolecne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyZvlast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaPrFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaFKSP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaPr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastka.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDruhyPokrmu
            // 
            this.lblDruhyPokrmu.Location = new System.Drawing.Point(11, 45);
            this.lblDruhyPokrmu.Name = "lblDruhyPokrmu";
            this.lblDruhyPokrmu.Size = new System.Drawing.Size(28, 13);
            this.lblDruhyPokrmu.TabIndex = 27;
            this.lblDruhyPokrmu.Text = "label1";
            // 
            // lblCelkovyPrispevek
            // 
            this.lblCelkovyPrispevek.Location = new System.Drawing.Point(98, 45);
            this.lblCelkovyPrispevek.Name = "lblCelkovyPrispevek";
            this.lblCelkovyPrispevek.Size = new System.Drawing.Size(28, 13);
            this.lblCelkovyPrispevek.TabIndex = 28;
            this.lblCelkovyPrispevek.Text = "label2";
            // 
            // lblCastka
            // 
            this.lblCastka.Location = new System.Drawing.Point(98, 58);
            this.lblCastka.Name = "lblCastka";
            this.lblCastka.Size = new System.Drawing.Size(28, 13);
            this.lblCastka.TabIndex = 29;
            this.lblCastka.Text = "label3";
            // 
            // lblCastkaPr
            // 
            this.lblCastkaPr.Location = new System.Drawing.Point(158, 58);
            this.lblCastkaPr.Name = "lblCastkaPr";
            this.lblCastkaPr.Size = new System.Drawing.Size(11, 13);
            this.lblCastkaPr.TabIndex = 30;
            this.lblCastkaPr.Text = "%";
            // 
            // lblZTohoFKSP
            // 
            this.lblZTohoFKSP.Location = new System.Drawing.Point(241, 45);
            this.lblZTohoFKSP.Name = "lblZTohoFKSP";
            this.lblZTohoFKSP.Size = new System.Drawing.Size(28, 13);
            this.lblZTohoFKSP.TabIndex = 31;
            this.lblZTohoFKSP.Text = "label5";
            // 
            // lblCastkaFKSP
            // 
            this.lblCastkaFKSP.Location = new System.Drawing.Point(241, 58);
            this.lblCastkaFKSP.Name = "lblCastkaFKSP";
            this.lblCastkaFKSP.Size = new System.Drawing.Size(28, 13);
            this.lblCastkaFKSP.TabIndex = 32;
            this.lblCastkaFKSP.Text = "label6";
            // 
            // lblCastkaPrFKSP
            // 
            this.lblCastkaPrFKSP.Location = new System.Drawing.Point(300, 58);
            this.lblCastkaPrFKSP.Name = "lblCastkaPrFKSP";
            this.lblCastkaPrFKSP.Size = new System.Drawing.Size(11, 13);
            this.lblCastkaPrFKSP.TabIndex = 33;
            this.lblCastkaPrFKSP.Text = "%";
            // 
            // lblPolevka
            // 
            this.lblPolevka.Location = new System.Drawing.Point(5, 45);
            this.lblPolevka.Name = "lblPolevka";
            this.lblPolevka.Size = new System.Drawing.Size(28, 13);
            this.lblPolevka.TabIndex = 44;
            this.lblPolevka.Text = "label9";
            // 
            // lblHlavniJidlo
            // 
            this.lblHlavniJidlo.Location = new System.Drawing.Point(11, 77);
            this.lblHlavniJidlo.Name = "lblHlavniJidlo";
            this.lblHlavniJidlo.Size = new System.Drawing.Size(28, 13);
            this.lblHlavniJidlo.TabIndex = 34;
            this.lblHlavniJidlo.Text = "label8";
            // 
            // lblDezert
            // 
            this.lblDezert.Location = new System.Drawing.Point(5, 70);
            this.lblDezert.Name = "lblDezert";
            this.lblDezert.Size = new System.Drawing.Size(34, 13);
            this.lblDezert.TabIndex = 45;
            this.lblDezert.Text = "label10";
            // 
            // lblSalat
            // 
            this.lblSalat.Location = new System.Drawing.Point(5, 95);
            this.lblSalat.Name = "lblSalat";
            this.lblSalat.Size = new System.Drawing.Size(34, 13);
            this.lblSalat.TabIndex = 46;
            this.lblSalat.Text = "label11";
            // 
            // lblNapoj
            // 
            this.lblNapoj.Location = new System.Drawing.Point(5, 120);
            this.lblNapoj.Name = "lblNapoj";
            this.lblNapoj.Size = new System.Drawing.Size(34, 13);
            this.lblNapoj.TabIndex = 47;
            this.lblNapoj.Text = "label12";
            // 
            // lblOstatni
            // 
            this.lblOstatni.Location = new System.Drawing.Point(5, 145);
            this.lblOstatni.Name = "lblOstatni";
            this.lblOstatni.Size = new System.Drawing.Size(34, 13);
            this.lblOstatni.TabIndex = 48;
            this.lblOstatni.Text = "label13";
            // 
            // lblPridavek
            // 
            this.lblPridavek.Location = new System.Drawing.Point(5, 170);
            this.lblPridavek.Name = "lblPridavek";
            this.lblPridavek.Size = new System.Drawing.Size(34, 13);
            this.lblPridavek.TabIndex = 49;
            this.lblPridavek.Text = "label14";
            // 
            // lblCelkem
            // 
            this.lblCelkem.Location = new System.Drawing.Point(11, 300);
            this.lblCelkem.Name = "lblCelkem";
            this.lblCelkem.Size = new System.Drawing.Size(34, 13);
            this.lblCelkem.TabIndex = 35;
            this.lblCelkem.Text = "label15";
            // 
            // groupPrispevky
            // 
            this.groupPrispevky.Controls.Add(this.checkBoxPrispevkyPrevzaty);
            this.groupPrispevky.Controls.Add(this.txtCelkemCastkaFKSP);
            this.groupPrispevky.Controls.Add(this.txtCelkemCastka);
            this.groupPrispevky.Controls.Add(this.txtHlavniJidloCastkaPrFKSP);
            this.groupPrispevky.Controls.Add(this.txtHlavniJidloCastkaFKSP);
            this.groupPrispevky.Controls.Add(this.txtHlavniJidloCastkaPr);
            this.groupPrispevky.Controls.Add(this.txtHlavniJidloCastka);
            this.groupPrispevky.Controls.Add(this.lblCelkem);
            this.groupPrispevky.Controls.Add(this.groupSpolecne);
            this.groupPrispevky.Controls.Add(this.lblHlavniJidlo);
            this.groupPrispevky.Controls.Add(this.lblCastkaPrFKSP);
            this.groupPrispevky.Controls.Add(this.lblCastkaFKSP);
            this.groupPrispevky.Controls.Add(this.lblZTohoFKSP);
            this.groupPrispevky.Controls.Add(this.lblCastkaPr);
            this.groupPrispevky.Controls.Add(this.lblDruhyPokrmu);
            this.groupPrispevky.Controls.Add(this.lblCastka);
            this.groupPrispevky.Controls.Add(this.lblCelkovyPrispevek);
            this.groupPrispevky.EditAble = false;
            this.groupPrispevky.Location = new System.Drawing.Point(11, 0);
            this.groupPrispevky.Name = "groupPrispevky";
            this.groupPrispevky.Size = new System.Drawing.Size(363, 325);
            this.groupPrispevky.TabIndex = 1;
            this.groupPrispevky.Text = "groupControl1";
            // 
            // checkBoxPrispevkyPrevzaty
            // 
            this.checkBoxPrispevkyPrevzaty.EditAble = false;
            this.checkBoxPrispevkyPrevzaty.Enabled = false;
            this.checkBoxPrispevkyPrevzaty.EndEditOnCheckChange = true;
            this.checkBoxPrispevkyPrevzaty.Location = new System.Drawing.Point(6, 20);
            this.checkBoxPrispevkyPrevzaty.Name = "checkBoxPrispevkyPrevzaty";
            this.checkBoxPrispevkyPrevzaty.Properties.Caption = "checkEdit1";
            this.checkBoxPrispevkyPrevzaty.Properties.ReadOnly = true;
            this.checkBoxPrispevkyPrevzaty.Size = new System.Drawing.Size(352, 19);
            this.checkBoxPrispevkyPrevzaty.TabIndex = 43;
            // 
            // txtCelkemCastkaFKSP
            // 
            this.txtCelkemCastkaFKSP.EditAble = false;
            this.txtCelkemCastkaFKSP.EndEditOnTextChange = true;
            this.txtCelkemCastkaFKSP.Location = new System.Drawing.Point(241, 297);
            this.txtCelkemCastkaFKSP.Name = "txtCelkemCastkaFKSP";
            this.txtCelkemCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCelkemCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCelkemCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCelkemCastkaFKSP.Properties.ReadOnly = true;
            this.txtCelkemCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtCelkemCastkaFKSP.TabIndex = 42;
            // 
            // txtCelkemCastka
            // 
            this.txtCelkemCastka.EditAble = false;
            this.txtCelkemCastka.EndEditOnTextChange = true;
            this.txtCelkemCastka.Location = new System.Drawing.Point(98, 297);
            this.txtCelkemCastka.Name = "txtCelkemCastka";
            this.txtCelkemCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCelkemCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCelkemCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCelkemCastka.Properties.ReadOnly = true;
            this.txtCelkemCastka.Size = new System.Drawing.Size(45, 20);
            this.txtCelkemCastka.TabIndex = 40;
            // 
            // txtHlavniJidloCastkaPrFKSP
            // 
            this.txtHlavniJidloCastkaPrFKSP.EditAble = true;
            this.txtHlavniJidloCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtHlavniJidloCastkaPrFKSP.Location = new System.Drawing.Point(300, 74);
            this.txtHlavniJidloCastkaPrFKSP.Name = "txtHlavniJidloCastkaPrFKSP";
            this.txtHlavniJidloCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHlavniJidloCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtHlavniJidloCastkaPrFKSP.TabIndex = 39;
            // 
            // txtHlavniJidloCastkaFKSP
            // 
            this.txtHlavniJidloCastkaFKSP.EditAble = true;
            this.txtHlavniJidloCastkaFKSP.EndEditOnTextChange = true;
            this.txtHlavniJidloCastkaFKSP.Location = new System.Drawing.Point(241, 74);
            this.txtHlavniJidloCastkaFKSP.Name = "txtHlavniJidloCastkaFKSP";
            this.txtHlavniJidloCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHlavniJidloCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtHlavniJidloCastkaFKSP.TabIndex = 38;
            // 
            // txtHlavniJidloCastkaPr
            // 
            this.txtHlavniJidloCastkaPr.EditAble = true;
            this.txtHlavniJidloCastkaPr.EndEditOnTextChange = true;
            this.txtHlavniJidloCastkaPr.Location = new System.Drawing.Point(158, 74);
            this.txtHlavniJidloCastkaPr.Name = "txtHlavniJidloCastkaPr";
            this.txtHlavniJidloCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHlavniJidloCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtHlavniJidloCastkaPr.TabIndex = 37;
            // 
            // txtHlavniJidloCastka
            // 
            this.txtHlavniJidloCastka.EditAble = true;
            this.txtHlavniJidloCastka.EndEditOnTextChange = true;
            this.txtHlavniJidloCastka.Location = new System.Drawing.Point(98, 74);
            this.txtHlavniJidloCastka.Name = "txtHlavniJidloCastka";
            this.txtHlavniJidloCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHlavniJidloCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHlavniJidloCastka.Size = new System.Drawing.Size(45, 20);
            this.txtHlavniJidloCastka.TabIndex = 36;
            // 
            // groupSpolecne
            // 
            this.groupSpolecne.Controls.Add(this.checkBoxPrispevkyZvlast);
            this.groupSpolecne.Controls.Add(this.txtPridavekCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.txtPridavekCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtPridavekCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtPridavekCastka);
            this.groupSpolecne.Controls.Add(this.txtOstatniCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.txtOstatniCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtOstatniCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtOstatniCastka);
            this.groupSpolecne.Controls.Add(this.txtNapojCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.txtNapojCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtNapojCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtNapojCastka);
            this.groupSpolecne.Controls.Add(this.txtSalatCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.txtSalatCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtSalatCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtSalatCastka);
            this.groupSpolecne.Controls.Add(this.txtDezertCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.txtDezertCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtDezertCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtDezertCastka);
            this.groupSpolecne.Controls.Add(this.txtPolevkaCastkaPrFKSP);
            this.groupSpolecne.Controls.Add(this.lblPridavek);
            this.groupSpolecne.Controls.Add(this.txtPolevkaCastkaFKSP);
            this.groupSpolecne.Controls.Add(this.txtPolevkaCastkaPr);
            this.groupSpolecne.Controls.Add(this.txtPolevkaCastka);
            this.groupSpolecne.Controls.Add(this.lblOstatni);
            this.groupSpolecne.Controls.Add(this.lblNapoj);
            this.groupSpolecne.Controls.Add(this.lblSalat);
            this.groupSpolecne.Controls.Add(this.lblDezert);
            this.groupSpolecne.Controls.Add(this.lblPolevka);
            this.groupSpolecne.EditAble = false;
            this.groupSpolecne.Location = new System.Drawing.Point(6, 100);
            this.groupSpolecne.Name = "groupSpolecne";
            this.groupSpolecne.Size = new System.Drawing.Size(352, 194);
            this.groupSpolecne.TabIndex = 2;
            this.groupSpolecne.Text = "groupControl2";
            // 
            // checkBoxPrispevkyZvlast
            // 
            this.checkBoxPrispevkyZvlast.EditAble = false;
            this.checkBoxPrispevkyZvlast.EndEditOnCheckChange = true;
            this.checkBoxPrispevkyZvlast.Location = new System.Drawing.Point(6, 22);
            this.checkBoxPrispevkyZvlast.Name = "checkBoxPrispevkyZvlast";
            this.checkBoxPrispevkyZvlast.Properties.Caption = "checkEdit2";
            this.checkBoxPrispevkyZvlast.Properties.ReadOnly = true;
            this.checkBoxPrispevkyZvlast.Size = new System.Drawing.Size(333, 19);
            this.checkBoxPrispevkyZvlast.TabIndex = 70;
            // 
            // txtPridavekCastkaPrFKSP
            // 
            this.txtPridavekCastkaPrFKSP.EditAble = true;
            this.txtPridavekCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtPridavekCastkaPrFKSP.Location = new System.Drawing.Point(294, 167);
            this.txtPridavekCastkaPrFKSP.Name = "txtPridavekCastkaPrFKSP";
            this.txtPridavekCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPridavekCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtPridavekCastkaPrFKSP.TabIndex = 69;
            // 
            // txtPridavekCastkaFKSP
            // 
            this.txtPridavekCastkaFKSP.EditAble = true;
            this.txtPridavekCastkaFKSP.EndEditOnTextChange = true;
            this.txtPridavekCastkaFKSP.Location = new System.Drawing.Point(235, 167);
            this.txtPridavekCastkaFKSP.Name = "txtPridavekCastkaFKSP";
            this.txtPridavekCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPridavekCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtPridavekCastkaFKSP.TabIndex = 68;
            // 
            // txtPridavekCastkaPr
            // 
            this.txtPridavekCastkaPr.EditAble = true;
            this.txtPridavekCastkaPr.EndEditOnTextChange = true;
            this.txtPridavekCastkaPr.Location = new System.Drawing.Point(152, 167);
            this.txtPridavekCastkaPr.Name = "txtPridavekCastkaPr";
            this.txtPridavekCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPridavekCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtPridavekCastkaPr.TabIndex = 67;
            // 
            // txtPridavekCastka
            // 
            this.txtPridavekCastka.EditAble = true;
            this.txtPridavekCastka.EndEditOnTextChange = true;
            this.txtPridavekCastka.Location = new System.Drawing.Point(92, 167);
            this.txtPridavekCastka.Name = "txtPridavekCastka";
            this.txtPridavekCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPridavekCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPridavekCastka.Size = new System.Drawing.Size(45, 20);
            this.txtPridavekCastka.TabIndex = 66;
            // 
            // txtOstatniCastkaPrFKSP
            // 
            this.txtOstatniCastkaPrFKSP.EditAble = true;
            this.txtOstatniCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtOstatniCastkaPrFKSP.Location = new System.Drawing.Point(294, 142);
            this.txtOstatniCastkaPrFKSP.Name = "txtOstatniCastkaPrFKSP";
            this.txtOstatniCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtOstatniCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtOstatniCastkaPrFKSP.TabIndex = 65;
            // 
            // txtOstatniCastkaFKSP
            // 
            this.txtOstatniCastkaFKSP.EditAble = true;
            this.txtOstatniCastkaFKSP.EndEditOnTextChange = true;
            this.txtOstatniCastkaFKSP.Location = new System.Drawing.Point(235, 142);
            this.txtOstatniCastkaFKSP.Name = "txtOstatniCastkaFKSP";
            this.txtOstatniCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtOstatniCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtOstatniCastkaFKSP.TabIndex = 64;
            // 
            // txtOstatniCastkaPr
            // 
            this.txtOstatniCastkaPr.EditAble = true;
            this.txtOstatniCastkaPr.EndEditOnTextChange = true;
            this.txtOstatniCastkaPr.Location = new System.Drawing.Point(152, 142);
            this.txtOstatniCastkaPr.Name = "txtOstatniCastkaPr";
            this.txtOstatniCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtOstatniCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtOstatniCastkaPr.TabIndex = 63;
            // 
            // txtOstatniCastka
            // 
            this.txtOstatniCastka.EditAble = true;
            this.txtOstatniCastka.EndEditOnTextChange = true;
            this.txtOstatniCastka.Location = new System.Drawing.Point(92, 142);
            this.txtOstatniCastka.Name = "txtOstatniCastka";
            this.txtOstatniCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOstatniCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtOstatniCastka.Size = new System.Drawing.Size(45, 20);
            this.txtOstatniCastka.TabIndex = 62;
            // 
            // txtNapojCastkaPrFKSP
            // 
            this.txtNapojCastkaPrFKSP.EditAble = true;
            this.txtNapojCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtNapojCastkaPrFKSP.Location = new System.Drawing.Point(294, 117);
            this.txtNapojCastkaPrFKSP.Name = "txtNapojCastkaPrFKSP";
            this.txtNapojCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNapojCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtNapojCastkaPrFKSP.TabIndex = 61;
            // 
            // txtNapojCastkaFKSP
            // 
            this.txtNapojCastkaFKSP.EditAble = true;
            this.txtNapojCastkaFKSP.EndEditOnTextChange = true;
            this.txtNapojCastkaFKSP.Location = new System.Drawing.Point(235, 117);
            this.txtNapojCastkaFKSP.Name = "txtNapojCastkaFKSP";
            this.txtNapojCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNapojCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtNapojCastkaFKSP.TabIndex = 60;
            // 
            // txtNapojCastkaPr
            // 
            this.txtNapojCastkaPr.EditAble = true;
            this.txtNapojCastkaPr.EndEditOnTextChange = true;
            this.txtNapojCastkaPr.Location = new System.Drawing.Point(152, 117);
            this.txtNapojCastkaPr.Name = "txtNapojCastkaPr";
            this.txtNapojCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNapojCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtNapojCastkaPr.TabIndex = 59;
            // 
            // txtNapojCastka
            // 
            this.txtNapojCastka.EditAble = true;
            this.txtNapojCastka.EndEditOnTextChange = true;
            this.txtNapojCastka.Location = new System.Drawing.Point(92, 117);
            this.txtNapojCastka.Name = "txtNapojCastka";
            this.txtNapojCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNapojCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNapojCastka.Size = new System.Drawing.Size(45, 20);
            this.txtNapojCastka.TabIndex = 58;
            // 
            // txtSalatCastkaPrFKSP
            // 
            this.txtSalatCastkaPrFKSP.EditAble = true;
            this.txtSalatCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtSalatCastkaPrFKSP.Location = new System.Drawing.Point(294, 92);
            this.txtSalatCastkaPrFKSP.Name = "txtSalatCastkaPrFKSP";
            this.txtSalatCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSalatCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtSalatCastkaPrFKSP.TabIndex = 57;
            // 
            // txtSalatCastkaFKSP
            // 
            this.txtSalatCastkaFKSP.EditAble = true;
            this.txtSalatCastkaFKSP.EndEditOnTextChange = true;
            this.txtSalatCastkaFKSP.Location = new System.Drawing.Point(235, 92);
            this.txtSalatCastkaFKSP.Name = "txtSalatCastkaFKSP";
            this.txtSalatCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSalatCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtSalatCastkaFKSP.TabIndex = 56;
            // 
            // txtSalatCastkaPr
            // 
            this.txtSalatCastkaPr.EditAble = true;
            this.txtSalatCastkaPr.EndEditOnTextChange = true;
            this.txtSalatCastkaPr.Location = new System.Drawing.Point(152, 92);
            this.txtSalatCastkaPr.Name = "txtSalatCastkaPr";
            this.txtSalatCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSalatCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtSalatCastkaPr.TabIndex = 55;
            // 
            // txtSalatCastka
            // 
            this.txtSalatCastka.EditAble = true;
            this.txtSalatCastka.EndEditOnTextChange = true;
            this.txtSalatCastka.Location = new System.Drawing.Point(92, 92);
            this.txtSalatCastka.Name = "txtSalatCastka";
            this.txtSalatCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSalatCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSalatCastka.Size = new System.Drawing.Size(45, 20);
            this.txtSalatCastka.TabIndex = 54;
            // 
            // txtDezertCastkaPrFKSP
            // 
            this.txtDezertCastkaPrFKSP.EditAble = true;
            this.txtDezertCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtDezertCastkaPrFKSP.Location = new System.Drawing.Point(294, 67);
            this.txtDezertCastkaPrFKSP.Name = "txtDezertCastkaPrFKSP";
            this.txtDezertCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDezertCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtDezertCastkaPrFKSP.TabIndex = 53;
            // 
            // txtDezertCastkaFKSP
            // 
            this.txtDezertCastkaFKSP.EditAble = true;
            this.txtDezertCastkaFKSP.EndEditOnTextChange = true;
            this.txtDezertCastkaFKSP.Location = new System.Drawing.Point(235, 67);
            this.txtDezertCastkaFKSP.Name = "txtDezertCastkaFKSP";
            this.txtDezertCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDezertCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtDezertCastkaFKSP.TabIndex = 52;
            // 
            // txtDezertCastkaPr
            // 
            this.txtDezertCastkaPr.EditAble = true;
            this.txtDezertCastkaPr.EndEditOnTextChange = true;
            this.txtDezertCastkaPr.Location = new System.Drawing.Point(152, 67);
            this.txtDezertCastkaPr.Name = "txtDezertCastkaPr";
            this.txtDezertCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDezertCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtDezertCastkaPr.TabIndex = 51;
            // 
            // txtDezertCastka
            // 
            this.txtDezertCastka.EditAble = true;
            this.txtDezertCastka.EndEditOnTextChange = true;
            this.txtDezertCastka.Location = new System.Drawing.Point(92, 67);
            this.txtDezertCastka.Name = "txtDezertCastka";
            this.txtDezertCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDezertCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDezertCastka.Size = new System.Drawing.Size(45, 20);
            this.txtDezertCastka.TabIndex = 50;
            // 
            // txtPolevkaCastkaPrFKSP
            // 
            this.txtPolevkaCastkaPrFKSP.EditAble = true;
            this.txtPolevkaCastkaPrFKSP.EndEditOnTextChange = true;
            this.txtPolevkaCastkaPrFKSP.Location = new System.Drawing.Point(294, 42);
            this.txtPolevkaCastkaPrFKSP.Name = "txtPolevkaCastkaPrFKSP";
            this.txtPolevkaCastkaPrFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaPrFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaPrFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPolevkaCastkaPrFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtPolevkaCastkaPrFKSP.TabIndex = 43;
            // 
            // txtPolevkaCastkaFKSP
            // 
            this.txtPolevkaCastkaFKSP.EditAble = true;
            this.txtPolevkaCastkaFKSP.EndEditOnTextChange = true;
            this.txtPolevkaCastkaFKSP.Location = new System.Drawing.Point(235, 42);
            this.txtPolevkaCastkaFKSP.Name = "txtPolevkaCastkaFKSP";
            this.txtPolevkaCastkaFKSP.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaFKSP.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaFKSP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPolevkaCastkaFKSP.Size = new System.Drawing.Size(45, 20);
            this.txtPolevkaCastkaFKSP.TabIndex = 42;
            // 
            // txtPolevkaCastkaPr
            // 
            this.txtPolevkaCastkaPr.EditAble = true;
            this.txtPolevkaCastkaPr.EndEditOnTextChange = true;
            this.txtPolevkaCastkaPr.Location = new System.Drawing.Point(152, 42);
            this.txtPolevkaCastkaPr.Name = "txtPolevkaCastkaPr";
            this.txtPolevkaCastkaPr.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaPr.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastkaPr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPolevkaCastkaPr.Size = new System.Drawing.Size(45, 20);
            this.txtPolevkaCastkaPr.TabIndex = 41;
            // 
            // txtPolevkaCastka
            // 
            this.txtPolevkaCastka.EditAble = true;
            this.txtPolevkaCastka.EndEditOnTextChange = true;
            this.txtPolevkaCastka.Location = new System.Drawing.Point(92, 42);
            this.txtPolevkaCastka.Name = "txtPolevkaCastka";
            this.txtPolevkaCastka.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastka.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPolevkaCastka.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPolevkaCastka.Size = new System.Drawing.Size(45, 20);
            this.txtPolevkaCastka.TabIndex = 40;
            // 
            // PrispevekControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPrispevky);
            this.Name = "PrispevekControl";
            this.Size = new System.Drawing.Size(380, 332);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrispevky)).EndInit();
            this.groupPrispevky.ResumeLayout(false);
            this.groupPrispevky.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyPrevzaty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelkemCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCelkemCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHlavniJidloCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpolecne)).EndInit();
            this.groupSpolecne.ResumeLayout(false);
            this.groupSpolecne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrispevkyZvlast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPridavekCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOstatniCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNapojCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalatCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDezertCastka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaPrFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaFKSP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastkaPr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolevkaCastka.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDruhyPokrmu;
        private DevExpress.XtraEditors.LabelControl lblCastkaPr;
        private DevExpress.XtraEditors.LabelControl lblCastka;
        private DevExpress.XtraEditors.LabelControl lblCelkovyPrispevek;
        private DevExpress.XtraEditors.LabelControl lblCelkem;
        private DevExpress.XtraEditors.LabelControl lblHlavniJidlo;
        private DevExpress.XtraEditors.LabelControl lblCastkaPrFKSP;
        private DevExpress.XtraEditors.LabelControl lblCastkaFKSP;
        private DevExpress.XtraEditors.LabelControl lblZTohoFKSP;
        private DevExpress.XtraEditors.LabelControl lblPridavek;
        private DevExpress.XtraEditors.LabelControl lblOstatni;
        private DevExpress.XtraEditors.LabelControl lblNapoj;
        private DevExpress.XtraEditors.LabelControl lblSalat;
        private DevExpress.XtraEditors.LabelControl lblDezert;
        private DevExpress.XtraEditors.LabelControl lblPolevka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl groupPrispevky;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl groupSpolecne;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtHlavniJidloCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtCelkemCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtCelkemCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtHlavniJidloCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtHlavniJidloCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtHlavniJidloCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPridavekCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPridavekCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPridavekCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPridavekCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtOstatniCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtOstatniCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtOstatniCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtOstatniCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtNapojCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtNapojCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtNapojCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtNapojCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSalatCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSalatCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSalatCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSalatCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDezertCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDezertCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDezertCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDezertCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPolevkaCastkaPrFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPolevkaCastkaFKSP;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPolevkaCastkaPr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPolevkaCastka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxPrispevkyPrevzaty;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxPrispevkyZvlast;
    }
}
