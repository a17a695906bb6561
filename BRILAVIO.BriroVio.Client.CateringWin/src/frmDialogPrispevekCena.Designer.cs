using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors;
namespace BRILAVIO.BriroVio.Client.CateringWin
{
    partial class frmDialogPrispevekCena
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPrispevekCena));
            this.prispevekControl1 = new BRILAVIO.BriroVio.Client.CateringWin.PrispevekControl();
            this.groupCena = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.checkBoxCenaPrevzata = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cenaEditListControl21 = new BRILAVIO.BriroVio.Client.CateringWin.CenaEditListControl2();
            this.lblKategorie = new DevExpress.XtraEditors.LabelControl();
            this.txtKategorie = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.btnZavrit = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.lblDruhJidla = new DevExpress.XtraEditors.LabelControl();
            this.lblTyp = new DevExpress.XtraEditors.LabelControl();
            this.txtDruhJidla = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtTyp = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblCenaProStravnika = new DevExpress.XtraEditors.LabelControl();
            this.txtCenaProStravnika = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.btnUlozit = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCena)).BeginInit();
            this.groupCena.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCenaPrevzata.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKategorie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhJidla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCenaProStravnika.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // prispevekControl1
            // 
            this.prispevekControl1.DruhDoplnku = null;
            this.prispevekControl1.EditAble = false;
            this.prispevekControl1.ListDruhDoplnku = null;
            this.prispevekControl1.Location = new System.Drawing.Point(269, 36);
            this.prispevekControl1.Name = "prispevekControl1";
            this.prispevekControl1.Prispevek = null;
            this.prispevekControl1.PrispevkyZvlast = false;
            this.prispevekControl1.Size = new System.Drawing.Size(380, 332);
            this.prispevekControl1.TabIndex = 1;
            this.prispevekControl1.ZadaniPrispevkuCeny = BRILAVIO.BriroVio.Client.Catering.EZadaniPrispevkuCeny.TypJidlaKategorie;
            this.prispevekControl1.ZdrojPrispevku = BRILAVIO.BriroVio.Client.Catering.EZdrojPrispevku.ZPrispevatelu;
            // 
            // groupCena
            // 
            this.groupCena.Controls.Add(this.checkBoxCenaPrevzata);
            this.groupCena.Controls.Add(this.cenaEditListControl21);
            this.groupCena.EditAble = false;
            this.groupCena.Location = new System.Drawing.Point(12, 36);
            this.groupCena.Name = "groupCena";
            this.groupCena.Size = new System.Drawing.Size(251, 255);
            this.groupCena.TabIndex = 2;
            this.groupCena.Text = "groupControl1";
            // 
            // checkBoxCenaPrevzata
            // 
            this.checkBoxCenaPrevzata.EditAble = false;
            this.checkBoxCenaPrevzata.Enabled = false;
            this.checkBoxCenaPrevzata.EndEditOnCheckChange = true;
            this.checkBoxCenaPrevzata.Location = new System.Drawing.Point(6, 24);
            this.checkBoxCenaPrevzata.Name = "checkBoxCenaPrevzata";
            this.checkBoxCenaPrevzata.Properties.Caption = "checkEdit1";
            this.checkBoxCenaPrevzata.Properties.ReadOnly = true;
            this.checkBoxCenaPrevzata.Size = new System.Drawing.Size(239, 19);
            this.checkBoxCenaPrevzata.TabIndex = 1;
            // 
            // cenaEditListControl21
            // 
            this.cenaEditListControl21.EditAble = false;
            this.cenaEditListControl21.EditValue = null;
            this.cenaEditListControl21.Location = new System.Drawing.Point(5, 49);
            this.cenaEditListControl21.Name = "cenaEditListControl21";
            this.cenaEditListControl21.SazbaDPH_default = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cenaEditListControl21.Size = new System.Drawing.Size(240, 190);
            this.cenaEditListControl21.TabIndex = 0;
            // 
            // lblKategorie
            // 
            this.lblKategorie.Location = new System.Drawing.Point(12, 13);
            this.lblKategorie.Name = "lblKategorie";
            this.lblKategorie.Size = new System.Drawing.Size(63, 13);
            this.lblKategorie.TabIndex = 3;
            this.lblKategorie.Text = "labelControl1";
            // 
            // txtKategorie
            // 
            this.txtKategorie.EditAble = false;
            this.txtKategorie.EndEditOnTextChange = true;
            this.txtKategorie.Location = new System.Drawing.Point(134, 10);
            this.txtKategorie.Name = "txtKategorie";
            this.txtKategorie.Properties.ReadOnly = true;
            this.txtKategorie.Size = new System.Drawing.Size(129, 20);
            this.txtKategorie.TabIndex = 4;
            // 
            // btnZavrit
            // 
            this.btnZavrit.AcceptEditAbleSettingForEnabled = true;
            this.btnZavrit.EditAble = true;
            this.btnZavrit.Location = new System.Drawing.Point(376, 374);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(83, 23);
            this.btnZavrit.TabIndex = 5;
            this.btnZavrit.Text = "simpleButton1";
            this.btnZavrit.Click += new System.EventHandler(this.btnUlozit_Click);
            // 
            // lblDruhJidla
            // 
            this.lblDruhJidla.Location = new System.Drawing.Point(282, 13);
            this.lblDruhJidla.Name = "lblDruhJidla";
            this.lblDruhJidla.Size = new System.Drawing.Size(63, 13);
            this.lblDruhJidla.TabIndex = 7;
            this.lblDruhJidla.Text = "labelControl2";
            // 
            // lblTyp
            // 
            this.lblTyp.Location = new System.Drawing.Point(468, 13);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(63, 13);
            this.lblTyp.TabIndex = 8;
            this.lblTyp.Text = "labelControl3";
            // 
            // txtDruhJidla
            // 
            this.txtDruhJidla.EditAble = false;
            this.txtDruhJidla.EndEditOnTextChange = true;
            this.txtDruhJidla.Location = new System.Drawing.Point(351, 10);
            this.txtDruhJidla.Name = "txtDruhJidla";
            this.txtDruhJidla.Properties.ReadOnly = true;
            this.txtDruhJidla.Size = new System.Drawing.Size(100, 20);
            this.txtDruhJidla.TabIndex = 9;
            // 
            // txtTyp
            // 
            this.txtTyp.EditAble = false;
            this.txtTyp.EndEditOnTextChange = true;
            this.txtTyp.Location = new System.Drawing.Point(537, 10);
            this.txtTyp.Name = "txtTyp";
            this.txtTyp.Properties.ReadOnly = true;
            this.txtTyp.Size = new System.Drawing.Size(100, 20);
            this.txtTyp.TabIndex = 10;
            // 
            // lblCenaProStravnika
            // 
            this.lblCenaProStravnika.Location = new System.Drawing.Point(12, 336);
            this.lblCenaProStravnika.Name = "lblCenaProStravnika";
            this.lblCenaProStravnika.Size = new System.Drawing.Size(63, 13);
            this.lblCenaProStravnika.TabIndex = 11;
            this.lblCenaProStravnika.Text = "labelControl4";
            // 
            // txtCenaProStravnika
            // 
            this.txtCenaProStravnika.EditAble = false;
            this.txtCenaProStravnika.EndEditOnTextChange = true;
            this.txtCenaProStravnika.Location = new System.Drawing.Point(163, 333);
            this.txtCenaProStravnika.Name = "txtCenaProStravnika";
            this.txtCenaProStravnika.Properties.ReadOnly = true;
            this.txtCenaProStravnika.Size = new System.Drawing.Size(100, 20);
            this.txtCenaProStravnika.TabIndex = 12;
            // 
            // btnUlozit
            // 
            this.btnUlozit.AcceptEditAbleSettingForEnabled = true;
            this.btnUlozit.EditAble = true;
            this.btnUlozit.Location = new System.Drawing.Point(519, 374);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new System.Drawing.Size(83, 23);
            this.btnUlozit.TabIndex = 13;
            this.btnUlozit.Text = "simpleButton2";
            this.btnUlozit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // frmDialogPrispevekCena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(648, 400);
            this.Controls.Add(this.btnUlozit);
            this.Controls.Add(this.txtCenaProStravnika);
            this.Controls.Add(this.lblCenaProStravnika);
            this.Controls.Add(this.txtTyp);
            this.Controls.Add(this.txtDruhJidla);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.lblDruhJidla);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.txtKategorie);
            this.Controls.Add(this.lblKategorie);
            this.Controls.Add(this.groupCena);
            this.Controls.Add(this.prispevekControl1);
            this.MaximumSize = new System.Drawing.Size(656, 430);
            this.MinimumSize = new System.Drawing.Size(656, 430);
            this.Name = "frmDialogPrispevekCena";
            ((System.ComponentModel.ISupportInitialize)(this.groupCena)).EndInit();
            this.groupCena.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCenaPrevzata.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKategorie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhJidla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCenaProStravnika.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PrispevekControl prispevekControl1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl groupCena;
        private CenaEditListControl2 cenaEditListControl21;
        private DevExpress.XtraEditors.LabelControl lblKategorie;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtKategorie;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnZavrit;
        private DevExpress.XtraEditors.LabelControl lblDruhJidla;
        private DevExpress.XtraEditors.LabelControl lblTyp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDruhJidla;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtTyp;
        private DevExpress.XtraEditors.LabelControl lblCenaProStravnika;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtCenaProStravnika;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit checkBoxCenaPrevzata;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton btnUlozit;

    }
}
