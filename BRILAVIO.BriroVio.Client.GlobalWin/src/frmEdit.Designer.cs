namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    partial class frmEdit
    {
        /// <summary>
        /// Vyžaduje nezbytnou proměnnou návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region protected Controls

		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl rbcRibbon;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataTisk;
		private DevExpress.XtraBars.BarSubItem bsiZobrazitAktualniZobrazeni;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitHistorie;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiOknoZavrit;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataTiskOpis;
		protected DevExpress.XtraBars.Ribbon.RibbonPage rbpZaznam;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgData;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOkno;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiUpravyVlozit;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiUpravyVyjmout;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiUpravyKopirovat;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiUpravyVymazat;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiUpravyVybratVse;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgZobrazit;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitPredchozi;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitNasledujici;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitPrvni;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitPosledni;
		
		private DevExpress.XtraBars.PopupMenu ppmDataTisk;

		private DevExpress.XtraBars.PopupMenu ppmZaznamUlozit;

		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamUlozitNovy;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamUlozitZavrit;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup lcgRootGroup;
		protected DevExpress.XtraLayout.TabbedControlGroup tcgTabGroup;
		protected DevExpress.XtraLayout.LayoutControlGroup lcgTabPage;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbStatusBar;
		private DevExpress.XtraBars.BarStaticItem bsiZmenil;
		private DevExpress.XtraBars.BarStaticItem bsiCasZmeny;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgZaznam;
		protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgUpravy;

		#endregion protected Controls

		#region protected ItemControls

		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamUlozit;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamNovy;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamKopie;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamSmazat;
		protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamObnovitData;

		#endregion protected ItemControls

		private DevExpress.XtraBars.BarButtonItem bbiMenuNapoveda;
		protected BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.RibbonPageGroupPerioda rpgDefiniceObdobi;

        /// <summary>
        /// Metoda volaná pro úklid všech používaných zdrojů.
        /// </summary>
        /// <param name="disposing">true pokud by se měly spravované prostředky odstranit; v opačném případě false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře systému Windows

        /// <summary>
        /// Metoda vyžadovaná pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbcRibbon = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl();
            this.bbiZaznamNovy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZaznamKopie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZaznamUlozit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.ppmZaznamUlozit = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiZaznamUlozitNovy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZaznamUlozitZavrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZaznamSmazat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiDataTisk = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.ppmDataTisk = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiDataTiskOpis = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bsiZobrazitAktualniZobrazeni = new DevExpress.XtraBars.BarSubItem();
            this.bbiZobrazitHistorie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZaznamObnovitData = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiOknoZavrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiUpravyVlozit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiUpravyVyjmout = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiUpravyKopirovat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiUpravyVymazat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiUpravyVybratVse = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZobrazitPredchozi = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZobrazitNasledujici = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZobrazitPrvni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bbiZobrazitPosledni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            this.bsiZmenil = new DevExpress.XtraBars.BarStaticItem();
            this.bsiCasZmeny = new DevExpress.XtraBars.BarStaticItem();
            this.bbiMenuNapoveda = new DevExpress.XtraBars.BarButtonItem();
            this.rbpZaznam = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgZaznam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgUpravy = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgZobrazit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgOkno = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDefiniceObdobi = new BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.RibbonPageGroupPerioda();
            this.rsbStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.lcgRootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tcgTabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgTabPage = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmZaznamUlozit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.ApplicationButtonKeyTip = "POZNÁMKA";
            this.rbcRibbon.ApplicationIcon = null;
            this.rbcRibbon.AutoSizeItems = true;
            this.rbcRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiZaznamNovy,
            this.bbiZaznamKopie,
            this.bbiZaznamUlozit,
            this.bbiZaznamSmazat,
            this.bbiDataTisk,
            this.bsiZobrazitAktualniZobrazeni,
            this.bbiZobrazitHistorie,
            this.bbiZaznamObnovitData,
            this.bbiOknoZavrit,
            this.bbiDataTiskOpis,
            this.bbiUpravyVlozit,
            this.bbiUpravyVyjmout,
            this.bbiUpravyKopirovat,
            this.bbiUpravyVymazat,
            this.bbiUpravyVybratVse,
            this.bbiZobrazitPredchozi,
            this.bbiZobrazitNasledujici,
            this.bbiZobrazitPrvni,
            this.bbiZobrazitPosledni,
            this.bbiZaznamUlozitNovy,
            this.bbiZaznamUlozitZavrit,
            this.bsiZmenil,
            this.bsiCasZmeny,
            this.bbiMenuNapoveda});
            this.rbcRibbon.Location = new System.Drawing.Point(0, 0);
            this.rbcRibbon.MaxItemId = 42;
            this.rbcRibbon.Name = "rbcRibbon";
            this.rbcRibbon.PageHeaderItemLinks.Add(this.bbiMenuNapoveda);
            this.rbcRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbpZaznam});
            this.rbcRibbon.SelectedPage = this.rbpZaznam;
            this.rbcRibbon.Size = new System.Drawing.Size(792, 141);
            this.rbcRibbon.StatusBar = this.rsbStatusBar;
            // 
            // bbiZaznamNovy
            // 
            this.bbiZaznamNovy.Caption = "bbiZaznamNovy";
            this.bbiZaznamNovy.Id = 1;
            this.bbiZaznamNovy.ImageIndex = 0;
            this.bbiZaznamNovy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.bbiZaznamNovy.LargeImageIndex = 3;
            this.bbiZaznamNovy.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZaznamNovy.Name = "bbiZaznamNovy";
            this.bbiZaznamNovy.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToNew;
            this.bbiZaznamNovy.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZaznamKopie
            // 
            this.bbiZaznamKopie.Caption = "bbiZaznamKopie";
            this.bbiZaznamKopie.Id = 2;
            this.bbiZaznamKopie.ImageIndex = 1;
            this.bbiZaznamKopie.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZaznamKopie.Name = "bbiZaznamKopie";
            this.bbiZaznamKopie.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToNew;
            this.bbiZaznamKopie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZaznamUlozit
            // 
            this.bbiZaznamUlozit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiZaznamUlozit.Caption = "bbiZaznamUlozit";
            this.bbiZaznamUlozit.DropDownControl = this.ppmZaznamUlozit;
            this.bbiZaznamUlozit.Id = 3;
            this.bbiZaznamUlozit.ImageIndex = 23;
            this.bbiZaznamUlozit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.bbiZaznamUlozit.LargeImageIndex = 7;
            this.bbiZaznamUlozit.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZaznamUlozit.Name = "bbiZaznamUlozit";
            this.bbiZaznamUlozit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZaznamUlozit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // ppmZaznamUlozit
            // 
            this.ppmZaznamUlozit.ItemLinks.Add(this.bbiZaznamUlozitNovy);
            this.ppmZaznamUlozit.ItemLinks.Add(this.bbiZaznamUlozitZavrit);
            this.ppmZaznamUlozit.Name = "ppmZaznamUlozit";
            this.ppmZaznamUlozit.Ribbon = this.rbcRibbon;
            // 
            // bbiZaznamUlozitNovy
            // 
            this.bbiZaznamUlozitNovy.Caption = "bbiZaznamUlozitNovy";
            this.bbiZaznamUlozitNovy.Id = 34;
            this.bbiZaznamUlozitNovy.ImageIndex = 24;
            this.bbiZaznamUlozitNovy.Name = "bbiZaznamUlozitNovy";
            this.bbiZaznamUlozitNovy.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZaznamUlozitNovy.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZaznamUlozitZavrit
            // 
            this.bbiZaznamUlozitZavrit.Caption = "bbiZaznamUlozitZavrit";
            this.bbiZaznamUlozitZavrit.Id = 35;
            this.bbiZaznamUlozitZavrit.ImageIndex = 25;
            this.bbiZaznamUlozitZavrit.Name = "bbiZaznamUlozitZavrit";
            this.bbiZaznamUlozitZavrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZaznamUlozitZavrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZaznamSmazat
            // 
            this.bbiZaznamSmazat.Caption = "bbiZaznamSmazat";
            this.bbiZaznamSmazat.Id = 4;
            this.bbiZaznamSmazat.ImageIndex = 3;
            this.bbiZaznamSmazat.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.bbiZaznamSmazat.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZaznamSmazat.Name = "bbiZaznamSmazat";
            this.bbiZaznamSmazat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Delete;
            this.bbiZaznamSmazat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiDataTisk
            // 
            this.bbiDataTisk.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiDataTisk.Caption = "bbiDataTisk";
            this.bbiDataTisk.DropDownControl = this.ppmDataTisk;
            this.bbiDataTisk.Id = 9;
            this.bbiDataTisk.ImageIndex = 9;
            this.bbiDataTisk.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.bbiDataTisk.LargeImageIndex = 6;
            this.bbiDataTisk.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiDataTisk.Name = "bbiDataTisk";
            this.bbiDataTisk.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Print;
            this.bbiDataTisk.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // ppmDataTisk
            // 
            this.ppmDataTisk.ItemLinks.Add(this.bbiDataTiskOpis);
            this.ppmDataTisk.Name = "ppmDataTisk";
            this.ppmDataTisk.Ribbon = this.rbcRibbon;
            // 
            // bbiDataTiskOpis
            // 
            this.bbiDataTiskOpis.Caption = "bbiDataTiskOpis";
            this.bbiDataTiskOpis.Id = 22;
            this.bbiDataTiskOpis.Name = "bbiDataTiskOpis";
            this.bbiDataTiskOpis.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiDataTiskOpis.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bsiZobrazitAktualniZobrazeni
            // 
            this.bsiZobrazitAktualniZobrazeni.Caption = "bsiZobrazitAktualniZobrazeni";
            this.bsiZobrazitAktualniZobrazeni.Id = 13;
            this.bsiZobrazitAktualniZobrazeni.ImageIndex = 61;
            this.bsiZobrazitAktualniZobrazeni.LargeImageIndex = 0;
            this.bsiZobrazitAktualniZobrazeni.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bsiZobrazitAktualniZobrazeni.Name = "bsiZobrazitAktualniZobrazeni";
            // 
            // bbiZobrazitHistorie
            // 
            this.bbiZobrazitHistorie.Caption = "bbiZobrazitHistorie";
            this.bbiZobrazitHistorie.Id = 18;
            this.bbiZobrazitHistorie.ImageIndex = 26;
            this.bbiZobrazitHistorie.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZobrazitHistorie.Name = "bbiZobrazitHistorie";
            this.bbiZobrazitHistorie.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZobrazitHistorie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZaznamObnovitData
            // 
            this.bbiZaznamObnovitData.Caption = "bbiZaznamObnovitData";
            this.bbiZaznamObnovitData.Id = 0;
            this.bbiZaznamObnovitData.ImageIndex = 14;
            this.bbiZaznamObnovitData.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.bbiZaznamObnovitData.LargeImageIndex = 4;
            this.bbiZaznamObnovitData.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiZaznamObnovitData.Name = "bbiZaznamObnovitData";
            this.bbiZaznamObnovitData.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZaznamObnovitData.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            this.bbiZaznamObnovitData.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // bbiOknoZavrit
            // 
            this.bbiOknoZavrit.Caption = "bbiOknoZavrit";
            this.bbiOknoZavrit.Id = 18;
            this.bbiOknoZavrit.LargeImageIndex = 35;
            this.bbiOknoZavrit.Name = "bbiOknoZavrit";
            this.bbiOknoZavrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiOknoZavrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiUpravyVlozit
            // 
            this.bbiUpravyVlozit.Caption = "bbiUpravyVlozit";
            this.bbiUpravyVlozit.Id = 24;
            this.bbiUpravyVlozit.ImageIndex = 29;
            this.bbiUpravyVlozit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            this.bbiUpravyVlozit.LargeImageIndex = 9;
            this.bbiUpravyVlozit.Name = "bbiUpravyVlozit";
            this.bbiUpravyVlozit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToUpdate;
            this.bbiUpravyVlozit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiUpravyVyjmout
            // 
            this.bbiUpravyVyjmout.Caption = "bbiUpravyVyjmout";
            this.bbiUpravyVyjmout.Id = 25;
            this.bbiUpravyVyjmout.ImageIndex = 27;
            this.bbiUpravyVyjmout.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
            this.bbiUpravyVyjmout.Name = "bbiUpravyVyjmout";
            this.bbiUpravyVyjmout.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToUpdate;
            this.bbiUpravyVyjmout.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiUpravyKopirovat
            // 
            this.bbiUpravyKopirovat.Caption = "bbiUpravyKopirovat";
            this.bbiUpravyKopirovat.Id = 26;
            this.bbiUpravyKopirovat.ImageIndex = 28;
            this.bbiUpravyKopirovat.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
            this.bbiUpravyKopirovat.Name = "bbiUpravyKopirovat";
            this.bbiUpravyKopirovat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToUpdate;
            this.bbiUpravyKopirovat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiUpravyVymazat
            // 
            this.bbiUpravyVymazat.Caption = "bbiUpravyVymazat";
            this.bbiUpravyVymazat.Id = 27;
            this.bbiUpravyVymazat.ImageIndex = 30;
            this.bbiUpravyVymazat.Name = "bbiUpravyVymazat";
            this.bbiUpravyVymazat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToUpdate;
            this.bbiUpravyVymazat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiUpravyVybratVse
            // 
            this.bbiUpravyVybratVse.Caption = "bbiUpravyVybratVse";
            this.bbiUpravyVybratVse.Id = 29;
            this.bbiUpravyVybratVse.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.bbiUpravyVybratVse.Name = "bbiUpravyVybratVse";
            this.bbiUpravyVybratVse.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.ApplyToUpdate;
            this.bbiUpravyVybratVse.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZobrazitPredchozi
            // 
            this.bbiZobrazitPredchozi.Caption = "bbiZobrazitPredchozi";
            this.bbiZobrazitPredchozi.Id = 30;
            this.bbiZobrazitPredchozi.ImageIndex = 16;
            this.bbiZobrazitPredchozi.LargeImageIndex = 12;
            this.bbiZobrazitPredchozi.Name = "bbiZobrazitPredchozi";
            this.bbiZobrazitPredchozi.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZobrazitPredchozi.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZobrazitNasledujici
            // 
            this.bbiZobrazitNasledujici.Caption = "bbiZobrazitNasledujici";
            this.bbiZobrazitNasledujici.Id = 31;
            this.bbiZobrazitNasledujici.ImageIndex = 17;
            this.bbiZobrazitNasledujici.LargeImageIndex = 13;
            this.bbiZobrazitNasledujici.Name = "bbiZobrazitNasledujici";
            this.bbiZobrazitNasledujici.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZobrazitNasledujici.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZobrazitPrvni
            // 
            this.bbiZobrazitPrvni.Caption = "bbiZobrazitPrvni";
            this.bbiZobrazitPrvni.Id = 32;
            this.bbiZobrazitPrvni.ImageIndex = 15;
            this.bbiZobrazitPrvni.Name = "bbiZobrazitPrvni";
            this.bbiZobrazitPrvni.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZobrazitPrvni.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bbiZobrazitPosledni
            // 
            this.bbiZobrazitPosledni.Caption = "bbiZobrazitPosledni";
            this.bbiZobrazitPosledni.Id = 33;
            this.bbiZobrazitPosledni.ImageIndex = 18;
            this.bbiZobrazitPosledni.Name = "bbiZobrazitPosledni";
            this.bbiZobrazitPosledni.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
            this.bbiZobrazitPosledni.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.All;
            // 
            // bsiZmenil
            // 
            this.bsiZmenil.Caption = "bsiZmenil";
            this.bsiZmenil.Id = 36;
            this.bsiZmenil.ImageIndex = 54;
            this.bsiZmenil.Name = "bsiZmenil";
            this.bsiZmenil.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiCasZmeny
            // 
            this.bsiCasZmeny.Caption = "bsiCasZmeny";
            this.bsiCasZmeny.Id = 38;
            this.bsiCasZmeny.ImageIndex = 132;
            this.bsiCasZmeny.Name = "bsiCasZmeny";
            this.bsiCasZmeny.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bbiMenuNapoveda
            // 
            this.bbiMenuNapoveda.Caption = "bbiMenuNapoveda";
            this.bbiMenuNapoveda.Id = 41;
            this.bbiMenuNapoveda.ImageIndex = 173;
            this.bbiMenuNapoveda.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.bbiMenuNapoveda.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
            this.bbiMenuNapoveda.Name = "bbiMenuNapoveda";
            // 
            // rbpZaznam
            // 
            this.rbpZaznam.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgZaznam,
            this.rpgData,
            this.rpgUpravy,
            this.rpgZobrazit,
            this.rpgOkno,
            this.rpgDefiniceObdobi});
            this.rbpZaznam.KeyTip = "POZNÁMKA";
            this.rbpZaznam.Name = "rbpZaznam";
            this.rbpZaznam.Text = "rbpZaznam";
            // 
            // rpgZaznam
            // 
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamNovy);
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamKopie);
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamSmazat);
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamObnovitData);
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamUlozit);
            this.rpgZaznam.KeyTip = "POZNÁMKA";
            this.rpgZaznam.Name = "rpgZaznam";
            this.rpgZaznam.Text = "rpgZaznam";
            // 
            // rpgData
            // 
            this.rpgData.ItemLinks.Add(this.bbiDataTisk);
            this.rpgData.KeyTip = "POZNÁMKA";
            this.rpgData.Name = "rpgData";
            this.rpgData.Text = "rpgData";
            // 
            // rpgUpravy
            // 
            this.rpgUpravy.ItemLinks.Add(this.bbiUpravyVlozit);
            this.rpgUpravy.ItemLinks.Add(this.bbiUpravyVyjmout);
            this.rpgUpravy.ItemLinks.Add(this.bbiUpravyKopirovat);
            this.rpgUpravy.ItemLinks.Add(this.bbiUpravyVymazat);
            this.rpgUpravy.ItemLinks.Add(this.bbiUpravyVybratVse, true);
            this.rpgUpravy.KeyTip = "POZNÁMKA";
            this.rpgUpravy.Name = "rpgUpravy";
            this.rpgUpravy.Text = "rpgUpravy";
            // 
            // rpgZobrazit
            // 
            this.rpgZobrazit.ItemLinks.Add(this.bsiZobrazitAktualniZobrazeni);
            this.rpgZobrazit.ItemLinks.Add(this.bbiZobrazitPredchozi, true);
            this.rpgZobrazit.ItemLinks.Add(this.bbiZobrazitNasledujici);
            this.rpgZobrazit.ItemLinks.Add(this.bbiZobrazitPrvni);
            this.rpgZobrazit.ItemLinks.Add(this.bbiZobrazitPosledni);
            this.rpgZobrazit.ItemLinks.Add(this.bbiZobrazitHistorie);
            this.rpgZobrazit.KeyTip = "POZNÁMKA";
            this.rpgZobrazit.Name = "rpgZobrazit";
            this.rpgZobrazit.Text = "rpgZobrazit";
            // 
            // rpgOkno
            // 
            this.rpgOkno.ItemLinks.Add(this.bbiOknoZavrit);
            this.rpgOkno.KeyTip = "POZNÁMKA";
            this.rpgOkno.Name = "rpgOkno";
            this.rpgOkno.Text = "rpgOkno";
            // 
            // rpgDefiniceObdobi
            // 
            this.rpgDefiniceObdobi.Name = "rpgDefiniceObdobi";
            this.rpgDefiniceObdobi.Text = "rpgDefiniceObdobi";
            this.rpgDefiniceObdobi.Visible = false;
            // 
            // rsbStatusBar
            // 
            this.rsbStatusBar.ItemLinks.Add(this.bsiZmenil);
            this.rsbStatusBar.ItemLinks.Add(this.bsiCasZmeny);
            this.rsbStatusBar.Location = new System.Drawing.Point(0, 542);
            this.rsbStatusBar.Name = "rsbStatusBar";
            this.rsbStatusBar.Ribbon = this.rbcRibbon;
            this.rsbStatusBar.Size = new System.Drawing.Size(792, 24);
            // 
            // layoutControl
            // 
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 141);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.lcgRootGroup;
            this.layoutControl.Size = new System.Drawing.Size(792, 401);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // lcgRootGroup
            // 
            this.lcgRootGroup.CustomizationFormText = "Root";
            this.lcgRootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tcgTabGroup});
            this.lcgRootGroup.Location = new System.Drawing.Point(0, 0);
            this.lcgRootGroup.Name = "lcgRootGroup";
            this.lcgRootGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRootGroup.Size = new System.Drawing.Size(792, 401);
            this.lcgRootGroup.Text = "Root";
            this.lcgRootGroup.TextVisible = false;
            // 
            // tcgTabGroup
            // 
            this.tcgTabGroup.CustomizationFormText = "Group";
            this.tcgTabGroup.Location = new System.Drawing.Point(0, 0);
            this.tcgTabGroup.Name = "tcgTabGroup";
            this.tcgTabGroup.SelectedTabPage = this.lcgTabPage;
            this.tcgTabGroup.SelectedTabPageIndex = 0;
            this.tcgTabGroup.Size = new System.Drawing.Size(790, 399);
            this.tcgTabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgTabPage});
            this.tcgTabGroup.Text = "Group";
            // 
            // lcgTabPage
            // 
            this.lcgTabPage.CustomizationFormText = "Base data";
            this.lcgTabPage.Location = new System.Drawing.Point(0, 0);
            this.lcgTabPage.Name = "lcgTabPage";
            this.lcgTabPage.Size = new System.Drawing.Size(766, 353);
            this.lcgTabPage.Text = "Base data";
            // 
            // frmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.rsbStatusBar);
            this.Controls.Add(this.rbcRibbon);
            this.Name = "frmEdit";
            this.Text = "frmEdit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEdit_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEdit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmZaznamUlozit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgTabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTabPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Kód vygenerovaný pomocí Návrháře systému Windows
    }
}
