namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  partial class frmList
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.rbcRibbon = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl();
      this.bbiZaznamNovy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamKopie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamOtevrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamSmazat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiDataTisk = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.ppmDataTisk = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbiDataTiskOpis = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiDataObnovit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiDataPorovnat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bsiZobrazitAktualniZobrazeni = new DevExpress.XtraBars.BarSubItem();
      this.bbiZobrazitPrizpusobitSirkuSloupcu = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bciZobrazitMrizka = new DevExpress.XtraBars.BarCheckItem();
      this.bbiZobrazitVyberSloupcu = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZobrazitHistorie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bciZobrazitPanelSeskupovani = new DevExpress.XtraBars.BarCheckItem();
      this.bbiNastrojeNajit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiNastrojeNajitDalsi = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiNastrojeSeradit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiNastrojeFiltr = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbgZobrazitGroupA = new DevExpress.XtraBars.BarButtonGroup();
      this.bbgZobrazitGroupB = new DevExpress.XtraBars.BarButtonGroup();
      this.bbiZaznamPrenos = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExport = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.ppmExportExport = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbiExportExportPdf = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportHtml = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportMht = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportRtf = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportXls = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportCsv = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportTxt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportExportImg = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmail = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.ppmExportEmail = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbiExportEmailPdf = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailMht = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailRtf = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailXls = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailCsv = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailTxt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiExportEmailImg = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiOknoZavrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bsiRecords = new DevExpress.XtraBars.BarStaticItem();
      this.beiZoomer = new DevExpress.XtraBars.BarEditItem();
      this.riZoomer = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
      this.beiLoader = new DevExpress.XtraBars.BarEditItem();
      this.pgbLoader = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
      this.bbiNastrojeVybratVse = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiMenuNapoveda = new DevExpress.XtraBars.BarButtonItem();
      this.rbpSeznam = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.rpgZaznam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgZobrazit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgNastroje = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgOkno = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgDefiniceObdobi = new BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.RibbonPageGroupPerioda();
      this.rsbStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.ppmList = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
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
            this.bbiZaznamOtevrit,
            this.bbiZaznamSmazat,
            this.bbiDataTisk,
            this.bbiDataObnovit,
            this.bbiDataPorovnat,
            this.bsiZobrazitAktualniZobrazeni,
            this.bbiZobrazitPrizpusobitSirkuSloupcu,
            this.bciZobrazitMrizka,
            this.bbiZobrazitVyberSloupcu,
            this.bbiZobrazitHistorie,
            this.bciZobrazitPanelSeskupovani,
            this.bbiNastrojeNajit,
            this.bbiNastrojeNajitDalsi,
            this.bbiNastrojeSeradit,
            this.bbiNastrojeFiltr,
            this.bbgZobrazitGroupA,
            this.bbgZobrazitGroupB,
            this.bbiZaznamPrenos,
            this.bbiExportExport,
            this.bbiExportEmail,
            this.bbiExportExportPdf,
            this.bbiExportExportHtml,
            this.bbiExportExportMht,
            this.bbiExportExportRtf,
            this.bbiExportExportXls,
            this.bbiExportExportCsv,
            this.bbiExportExportTxt,
            this.bbiExportExportImg,
            this.bbiExportEmailPdf,
            this.bbiExportEmailMht,
            this.bbiExportEmailRtf,
            this.bbiExportEmailXls,
            this.bbiExportEmailCsv,
            this.bbiExportEmailTxt,
            this.bbiExportEmailImg,
            this.bbiOknoZavrit,
            this.bsiRecords,
            this.beiZoomer,
            this.bbiDataTiskOpis,
            this.beiLoader,
            this.bbiNastrojeVybratVse,
            this.bbiMenuNapoveda});
      this.rbcRibbon.Location = new System.Drawing.Point(0, 0);
      this.rbcRibbon.MaxItemId = 27;
      this.rbcRibbon.Name = "rbcRibbon";
      this.rbcRibbon.PageHeaderItemLinks.Add(this.bbiMenuNapoveda);
      this.rbcRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbpSeznam});
      this.rbcRibbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riZoomer,
            this.pgbLoader});
      this.rbcRibbon.SelectedPage = this.rbpSeznam;
      this.rbcRibbon.Size = new System.Drawing.Size(761, 141);
      this.rbcRibbon.StatusBar = this.rsbStatusBar;
      // 
      // bbiZaznamNovy
      // 
      this.bbiZaznamNovy.Caption = "bbiZaznamNovy";
      this.bbiZaznamNovy.Id = 1;
      this.bbiZaznamNovy.ImageIndex = 0;
      this.bbiZaznamNovy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
      this.bbiZaznamNovy.LargeImageIndex = 3;
      this.bbiZaznamNovy.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZaznamNovy.Name = "bbiZaznamNovy";
      this.bbiZaznamNovy.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Insert;
      this.bbiZaznamNovy.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiZaznamKopie
      // 
      this.bbiZaznamKopie.Caption = "bbiZaznamKopie";
      this.bbiZaznamKopie.Id = 2;
      this.bbiZaznamKopie.ImageIndex = 1;
      this.bbiZaznamKopie.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZaznamKopie.Name = "bbiZaznamKopie";
      this.bbiZaznamKopie.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Insert;
      this.bbiZaznamKopie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiZaznamOtevrit
      // 
      this.bbiZaznamOtevrit.Caption = "bbiZaznamOtevrit";
      this.bbiZaznamOtevrit.Id = 3;
      this.bbiZaznamOtevrit.ImageIndex = 2;
      this.bbiZaznamOtevrit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
      this.bbiZaznamOtevrit.LargeImageIndex = 11;
      this.bbiZaznamOtevrit.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZaznamOtevrit.Name = "bbiZaznamOtevrit";
      this.bbiZaznamOtevrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.View;
      this.bbiZaznamOtevrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiZaznamOtevrit.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
      // 
      // bbiZaznamSmazat
      // 
      this.bbiZaznamSmazat.Caption = "bbiZaznamSmazat";
      this.bbiZaznamSmazat.Id = 4;
      this.bbiZaznamSmazat.ImageIndex = 3;
      this.bbiZaznamSmazat.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
      this.bbiZaznamSmazat.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZaznamSmazat.Name = "bbiZaznamSmazat";
      this.bbiZaznamSmazat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Delete;
      this.bbiZaznamSmazat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiDataTisk
      // 
      this.bbiDataTisk.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbiDataTisk.Caption = "bbiDataTisk";
      this.bbiDataTisk.DropDownControl = this.ppmDataTisk;
      this.bbiDataTisk.Id = 9;
      this.bbiDataTisk.ImageIndex = 9;
      this.bbiDataTisk.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
      this.bbiDataTisk.LargeImageIndex = 6;
      this.bbiDataTisk.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiDataTisk.Name = "bbiDataTisk";
      this.bbiDataTisk.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Print;
      this.bbiDataTisk.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiDataTisk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Ribbon_ItemClick);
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
      this.bbiDataTiskOpis.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiDataObnovit
      // 
      this.bbiDataObnovit.Caption = "bbiDataObnovit";
      this.bbiDataObnovit.Id = 10;
      this.bbiDataObnovit.ImageIndex = 14;
      this.bbiDataObnovit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
      this.bbiDataObnovit.LargeImageIndex = 4;
      this.bbiDataObnovit.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiDataObnovit.Name = "bbiDataObnovit";
      this.bbiDataObnovit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiDataObnovit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiDataObnovit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      // 
      // bbiDataPorovnat
      // 
      this.bbiDataPorovnat.Caption = "bbiDataPorovnat";
      this.bbiDataPorovnat.Id = 12;
      this.bbiDataPorovnat.ImageIndex = 110;
      this.bbiDataPorovnat.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiDataPorovnat.Name = "bbiDataPorovnat";
      this.bbiDataPorovnat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiDataPorovnat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bsiZobrazitAktualniZobrazeni
      // 
      this.bsiZobrazitAktualniZobrazeni.Caption = "bsiZobrazitAktualniZobrazeni";
      this.bsiZobrazitAktualniZobrazeni.Id = 13;
      this.bsiZobrazitAktualniZobrazeni.ImageIndex = 61;
      this.bsiZobrazitAktualniZobrazeni.LargeImageIndex = 0;
      this.bsiZobrazitAktualniZobrazeni.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bsiZobrazitAktualniZobrazeni.Name = "bsiZobrazitAktualniZobrazeni";
      // 
      // bbiZobrazitPrizpusobitSirkuSloupcu
      // 
      this.bbiZobrazitPrizpusobitSirkuSloupcu.Caption = "bbiZobrazitPrizpusobitSirkuSloupcu";
      this.bbiZobrazitPrizpusobitSirkuSloupcu.Id = 14;
      this.bbiZobrazitPrizpusobitSirkuSloupcu.ImageIndex = 10;
      this.bbiZobrazitPrizpusobitSirkuSloupcu.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZobrazitPrizpusobitSirkuSloupcu.Name = "bbiZobrazitPrizpusobitSirkuSloupcu";
      this.bbiZobrazitPrizpusobitSirkuSloupcu.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiZobrazitPrizpusobitSirkuSloupcu.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bciZobrazitMrizka
      // 
      this.bciZobrazitMrizka.Caption = "bciZobrazitMrizka";
      this.bciZobrazitMrizka.Checked = true;
      this.bciZobrazitMrizka.Id = 16;
      this.bciZobrazitMrizka.ImageIndex = 11;
      this.bciZobrazitMrizka.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bciZobrazitMrizka.Name = "bciZobrazitMrizka";
      // 
      // bbiZobrazitVyberSloupcu
      // 
      this.bbiZobrazitVyberSloupcu.Caption = "bbiZobrazitVyberSloupcu";
      this.bbiZobrazitVyberSloupcu.Id = 17;
      this.bbiZobrazitVyberSloupcu.ImageIndex = 12;
      this.bbiZobrazitVyberSloupcu.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZobrazitVyberSloupcu.Name = "bbiZobrazitVyberSloupcu";
      this.bbiZobrazitVyberSloupcu.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiZobrazitVyberSloupcu.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiZobrazitHistorie
      // 
      this.bbiZobrazitHistorie.Caption = "bbiZobrazitHistorie";
      this.bbiZobrazitHistorie.Id = 18;
      this.bbiZobrazitHistorie.ImageIndex = 26;
      this.bbiZobrazitHistorie.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZobrazitHistorie.Name = "bbiZobrazitHistorie";
      this.bbiZobrazitHistorie.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiZobrazitHistorie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bciZobrazitPanelSeskupovani
      // 
      this.bciZobrazitPanelSeskupovani.Caption = "bciZobrazitPanelSeskupovani";
      this.bciZobrazitPanelSeskupovani.Checked = true;
      this.bciZobrazitPanelSeskupovani.Id = 20;
      this.bciZobrazitPanelSeskupovani.ImageIndex = 13;
      this.bciZobrazitPanelSeskupovani.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bciZobrazitPanelSeskupovani.Name = "bciZobrazitPanelSeskupovani";
      // 
      // bbiNastrojeNajit
      // 
      this.bbiNastrojeNajit.Caption = "bbiNastrojeNajit";
      this.bbiNastrojeNajit.Id = 21;
      this.bbiNastrojeNajit.ImageIndex = 19;
      this.bbiNastrojeNajit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
      this.bbiNastrojeNajit.LargeImageIndex = 2;
      this.bbiNastrojeNajit.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiNastrojeNajit.Name = "bbiNastrojeNajit";
      this.bbiNastrojeNajit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiNastrojeNajit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiNastrojeNajit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      // 
      // bbiNastrojeNajitDalsi
      // 
      this.bbiNastrojeNajitDalsi.Caption = "bbiNastrojeNajitDalsi";
      this.bbiNastrojeNajitDalsi.Id = 22;
      this.bbiNastrojeNajitDalsi.ImageIndex = 20;
      this.bbiNastrojeNajitDalsi.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
      this.bbiNastrojeNajitDalsi.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiNastrojeNajitDalsi.Name = "bbiNastrojeNajitDalsi";
      this.bbiNastrojeNajitDalsi.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiNastrojeNajitDalsi.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiNastrojeSeradit
      // 
      this.bbiNastrojeSeradit.Caption = "bbiNastrojeSeradit";
      this.bbiNastrojeSeradit.Id = 23;
      this.bbiNastrojeSeradit.ImageIndex = 21;
      this.bbiNastrojeSeradit.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiNastrojeSeradit.Name = "bbiNastrojeSeradit";
      this.bbiNastrojeSeradit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiNastrojeSeradit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiNastrojeFiltr
      // 
      this.bbiNastrojeFiltr.Caption = "bbiNastrojeFiltr";
      this.bbiNastrojeFiltr.Id = 24;
      this.bbiNastrojeFiltr.ImageIndex = 22;
      this.bbiNastrojeFiltr.LargeImageIndex = 1;
      this.bbiNastrojeFiltr.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiNastrojeFiltr.Name = "bbiNastrojeFiltr";
      this.bbiNastrojeFiltr.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiNastrojeFiltr.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiNastrojeFiltr.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      // 
      // bbgZobrazitGroupA
      // 
      this.bbgZobrazitGroupA.Caption = "bbgZobrazitGroupA";
      this.bbgZobrazitGroupA.Id = 27;
      this.bbgZobrazitGroupA.ItemLinks.Add(this.bbiZobrazitPrizpusobitSirkuSloupcu);
      this.bbgZobrazitGroupA.ItemLinks.Add(this.bciZobrazitMrizka);
      this.bbgZobrazitGroupA.ItemLinks.Add(this.bbiZobrazitHistorie);
      this.bbgZobrazitGroupA.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbgZobrazitGroupA.Name = "bbgZobrazitGroupA";
      // 
      // bbgZobrazitGroupB
      // 
      this.bbgZobrazitGroupB.Caption = "bbgZobrazitGroupB";
      this.bbgZobrazitGroupB.Id = 28;
      this.bbgZobrazitGroupB.ItemLinks.Add(this.bbiZobrazitVyberSloupcu);
      this.bbgZobrazitGroupB.ItemLinks.Add(this.bciZobrazitPanelSeskupovani);
      this.bbgZobrazitGroupB.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbgZobrazitGroupB.Name = "bbgZobrazitGroupB";
      // 
      // bbiZaznamPrenos
      // 
      this.bbiZaznamPrenos.Caption = "bbiZaznamPrenos";
      this.bbiZaznamPrenos.Id = 0;
      this.bbiZaznamPrenos.ImageIndex = 64;
      this.bbiZaznamPrenos.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter));
      this.bbiZaznamPrenos.LargeImageIndex = 10;
      this.bbiZaznamPrenos.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiZaznamPrenos.Name = "bbiZaznamPrenos";
      this.bbiZaznamPrenos.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiZaznamPrenos.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExport
      // 
      this.bbiExportExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbiExportExport.Caption = "bbiExportExport";
      this.bbiExportExport.DropDownControl = this.ppmExportExport;
      this.bbiExportExport.Id = 1;
      this.bbiExportExport.LargeImageIndex = 30;
      this.bbiExportExport.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiExportExport.Name = "bbiExportExport";
      this.bbiExportExport.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExport.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // ppmExportExport
      // 
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportPdf);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportHtml);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportMht);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportRtf);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportXls);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportCsv);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportTxt);
      this.ppmExportExport.ItemLinks.Add(this.bbiExportExportImg);
      this.ppmExportExport.Name = "ppmExportExport";
      this.ppmExportExport.Ribbon = this.rbcRibbon;
      // 
      // bbiExportExportPdf
      // 
      this.bbiExportExportPdf.Caption = "bbiExportExportPdf";
      this.bbiExportExportPdf.Id = 3;
      this.bbiExportExportPdf.ImageIndex = 155;
      this.bbiExportExportPdf.Name = "bbiExportExportPdf";
      this.bbiExportExportPdf.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportPdf.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportHtml
      // 
      this.bbiExportExportHtml.Caption = "bbiExportExportHtml";
      this.bbiExportExportHtml.Id = 4;
      this.bbiExportExportHtml.ImageIndex = 152;
      this.bbiExportExportHtml.Name = "bbiExportExportHtml";
      this.bbiExportExportHtml.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportHtml.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportMht
      // 
      this.bbiExportExportMht.Caption = "bbiExportExportMht";
      this.bbiExportExportMht.Id = 5;
      this.bbiExportExportMht.ImageIndex = 153;
      this.bbiExportExportMht.Name = "bbiExportExportMht";
      this.bbiExportExportMht.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportMht.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportRtf
      // 
      this.bbiExportExportRtf.Caption = "bbiExportExportRtf";
      this.bbiExportExportRtf.Id = 6;
      this.bbiExportExportRtf.ImageIndex = 156;
      this.bbiExportExportRtf.Name = "bbiExportExportRtf";
      this.bbiExportExportRtf.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportRtf.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportXls
      // 
      this.bbiExportExportXls.Caption = "bbiExportExportXls";
      this.bbiExportExportXls.Id = 7;
      this.bbiExportExportXls.ImageIndex = 159;
      this.bbiExportExportXls.Name = "bbiExportExportXls";
      this.bbiExportExportXls.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportXls.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportCsv
      // 
      this.bbiExportExportCsv.Caption = "bbiExportExportCsv";
      this.bbiExportExportCsv.Id = 8;
      this.bbiExportExportCsv.ImageIndex = 151;
      this.bbiExportExportCsv.Name = "bbiExportExportCsv";
      this.bbiExportExportCsv.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportCsv.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportTxt
      // 
      this.bbiExportExportTxt.Caption = "bbiExportExportTxt";
      this.bbiExportExportTxt.Id = 9;
      this.bbiExportExportTxt.ImageIndex = 158;
      this.bbiExportExportTxt.Name = "bbiExportExportTxt";
      this.bbiExportExportTxt.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportTxt.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportExportImg
      // 
      this.bbiExportExportImg.Caption = "bbiExportExportImg";
      this.bbiExportExportImg.Id = 10;
      this.bbiExportExportImg.ImageIndex = 154;
      this.bbiExportExportImg.Name = "bbiExportExportImg";
      this.bbiExportExportImg.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportExportImg.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmail
      // 
      this.bbiExportEmail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.bbiExportEmail.Caption = "bbiExportEmail";
      this.bbiExportEmail.DropDownControl = this.ppmExportEmail;
      this.bbiExportEmail.Id = 2;
      this.bbiExportEmail.LargeImageIndex = 21;
      this.bbiExportEmail.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiExportEmail.Name = "bbiExportEmail";
      this.bbiExportEmail.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmail.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // ppmExportEmail
      // 
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailPdf);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailMht);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailRtf);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailXls);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailCsv);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailTxt);
      this.ppmExportEmail.ItemLinks.Add(this.bbiExportEmailImg);
      this.ppmExportEmail.Name = "ppmExportEmail";
      this.ppmExportEmail.Ribbon = this.rbcRibbon;
      // 
      // bbiExportEmailPdf
      // 
      this.bbiExportEmailPdf.Caption = "bbiExportEmailPdf";
      this.bbiExportEmailPdf.Id = 11;
      this.bbiExportEmailPdf.ImageIndex = 163;
      this.bbiExportEmailPdf.Name = "bbiExportEmailPdf";
      this.bbiExportEmailPdf.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailPdf.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailMht
      // 
      this.bbiExportEmailMht.Caption = "bbiExportEmailMht";
      this.bbiExportEmailMht.Id = 12;
      this.bbiExportEmailMht.ImageIndex = 161;
      this.bbiExportEmailMht.Name = "bbiExportEmailMht";
      this.bbiExportEmailMht.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailMht.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailRtf
      // 
      this.bbiExportEmailRtf.Caption = "bbiExportEmailRtf";
      this.bbiExportEmailRtf.Id = 13;
      this.bbiExportEmailRtf.ImageIndex = 164;
      this.bbiExportEmailRtf.Name = "bbiExportEmailRtf";
      this.bbiExportEmailRtf.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailRtf.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailXls
      // 
      this.bbiExportEmailXls.Caption = "bbiExportEmailXls";
      this.bbiExportEmailXls.Id = 14;
      this.bbiExportEmailXls.ImageIndex = 167;
      this.bbiExportEmailXls.Name = "bbiExportEmailXls";
      this.bbiExportEmailXls.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailXls.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailCsv
      // 
      this.bbiExportEmailCsv.Caption = "bbiExportEmailCsv";
      this.bbiExportEmailCsv.Id = 15;
      this.bbiExportEmailCsv.ImageIndex = 160;
      this.bbiExportEmailCsv.Name = "bbiExportEmailCsv";
      this.bbiExportEmailCsv.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailCsv.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailTxt
      // 
      this.bbiExportEmailTxt.Caption = "bbiExportEmailTxt";
      this.bbiExportEmailTxt.Id = 16;
      this.bbiExportEmailTxt.ImageIndex = 166;
      this.bbiExportEmailTxt.Name = "bbiExportEmailTxt";
      this.bbiExportEmailTxt.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailTxt.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiExportEmailImg
      // 
      this.bbiExportEmailImg.Caption = "bbiExportEmailImg";
      this.bbiExportEmailImg.Id = 17;
      this.bbiExportEmailImg.ImageIndex = 162;
      this.bbiExportEmailImg.Name = "bbiExportEmailImg";
      this.bbiExportEmailImg.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiExportEmailImg.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiOknoZavrit
      // 
      this.bbiOknoZavrit.Caption = "bbiOknoZavrit";
      this.bbiOknoZavrit.Id = 18;
      this.bbiOknoZavrit.LargeImageIndex = 35;
      this.bbiOknoZavrit.Name = "bbiOknoZavrit";
      this.bbiOknoZavrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiOknoZavrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      this.bbiOknoZavrit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      // 
      // bsiRecords
      // 
      this.bsiRecords.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.bsiRecords.Caption = "1/52";
      this.bsiRecords.Id = 19;
      this.bsiRecords.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bsiRecords.Name = "bsiRecords";
      this.bsiRecords.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // beiZoomer
      // 
      this.beiZoomer.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.beiZoomer.Caption = "Zoomer";
      this.beiZoomer.Edit = this.riZoomer;
      this.beiZoomer.EditValue = "2";
      this.beiZoomer.Id = 20;
      this.beiZoomer.Name = "beiZoomer";
      this.beiZoomer.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
      this.beiZoomer.Width = 150;
      // 
      // riZoomer
      // 
      this.riZoomer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.riZoomer.LargeChange = 2;
      this.riZoomer.Maximum = 4;
      this.riZoomer.Name = "riZoomer";
      this.riZoomer.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
      this.riZoomer.EditValueChanged += new System.EventHandler(this.riZoomer_EditValueChanged);
      // 
      // beiLoader
      // 
      this.beiLoader.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.beiLoader.Edit = this.pgbLoader;
      this.beiLoader.Id = 23;
      this.beiLoader.Name = "beiLoader";
      this.beiLoader.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.beiLoader.Width = 100;
      // 
      // pgbLoader
      // 
      this.pgbLoader.Name = "pgbLoader";
      this.pgbLoader.ShowTitle = true;
      this.pgbLoader.Step = 1;
      // 
      // bbiNastrojeVybratVse
      // 
      this.bbiNastrojeVybratVse.Caption = "bbiNastrojeVybratVse";
      this.bbiNastrojeVybratVse.Id = 24;
      this.bbiNastrojeVybratVse.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
      this.bbiNastrojeVybratVse.Name = "bbiNastrojeVybratVse";
      this.bbiNastrojeVybratVse.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.None;
      this.bbiNastrojeVybratVse.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
      // 
      // bbiMenuNapoveda
      // 
      this.bbiMenuNapoveda.Caption = "bbiMenuNapoveda";
      this.bbiMenuNapoveda.Id = 26;
      this.bbiMenuNapoveda.ImageIndex = 173;
      this.bbiMenuNapoveda.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
      this.bbiMenuNapoveda.MergeType = DevExpress.XtraBars.BarMenuMerge.MergeItems;
      this.bbiMenuNapoveda.Name = "bbiMenuNapoveda";
      // 
      // rbpSeznam
      // 
      this.rbpSeznam.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgZaznam,
            this.rpgData,
            this.rpgZobrazit,
            this.rpgNastroje,
            this.rpgExport,
            this.rpgOkno,
            this.rpgDefiniceObdobi});
      this.rbpSeznam.KeyTip = "POZNÁMKA";
      this.rbpSeznam.Name = "rbpSeznam";
      this.rbpSeznam.Text = "rbpSeznam";
      // 
      // rpgZaznam
      // 
      this.rpgZaznam.ItemLinks.Add(this.bbiZaznamNovy, "XKEY TIP");
      this.rpgZaznam.ItemLinks.Add(this.bbiZaznamKopie);
      this.rpgZaznam.ItemLinks.Add(this.bbiZaznamOtevrit);
      this.rpgZaznam.ItemLinks.Add(this.bbiZaznamSmazat);
      this.rpgZaznam.ItemLinks.Add(this.bbiZaznamPrenos, true);
      this.rpgZaznam.KeyTip = "POZNÁMKA";
      this.rpgZaznam.Name = "rpgZaznam";
      this.rpgZaznam.Text = "rpgZaznam";
      // 
      // rpgData
      // 
      this.rpgData.ItemLinks.Add(this.bbiDataTisk);
      this.rpgData.ItemLinks.Add(this.bbiDataObnovit);
      this.rpgData.ItemLinks.Add(this.bbiDataPorovnat);
      this.rpgData.KeyTip = "POZNÁMKA";
      this.rpgData.Name = "rpgData";
      this.rpgData.Text = "rpgData";
      // 
      // rpgZobrazit
      // 
      this.rpgZobrazit.ItemLinks.Add(this.bsiZobrazitAktualniZobrazeni);
      this.rpgZobrazit.ItemLinks.Add(this.bbgZobrazitGroupA);
      this.rpgZobrazit.ItemLinks.Add(this.bbgZobrazitGroupB);
      this.rpgZobrazit.KeyTip = "POZNÁMKA";
      this.rpgZobrazit.Name = "rpgZobrazit";
      this.rpgZobrazit.Text = "rpgZobrazit";
      // 
      // rpgNastroje
      // 
      this.rpgNastroje.ItemLinks.Add(this.bbiNastrojeNajit);
      this.rpgNastroje.ItemLinks.Add(this.bbiNastrojeNajitDalsi);
      this.rpgNastroje.ItemLinks.Add(this.bbiNastrojeSeradit);
      this.rpgNastroje.ItemLinks.Add(this.bbiNastrojeFiltr, true);
      this.rpgNastroje.KeyTip = "POZNÁMKA";
      this.rpgNastroje.Name = "rpgNastroje";
      this.rpgNastroje.Text = "rpgNastroje";
      // 
      // rpgExport
      // 
      this.rpgExport.ItemLinks.Add(this.bbiExportExport);
      this.rpgExport.ItemLinks.Add(this.bbiExportEmail);
      this.rpgExport.KeyTip = "POZNÁMKA";
      this.rpgExport.Name = "rpgExport";
      this.rpgExport.Text = "rpgExport";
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
      this.rsbStatusBar.ItemLinks.Add(this.beiLoader, true);
      this.rsbStatusBar.ItemLinks.Add(this.beiZoomer, true);
      this.rsbStatusBar.ItemLinks.Add(this.bsiRecords, true);
      this.rsbStatusBar.Location = new System.Drawing.Point(0, 542);
      this.rsbStatusBar.Name = "rsbStatusBar";
      this.rsbStatusBar.Ribbon = this.rbcRibbon;
      this.rsbStatusBar.Size = new System.Drawing.Size(761, 24);
      // 
      // ppmList
      // 
      this.ppmList.ItemLinks.Add(this.bbiZaznamNovy);
      this.ppmList.ItemLinks.Add(this.bbiZaznamKopie);
      this.ppmList.ItemLinks.Add(this.bbiZaznamOtevrit);
      this.ppmList.ItemLinks.Add(this.bbiZaznamSmazat);
      this.ppmList.Name = "ppmList";
      this.ppmList.Ribbon = this.rbcRibbon;
      // 
      // frmList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(761, 566);
      this.Controls.Add(this.rsbStatusBar);
      this.Controls.Add(this.rbcRibbon);
      this.Name = "frmList";
      this.Text = "frmList";
      this.Load += new System.EventHandler(this.frmList_Load);
      this.SizeChanged += new System.EventHandler(this.frmList_SizeChanged);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmList_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl rbcRibbon;
    protected DevExpress.XtraBars.Ribbon.RibbonPage rbpSeznam;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgZaznam;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgData;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgZobrazit;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgNastroje;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgExport;
    protected DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOkno;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamNovy;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamKopie;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamOtevrit;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamSmazat;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataTisk;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataObnovit;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataPorovnat;
    protected DevExpress.XtraBars.BarSubItem bsiZobrazitAktualniZobrazeni;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitPrizpusobitSirkuSloupcu;
    protected DevExpress.XtraBars.BarCheckItem bciZobrazitMrizka;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitVyberSloupcu;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZobrazitHistorie;
    protected DevExpress.XtraBars.BarCheckItem bciZobrazitPanelSeskupovani;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNastrojeNajit;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNastrojeNajitDalsi;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNastrojeSeradit;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNastrojeFiltr;
    protected DevExpress.XtraBars.BarButtonGroup bbgZobrazitGroupA;
    protected DevExpress.XtraBars.BarButtonGroup bbgZobrazitGroupB;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiZaznamPrenos;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExport;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmail;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportPdf;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportHtml;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportMht;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportRtf;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportXls;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportCsv;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportTxt;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportExportImg;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailPdf;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailMht;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailRtf;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailXls;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailCsv;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailTxt;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiExportEmailImg;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiOknoZavrit;
    protected DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbStatusBar;
    protected DevExpress.XtraBars.BarStaticItem bsiRecords;
    protected DevExpress.XtraBars.BarEditItem beiZoomer;
    protected DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar riZoomer;
    protected DevExpress.XtraBars.PopupMenu ppmDataTisk;
    protected DevExpress.XtraBars.PopupMenu ppmExportExport;
    protected DevExpress.XtraBars.PopupMenu ppmExportEmail;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiDataTiskOpis;
    protected DevExpress.XtraBars.BarEditItem beiLoader;
    protected DevExpress.XtraEditors.Repository.RepositoryItemProgressBar pgbLoader;
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem bbiNastrojeVybratVse;
    protected DevExpress.XtraBars.PopupMenu ppmList;
    private DevExpress.XtraBars.BarButtonItem bbiMenuNapoveda;
    protected BRILAVIO.Controls.DevExpr.XtraBars.Ribbon.RibbonPageGroupPerioda rpgDefiniceObdobi;
  }
}
