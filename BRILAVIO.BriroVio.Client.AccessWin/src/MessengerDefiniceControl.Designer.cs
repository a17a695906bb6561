namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class MessengerDefiniceControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessengerDefiniceControl));
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.hleUdalost = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleZona = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleCasoveOmezeni = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleAdresovyBod = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleSpravceZarizeni = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleAkce = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.lblUdalost = new DevExpress.XtraEditors.LabelControl();
            this.lblObjekt = new DevExpress.XtraEditors.LabelControl();
            this.lblZona = new DevExpress.XtraEditors.LabelControl();
            this.lblCasoveOmezeni = new DevExpress.XtraEditors.LabelControl();
            this.lblAdresovyBod = new DevExpress.XtraEditors.LabelControl();
            this.lblSpravceZarizeni = new DevExpress.XtraEditors.LabelControl();
            this.lblAkce = new DevExpress.XtraEditors.LabelControl();
            this.hleDefinice = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.hleZpusobZpracovani = new BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit();
            this.lblZpusobZpracovani = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.hleUdalost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleObjekt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleZona.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCasoveOmezeni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAdresovyBod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleSpravceZarizeni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAkce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleDefinice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleZpusobZpracovani.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // hleUdalost
            // 
            this.hleUdalost.EditAble = true;
            resources.ApplyResources(this.hleUdalost, "hleUdalost");
            this.hleUdalost.Name = "hleUdalost";
            this.hleUdalost.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleUdalost.Properties.Appearance.Options.UseBackColor = true;
            this.hleUdalost.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleUdalost.Tag = "1";
            this.hleUdalost.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleObjekt
            // 
            this.hleObjekt.EditAble = true;
            resources.ApplyResources(this.hleObjekt, "hleObjekt");
            this.hleObjekt.Name = "hleObjekt";
            this.hleObjekt.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleObjekt.Properties.Appearance.Options.UseBackColor = true;
            this.hleObjekt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleObjekt.Tag = "2";
            this.hleObjekt.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleZona
            // 
            this.hleZona.EditAble = true;
            resources.ApplyResources(this.hleZona, "hleZona");
            this.hleZona.Name = "hleZona";
            this.hleZona.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleZona.Properties.Appearance.Options.UseBackColor = true;
            this.hleZona.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleZona.Tag = "4";
            this.hleZona.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleCasoveOmezeni
            // 
            this.hleCasoveOmezeni.EditAble = true;
            resources.ApplyResources(this.hleCasoveOmezeni, "hleCasoveOmezeni");
            this.hleCasoveOmezeni.Name = "hleCasoveOmezeni";
            this.hleCasoveOmezeni.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleCasoveOmezeni.Properties.Appearance.Options.UseBackColor = true;
            this.hleCasoveOmezeni.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleCasoveOmezeni.Tag = "7";
            this.hleCasoveOmezeni.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleAdresovyBod
            // 
            this.hleAdresovyBod.EditAble = true;
            resources.ApplyResources(this.hleAdresovyBod, "hleAdresovyBod");
            this.hleAdresovyBod.Name = "hleAdresovyBod";
            this.hleAdresovyBod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleAdresovyBod.Properties.Appearance.Options.UseBackColor = true;
            this.hleAdresovyBod.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleAdresovyBod.Tag = "5";
            this.hleAdresovyBod.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleSpravceZarizeni
            // 
            this.hleSpravceZarizeni.EditAble = true;
            resources.ApplyResources(this.hleSpravceZarizeni, "hleSpravceZarizeni");
            this.hleSpravceZarizeni.Name = "hleSpravceZarizeni";
            this.hleSpravceZarizeni.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleSpravceZarizeni.Properties.Appearance.Options.UseBackColor = true;
            this.hleSpravceZarizeni.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleSpravceZarizeni.Tag = "6";
            this.hleSpravceZarizeni.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleAkce
            // 
            this.hleAkce.EditAble = true;
            resources.ApplyResources(this.hleAkce, "hleAkce");
            this.hleAkce.Name = "hleAkce";
            this.hleAkce.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleAkce.Properties.Appearance.Options.UseBackColor = true;
            this.hleAkce.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleAkce.Tag = "9";
            this.hleAkce.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // lblUdalost
            // 
            resources.ApplyResources(this.lblUdalost, "lblUdalost");
            this.lblUdalost.Name = "lblUdalost";
            // 
            // lblObjekt
            // 
            resources.ApplyResources(this.lblObjekt, "lblObjekt");
            this.lblObjekt.Name = "lblObjekt";
            // 
            // lblZona
            // 
            resources.ApplyResources(this.lblZona, "lblZona");
            this.lblZona.Name = "lblZona";
            // 
            // lblCasoveOmezeni
            // 
            resources.ApplyResources(this.lblCasoveOmezeni, "lblCasoveOmezeni");
            this.lblCasoveOmezeni.Name = "lblCasoveOmezeni";
            // 
            // lblAdresovyBod
            // 
            resources.ApplyResources(this.lblAdresovyBod, "lblAdresovyBod");
            this.lblAdresovyBod.Name = "lblAdresovyBod";
            // 
            // lblSpravceZarizeni
            // 
            resources.ApplyResources(this.lblSpravceZarizeni, "lblSpravceZarizeni");
            this.lblSpravceZarizeni.Name = "lblSpravceZarizeni";
            // 
            // lblAkce
            // 
            resources.ApplyResources(this.lblAkce, "lblAkce");
            this.lblAkce.Name = "lblAkce";
            // 
            // hleDefinice
            // 
            this.hleDefinice.EditAble = true;
            resources.ApplyResources(this.hleDefinice, "hleDefinice");
            this.hleDefinice.Name = "hleDefinice";
            this.hleDefinice.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleDefinice.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            this.hleDefinice.Properties.Appearance.Options.UseBackColor = true;
            this.hleDefinice.Properties.Appearance.Options.UseForeColor = true;
            this.hleDefinice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleDefinice.Tag = "0";
            this.hleDefinice.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // hleZpusobZpracovani
            // 
            this.hleZpusobZpracovani.EditAble = true;
            resources.ApplyResources(this.hleZpusobZpracovani, "hleZpusobZpracovani");
            this.hleZpusobZpracovani.Name = "hleZpusobZpracovani";
            this.hleZpusobZpracovani.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hleZpusobZpracovani.Properties.Appearance.Options.UseBackColor = true;
            this.hleZpusobZpracovani.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hleZpusobZpracovani.Tag = "0";
            this.hleZpusobZpracovani.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.HyperLink_OpenLink);
            // 
            // lblZpusobZpracovani
            // 
            resources.ApplyResources(this.lblZpusobZpracovani, "lblZpusobZpracovani");
            this.lblZpusobZpracovani.Name = "lblZpusobZpracovani";
            // 
            // MessengerDefiniceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblZpusobZpracovani);
            this.Controls.Add(this.hleZpusobZpracovani);
            this.Controls.Add(this.lblAkce);
            this.Controls.Add(this.lblSpravceZarizeni);
            this.Controls.Add(this.lblAdresovyBod);
            this.Controls.Add(this.lblCasoveOmezeni);
            this.Controls.Add(this.lblZona);
            this.Controls.Add(this.lblObjekt);
            this.Controls.Add(this.lblUdalost);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.hleDefinice);
            this.Controls.Add(this.hleAkce);
            this.Controls.Add(this.hleSpravceZarizeni);
            this.Controls.Add(this.hleAdresovyBod);
            this.Controls.Add(this.hleCasoveOmezeni);
            this.Controls.Add(this.hleZona);
            this.Controls.Add(this.hleObjekt);
            this.Controls.Add(this.hleUdalost);
            this.Name = "MessengerDefiniceControl";
            this.Load += new System.EventHandler(this.MessengerDefiniceControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hleUdalost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleObjekt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleZona.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleCasoveOmezeni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAdresovyBod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleSpravceZarizeni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleAkce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleDefinice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hleZpusobZpracovani.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleUdalost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleObjekt;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleZona;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleCasoveOmezeni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleAdresovyBod;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleSpravceZarizeni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleAkce;
        private DevExpress.XtraEditors.LabelControl lblUdalost;
        private DevExpress.XtraEditors.LabelControl lblObjekt;
        private DevExpress.XtraEditors.LabelControl lblZona;
        private DevExpress.XtraEditors.LabelControl lblCasoveOmezeni;
        private DevExpress.XtraEditors.LabelControl lblAdresovyBod;
        private DevExpress.XtraEditors.LabelControl lblSpravceZarizeni;
        private DevExpress.XtraEditors.LabelControl lblAkce;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleDefinice;
        private BRILAVIO.Controls.DevExpr.XtraEditors.HyperLinkEdit hleZpusobZpracovani;
        private DevExpress.XtraEditors.LabelControl lblZpusobZpracovani;
    }
}
