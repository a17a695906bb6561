namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class PristupPravoObjektControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoObjektControl));
            this.pristupPravoControl = new BRILAVIO.BriroVio.Client.AccessWin.PristupPravoControl();
            this.tbcPristupTyp = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
            this.tbpPristup = new DevExpress.XtraTab.XtraTabPage();
            this.tbpPristupSkupinaSnimac = new DevExpress.XtraTab.XtraTabPage();
            this.pristupPravoObjektSkupinaSnimacuControl = new BRILAVIO.BriroVio.Client.AccessWin.PristupPravoObjektSkupinaSnimacuControl();
            this.lblNadObjekt = new DevExpress.XtraEditors.LabelControl();
            this.lblSkupinaOpravneni = new DevExpress.XtraEditors.LabelControl();
            this.lblTyp = new DevExpress.XtraEditors.LabelControl();
            this.sbtRealOptions = new DevExpress.XtraEditors.SimpleButton();
            this.txeNadObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.bteSkupinaOpravneni = new BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit();
            this.iceTyp = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcPristupTyp)).BeginInit();
            this.tbcPristupTyp.SuspendLayout();
            this.tbpPristup.SuspendLayout();
            this.tbpPristupSkupinaSnimac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeNadObjekt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteSkupinaOpravneni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iceTyp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pristupPravoControl
            // 
            this.pristupPravoControl.DataSource = null;
            resources.ApplyResources(this.pristupPravoControl, "pristupPravoControl");
            this.pristupPravoControl.EditAble = true;
            this.pristupPravoControl.EditAllColumns = true;
            this.pristupPravoControl.EditAttendance = true;
            this.pristupPravoControl.EditProduction = true;
            this.pristupPravoControl.Name = "pristupPravoControl";
            this.pristupPravoControl.DataChanged += new System.EventHandler(this.PristupPravoControl_DataChanged);
            // 
            // tbcPristupTyp
            // 
            resources.ApplyResources(this.tbcPristupTyp, "tbcPristupTyp");
            this.tbcPristupTyp.EditAble = false;
            this.tbcPristupTyp.Name = "tbcPristupTyp";
            this.tbcPristupTyp.SelectedTabPage = this.tbpPristup;
            this.tbcPristupTyp.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpPristup,
            this.tbpPristupSkupinaSnimac});
            // 
            // tbpPristup
            // 
            this.tbpPristup.Controls.Add(this.pristupPravoControl);
            this.tbpPristup.Name = "tbpPristup";
            resources.ApplyResources(this.tbpPristup, "tbpPristup");
            // 
            // tbpPristupSkupinaSnimac
            // 
            this.tbpPristupSkupinaSnimac.Controls.Add(this.pristupPravoObjektSkupinaSnimacuControl);
            this.tbpPristupSkupinaSnimac.Name = "tbpPristupSkupinaSnimac";
            resources.ApplyResources(this.tbpPristupSkupinaSnimac, "tbpPristupSkupinaSnimac");
            // 
            // pristupPravoObjektSkupinaSnimacuControl
            // 
            this.pristupPravoObjektSkupinaSnimacuControl.DataSource = null;
            resources.ApplyResources(this.pristupPravoObjektSkupinaSnimacuControl, "pristupPravoObjektSkupinaSnimacuControl");
            this.pristupPravoObjektSkupinaSnimacuControl.EditAble = true;
            this.pristupPravoObjektSkupinaSnimacuControl.Name = "pristupPravoObjektSkupinaSnimacuControl";
            this.pristupPravoObjektSkupinaSnimacuControl.DataChanged += new System.EventHandler(this.PristupPravoObjektSkupinaSnimacuControl_DataChanged);
            // 
            // lblNadObjekt
            // 
            resources.ApplyResources(this.lblNadObjekt, "lblNadObjekt");
            this.lblNadObjekt.Name = "lblNadObjekt";
            // 
            // lblSkupinaOpravneni
            // 
            resources.ApplyResources(this.lblSkupinaOpravneni, "lblSkupinaOpravneni");
            this.lblSkupinaOpravneni.Name = "lblSkupinaOpravneni";
            // 
            // lblTyp
            // 
            resources.ApplyResources(this.lblTyp, "lblTyp");
            this.lblTyp.Name = "lblTyp";
            // 
            // sbtRealCompetence
            // 
            resources.ApplyResources(this.sbtRealOptions, "sbtRealCompetence");
            this.sbtRealOptions.Name = "sbtRealCompetence";
            this.sbtRealOptions.Click += new System.EventHandler(this.sbtRealOptions_Click);
            // 
            // txeNadObjekt
            // 
            resources.ApplyResources(this.txeNadObjekt, "txeNadObjekt");
            this.txeNadObjekt.EditAble = false;
            this.txeNadObjekt.EndEditOnTextChange = true;
            this.txeNadObjekt.Name = "txeNadObjekt";
            this.txeNadObjekt.Properties.ReadOnly = true;
            // 
            // bteSkupinaOpravneni
            // 
            this.bteSkupinaOpravneni.AcceptEditAbleSettingForButtonsEnabled = true;
            this.bteSkupinaOpravneni.AcceptEditAbleSettingForReadOnly = false;
            this.bteSkupinaOpravneni.EditAble = false;
            resources.ApplyResources(this.bteSkupinaOpravneni, "bteSkupinaOpravneni");
            this.bteSkupinaOpravneni.Name = "bteSkupinaOpravneni";
            this.bteSkupinaOpravneni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteSkupinaOpravneni.Properties.ReadOnly = true;
            this.bteSkupinaOpravneni.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteSkupinaOpravneni_ButtonClick);
            // 
            // iceTyp
            // 
            this.iceTyp.EditAble = true;
            this.iceTyp.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.iceTyp, "iceTyp");
            this.iceTyp.Name = "iceTyp";
            this.iceTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("iceTyp.Properties.Buttons"))))});
            // 
            // PristupPravoObjektControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNadObjekt);
            this.Controls.Add(this.lblSkupinaOpravneni);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.sbtRealOptions);
            this.Controls.Add(this.txeNadObjekt);
            this.Controls.Add(this.bteSkupinaOpravneni);
            this.Controls.Add(this.iceTyp);
            this.Controls.Add(this.tbcPristupTyp);
            this.Name = "PristupPravoObjektControl";
            this.Load += new System.EventHandler(this.PristupPravoObjektControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbcPristupTyp)).EndInit();
            this.tbcPristupTyp.ResumeLayout(false);
            this.tbpPristup.ResumeLayout(false);
            this.tbpPristupSkupinaSnimac.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeNadObjekt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteSkupinaOpravneni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iceTyp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PristupPravoControl pristupPravoControl;
        private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tbcPristupTyp;
        private DevExpress.XtraTab.XtraTabPage tbpPristup;
        private DevExpress.XtraTab.XtraTabPage tbpPristupSkupinaSnimac;
        private PristupPravoObjektSkupinaSnimacuControl pristupPravoObjektSkupinaSnimacuControl;
        private DevExpress.XtraEditors.LabelControl lblNadObjekt;
        private DevExpress.XtraEditors.LabelControl lblSkupinaOpravneni;
        private DevExpress.XtraEditors.LabelControl lblTyp;
        private DevExpress.XtraEditors.SimpleButton sbtRealOptions;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeNadObjekt;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit bteSkupinaOpravneni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit iceTyp;
    }
}
