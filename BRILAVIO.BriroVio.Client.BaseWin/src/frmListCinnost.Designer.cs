namespace BRILAVIO.BriroVio.Client.BaseWin
{
    partial class frmListCinnost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListCinnost));
            this.bbiZaznamStorno = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiZaznamStorno,
            this.barButtonItem1});
            this.rbcRibbon.MaxItemId = 32;
            this.rbcRibbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            resources.ApplyResources(this.rbcRibbon, "rbcRibbon");
            // 
            // rpgZaznam
            // 
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamStorno);
            // 
            // rsbStatusBar
            // 
            resources.ApplyResources(this.rsbStatusBar, "rsbStatusBar");
            // 
            // ppmList
            // 
            this.ppmList.ItemLinks.Add(this.barButtonItem1);
            // 
            // bbiZaznamStorno
            // 
            resources.ApplyResources(this.bbiZaznamStorno, "bbiZaznamStorno");
            this.bbiZaznamStorno.Id = 29;
            this.bbiZaznamStorno.ImageIndex = 3;
            this.bbiZaznamStorno.Name = "bbiZaznamStorno";
            this.bbiZaznamStorno.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZaznamStorno.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
            this.bbiZaznamStorno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZaznamStorno_ItemClick);
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 31;
            this.barButtonItem1.ImageIndex = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZaznamStorno_ItemClick);
            // 
            // frmListCinnost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmListCinnost";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamStorno;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    }
}
