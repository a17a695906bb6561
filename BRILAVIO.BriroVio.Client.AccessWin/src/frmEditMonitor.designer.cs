namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class frmEditMonitor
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
            this.rpgMonitor = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bbiMonitorZjistitKonfiguraci = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorPlnaAktualizace = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorPrubeh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorNastavitCas = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorZjistitCas = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorZalohovatRAM = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorAktualizovatFW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorNahratFW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMonitorReset = new DevExpress.XtraBars.BarButtonItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiMonitorNastavitCas,
            this.bbiMonitorZjistitCas,
            this.bbiMonitorZalohovatRAM,
            this.bbiMonitorZjistitKonfiguraci,
            this.bbiMonitorPlnaAktualizace,
            this.bbiMonitorAktualizovatFW,
            this.bbiMonitorNahratFW,
            this.bbiMonitorReset,
            this.bbiMonitorPrubeh});
            this.rbcRibbon.MaxItemId = 54;
            this.rbcRibbon.Size = new System.Drawing.Size(776, 141);
            this.rbcRibbon.Click += new System.EventHandler(this.rbcRibbon_Click);
            // 
            // rbpZaznam
            // 
            this.rbpZaznam.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgMonitor});
            // 
            // layoutControl
            // 
            this.layoutControl.Size = new System.Drawing.Size(776, 374);
            // 
            // tcgTabGroup
            // 
            this.tcgTabGroup.Size = new System.Drawing.Size(774, 372);
            // 
            // lcgTabPage
            // 
            this.lcgTabPage.Size = new System.Drawing.Size(750, 326);
            // 
            // rpgMonitor
            // 
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorZjistitKonfiguraci);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorPlnaAktualizace);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorPrubeh);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorNastavitCas, true);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorZjistitCas);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorZalohovatRAM);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorAktualizovatFW);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorNahratFW);
            this.rpgMonitor.ItemLinks.Add(this.bbiMonitorReset);
            this.rpgMonitor.Name = "rpgMonitor";
            this.rpgMonitor.Text = "rpgMonitor";
            // 
            // bbiMonitorZjistitKonfiguraci
            // 
            this.bbiMonitorZjistitKonfiguraci.Caption = "bbiMonitorZjistitKonfiguraci";
            this.bbiMonitorZjistitKonfiguraci.Id = 47;
            this.bbiMonitorZjistitKonfiguraci.ImageIndex = 253;
            this.bbiMonitorZjistitKonfiguraci.LargeImageIndex = 45;
            this.bbiMonitorZjistitKonfiguraci.Name = "bbiMonitorZjistitKonfiguraci";
            this.bbiMonitorZjistitKonfiguraci.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorZjistitKonfiguraci.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorZjistitKonfiguraci_ItemClick);
            // 
            // bbiMonitorPlnaAktualizace
            // 
            this.bbiMonitorPlnaAktualizace.Caption = "bbiMonitorPlnaAktualizace";
            this.bbiMonitorPlnaAktualizace.Id = 48;
            this.bbiMonitorPlnaAktualizace.ImageIndex = 252;
            this.bbiMonitorPlnaAktualizace.LargeImageIndex = 44;
            this.bbiMonitorPlnaAktualizace.Name = "bbiMonitorPlnaAktualizace";
            this.bbiMonitorPlnaAktualizace.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorPlnaAktualizace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorPlnaAktualizace_ItemClick);
            // 
            // bbiMonitorPrubeh
            // 
            this.bbiMonitorPrubeh.Caption = "bbiMonitorPrubeh";
            this.bbiMonitorPrubeh.Id = 52;
            this.bbiMonitorPrubeh.ImageIndex = 254;
            this.bbiMonitorPrubeh.LargeImageIndex = 46;
            this.bbiMonitorPrubeh.Name = "bbiMonitorPrubeh";
            this.bbiMonitorPrubeh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorPrubeh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorPrubeh_ItemClick);
            // 
            // bbiMonitorNastavitCas
            // 
            this.bbiMonitorNastavitCas.Caption = "bbiMonitorNastavCas";
            this.bbiMonitorNastavitCas.Id = 44;
            this.bbiMonitorNastavitCas.ImageIndex = 246;
            this.bbiMonitorNastavitCas.Name = "bbiMonitorNastavitCas";
            this.bbiMonitorNastavitCas.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorNastavitCas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorNastavitCas_ItemClick);
            // 
            // bbiMonitorZjistitCas
            // 
            this.bbiMonitorZjistitCas.Caption = "bbiMonitorZjistitCas";
            this.bbiMonitorZjistitCas.Id = 45;
            this.bbiMonitorZjistitCas.ImageIndex = 247;
            this.bbiMonitorZjistitCas.Name = "bbiMonitorZjistitCas";
            this.bbiMonitorZjistitCas.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorZjistitCas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorZjistitCas_ItemClick);
            // 
            // bbiMonitorZalohovatRAM
            // 
            this.bbiMonitorZalohovatRAM.Caption = "bbiMonitorZalohovatRAM";
            this.bbiMonitorZalohovatRAM.Id = 46;
            this.bbiMonitorZalohovatRAM.ImageIndex = 248;
            this.bbiMonitorZalohovatRAM.Name = "bbiMonitorZalohovatRAM";
            this.bbiMonitorZalohovatRAM.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorZalohovatRAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorZalohovatRAM_ItemClick);
            // 
            // bbiMonitorAktualizovatFW
            // 
            this.bbiMonitorAktualizovatFW.Caption = "bbiMonitorAktualizovatFW";
            this.bbiMonitorAktualizovatFW.Id = 49;
            this.bbiMonitorAktualizovatFW.ImageIndex = 249;
            this.bbiMonitorAktualizovatFW.Name = "bbiMonitorAktualizovatFW";
            this.bbiMonitorAktualizovatFW.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorAktualizovatFW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorAktualizovatFW_ItemClick);
            // 
            // bbiMonitorNahratFW
            // 
            this.bbiMonitorNahratFW.Caption = "bbiMonitorNahratFW";
            this.bbiMonitorNahratFW.Id = 50;
            this.bbiMonitorNahratFW.ImageIndex = 250;
            this.bbiMonitorNahratFW.Name = "bbiMonitorNahratFW";
            this.bbiMonitorNahratFW.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorNahratFW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorNahratFW_ItemClick);
            // 
            // bbiMonitorReset
            // 
            this.bbiMonitorReset.Caption = "bbiMonitorReset";
            this.bbiMonitorReset.Id = 51;
            this.bbiMonitorReset.ImageIndex = 251;
            this.bbiMonitorReset.Name = "bbiMonitorReset";
            this.bbiMonitorReset.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiMonitorReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMonitorReset_ItemClick);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(744, 72);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(744, 257);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmEditMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 539);
            this.Name = "frmEditMonitor";
            this.Text = "frmMonitor";
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMonitor;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorNastavitCas;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorZjistitCas;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorZalohovatRAM;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorZjistitKonfiguraci;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorPlnaAktualizace;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorAktualizovatFW;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorNahratFW;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorReset;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarButtonItem bbiMonitorPrubeh;

        private delegate byte[] zalohaRAM(System.Guid id);
    }
}
