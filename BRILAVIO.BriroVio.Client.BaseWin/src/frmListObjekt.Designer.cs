namespace BRILAVIO.BriroVio.Client.BaseWin
{
    partial class frmListObjekt
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bciZobrazitObjektStruktura = new DevExpress.XtraBars.BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bciZobrazitObjektStruktura});
            this.rbcRibbon.MaxItemId = 30;
            this.rbcRibbon.Size = new System.Drawing.Size(817, 141);
            // 
            // rpgZobrazit
            // 
            this.rpgZobrazit.ItemLinks.Add(this.bciZobrazitObjektStruktura, true);
            // 
            // rsbStatusBar
            // 
            this.rsbStatusBar.Location = new System.Drawing.Point(0, 549);
            this.rsbStatusBar.Size = new System.Drawing.Size(817, 24);
            // 
            // bciZobrazitObjektStruktura
            // 
            this.bciZobrazitObjektStruktura.Caption = "bciZobrazitObjektStruktura";
            this.bciZobrazitObjektStruktura.Checked = true;
            this.bciZobrazitObjektStruktura.Id = 28;
            this.bciZobrazitObjektStruktura.LargeImageIndex = 15;
            this.bciZobrazitObjektStruktura.Name = "bciZobrazitObjektStruktura";
            this.bciZobrazitObjektStruktura.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bciZobrazitObjektStruktura.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciZobrazitObjektStruktura_CheckedChanged);
            // 
            // frmListObjekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 573);
            this.Name = "frmListObjekt";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmListObjekt_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarCheckItem bciZobrazitObjektStruktura;
    }
}
