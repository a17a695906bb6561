using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Global;
using System.Drawing;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  /// <summary>
  /// Zakladni Ribbon menu formulare
  /// </summary>
  public class frmRibbonDialog : frmBase
  {
    private System.ComponentModel.IContainer components;

    //CM: Ribbon menu
    protected BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl rbcRibbon;
    protected BarButtonEnableItem bbiZaznamNovy;
    protected BarButtonEnableItem bbiZaznamKopie;
    protected BarButtonEnableItem bbiZaznamUlozit;
    protected BarButtonEnableItem bbiZaznamSmazat;
    protected BarButtonEnableItem bbiDataTisk;
    protected BarSubItem bsiZobrazitAktualniZobrazeni;
    protected BarButtonEnableItem bbiZobrazitHistorie;
    protected BarButtonEnableItem bbiZaznamObnovitData;
    protected BarButtonEnableItem bbiOknoZavrit;
    protected BarButtonEnableItem bbiDataTiskOpis;
    protected BarButtonEnableItem bbiUpravyVlozit;
    protected BarButtonEnableItem bbiUpravyVyjmout;
    protected BarButtonEnableItem bbiUpravyKopirovat;
    protected BarButtonEnableItem bbiUpravyVymazat;
    protected BarButtonEnableItem bbiUpravyVybratVse;
    protected BarButtonEnableItem bbiZobrazitPredchozi;
    protected BarButtonEnableItem bbiZobrazitNasledujici;
    protected BarButtonEnableItem bbiZobrazitPrvni;
    protected BarButtonEnableItem bbiZobrazitPosledni;
    protected BarButtonEnableItem bbiZaznamUlozitNovy;
    protected BarButtonEnableItem bbiZaznamUlozitZavrit;

    protected BarStaticItem bsiZmenil;
    protected BarStaticItem bsiCasZmeny;

    protected RibbonPage rbpZaznam;
    protected RibbonPageGroup rpgZaznam;
    protected RibbonPageGroup rpgData;
    protected RibbonPageGroup rpgUpravy;
    protected RibbonPageGroup rpgZobrazit;
    protected RibbonPageGroup rpgOkno;

    protected EditLayoutControl layoutControl;
    protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

    private DevExpress.XtraBars.BarButtonItem bbiMenuNapoveda;

    #region Konstruktory

    /// <summary>
    /// Konstruktor dialogu, obsahujici predpripravene standardni prikazy ribbon menu.
    /// </summary>
    public frmRibbonDialog() 
    {
      InitializeComponent();

      //CM: Nastaveni ikon
      this.rbcRibbon.Images = ResourceManager.ObjectRM.SmallImages;
      this.rbcRibbon.LargeImages = ResourceManager.ObjectRM.LargeImages;

      Localize();

    }


    #endregion

    #region Metody ILayoutable

    /// <summary>
    /// Implementace metody pro overridnuti v potomkovi
    /// </summary>
    protected override FormLayoutInfo CreateLayoutInfo()
    {
      return new FormLayoutInfo(this.Type);
    }

    /// <summary>
    /// Implementace metody pro overridnuti v potomkovi
    /// </summary>
    public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
    {
      return layoutControl.GetLayout(); ;
    }

    /// <summary>
    /// Implementace metody pro overridnuti v potomkovi
    /// </summary>
    public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
    {
      this.layoutControl.SetLayout(layoutDefinition);
      Localize();
    }
    #endregion

    #region Private Metody

    private void Localize()
    {
      base.Localize();
      ResourceManager.ObjectRM.Localize((DevExpress.XtraBars.Ribbon.RibbonControl)this.rbcRibbon);
    }


    #endregion
    #region Eventy

    private void bbiMenuNapoveda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      this.ShowHelp();
    }


    #endregion

    #region Dispose
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Kod vygenerovany pomoci Designeru

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.rbcRibbon = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.RibbonControl();
      this.bbiZaznamNovy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamKopie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamUlozit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamSmazat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiDataTisk = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bsiZobrazitAktualniZobrazeni = new DevExpress.XtraBars.BarSubItem();
      this.bbiZobrazitHistorie = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamObnovitData = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiOknoZavrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiDataTiskOpis = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiUpravyVlozit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiUpravyVyjmout = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiUpravyKopirovat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiUpravyVymazat = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiUpravyVybratVse = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZobrazitPredchozi = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZobrazitNasledujici = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZobrazitPrvni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZobrazitPosledni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamUlozitNovy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
      this.bbiZaznamUlozitZavrit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();

      this.bsiZmenil = new DevExpress.XtraBars.BarStaticItem();
      this.bsiCasZmeny = new DevExpress.XtraBars.BarStaticItem();

      this.bbiMenuNapoveda = new DevExpress.XtraBars.BarButtonItem();

      this.rbpZaznam = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.rpgZaznam = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgUpravy = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgZobrazit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgOkno = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.layoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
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
      this.rbcRibbon.Size = new System.Drawing.Size(767, 141);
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
      this.bbiZaznamNovy.OptionTypeAgenda = ((BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda)(OptionTypeAgenda.F2));
      this.bbiZaznamNovy.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamKopie
      // 
      this.bbiZaznamKopie.Caption = "bbiZaznamKopie";
      this.bbiZaznamKopie.Id = 2;
      this.bbiZaznamKopie.ImageIndex = 1;
      this.bbiZaznamKopie.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
      this.bbiZaznamKopie.Name = "bbiZaznamKopie";
      this.bbiZaznamKopie.OptionTypeAgenda = ((BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda)(OptionTypeAgenda.F2));
      this.bbiZaznamKopie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamUlozit
      // 
      this.bbiZaznamUlozit.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown; 
      this.bbiZaznamUlozit.Caption = "bbiZaznamUlozit";
      this.bbiZaznamUlozit.Id = 3;
      this.bbiZaznamUlozit.ImageIndex = 23;
      this.bbiZaznamUlozit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
      this.bbiZaznamUlozit.LargeImageIndex = 7;
      this.bbiZaznamUlozit.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
      this.bbiZaznamUlozit.Name = "bbiZaznamUlozit";
      this.bbiZaznamUlozit.OptionTypeAgenda = ((BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda)(OptionTypeAgenda.Clear));
      this.bbiZaznamUlozit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamSmazat
      // 
      this.bbiZaznamSmazat.Caption = "bbiZaznamSmazat";
      this.bbiZaznamSmazat.Id = 4;
      this.bbiZaznamSmazat.ImageIndex = 3;
      this.bbiZaznamSmazat.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
      this.bbiZaznamSmazat.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
      this.bbiZaznamSmazat.Name = "bbiZaznamSmazat";
      this.bbiZaznamSmazat.OptionTypeAgenda = ((BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda)(OptionTypeAgenda.Remove));
      this.bbiZaznamSmazat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiDataTisk
      // 
      this.bbiDataTisk.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown; 
      this.bbiDataTisk.Caption = "bbiDataTisk";
      this.bbiDataTisk.Id = 9;
      this.bbiDataTisk.ImageIndex = 9;
      this.bbiDataTisk.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
      this.bbiDataTisk.LargeImageIndex = 6;
      this.bbiDataTisk.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
      this.bbiDataTisk.Name = "bbiDataTisk";
      this.bbiDataTisk.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Print;
      this.bbiDataTisk.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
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
      this.bbiZobrazitHistorie.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZobrazitHistorie.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamObnovitData
      // 
      this.bbiZaznamObnovitData.Caption = "bbiZaznamObnovitData";
      this.bbiZaznamObnovitData.Id = 0;
      this.bbiZaznamObnovitData.ImageIndex = 14;
      this.bbiZaznamObnovitData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
      this.bbiZaznamObnovitData.LargeImageIndex = 4;
      this.bbiZaznamObnovitData.MergeType = DevExpress.XtraBars.BarMenuMerge.Replace;
      this.bbiZaznamObnovitData.Name = "bbiZaznamObnovitData";
      this.bbiZaznamObnovitData.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZaznamObnovitData.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      this.bbiZaznamObnovitData.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles) ((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
      // 
      // bbiOknoZavrit
      // 
      this.bbiOknoZavrit.Caption = "bbiOknoZavrit";
      this.bbiOknoZavrit.Id = 18;
      this.bbiOknoZavrit.LargeImageIndex = 35;
      this.bbiOknoZavrit.Name = "bbiOknoZavrit";
      this.bbiOknoZavrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiOknoZavrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiDataTiskOpis
      // 
      this.bbiDataTiskOpis.Caption = "bbiDataTiskOpis";
      this.bbiDataTiskOpis.Id = 22;
      this.bbiDataTiskOpis.Name = "bbiDataTiskOpis";
      this.bbiDataTiskOpis.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiDataTiskOpis.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiUpravyVlozit
      // 
      this.bbiUpravyVlozit.Caption = "bbiUpravyVlozit";
      this.bbiUpravyVlozit.Id = 24;
      this.bbiUpravyVlozit.ImageIndex = 29;
      this.bbiUpravyVlozit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
      this.bbiUpravyVlozit.LargeImageIndex = 9;
      this.bbiUpravyVlozit.Name = "bbiUpravyVlozit";
      this.bbiUpravyVlozit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Paste;
      this.bbiUpravyVlozit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiUpravyVyjmout
      // 
      this.bbiUpravyVyjmout.Caption = "bbiUpravyVyjmout";
      this.bbiUpravyVyjmout.Id = 25;
      this.bbiUpravyVyjmout.ImageIndex = 27;
      this.bbiUpravyVyjmout.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control));
      this.bbiUpravyVyjmout.Name = "bbiUpravyVyjmout";
      this.bbiUpravyVyjmout.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Paste;
      this.bbiUpravyVyjmout.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiUpravyKopirovat
      // 
      this.bbiUpravyKopirovat.Caption = "bbiUpravyKopirovat";
      this.bbiUpravyKopirovat.Id = 26;
      this.bbiUpravyKopirovat.ImageIndex = 28;
      this.bbiUpravyKopirovat.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control));
      this.bbiUpravyKopirovat.Name = "bbiUpravyKopirovat";
      this.bbiUpravyKopirovat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Paste;
      this.bbiUpravyKopirovat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiUpravyVymazat
      // 
      this.bbiUpravyVymazat.Caption = "bbiUpravyVymazat";
      this.bbiUpravyVymazat.Id = 27;
      this.bbiUpravyVymazat.ImageIndex = 30;
      this.bbiUpravyVymazat.Name = "bbiUpravyVymazat";
      this.bbiUpravyVymazat.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Paste;
      this.bbiUpravyVymazat.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiUpravyVybratVse
      // 
      this.bbiUpravyVybratVse.Caption = "bbiUpravyVybratVse";
      this.bbiUpravyVybratVse.Id = 29;
      this.bbiUpravyVybratVse.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
      this.bbiUpravyVybratVse.Name = "bbiUpravyVybratVse";
      this.bbiUpravyVybratVse.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Paste;
      this.bbiUpravyVybratVse.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZobrazitPredchozi
      // 
      this.bbiZobrazitPredchozi.Caption = "bbiZobrazitPredchozi";
      this.bbiZobrazitPredchozi.Id = 30;
      this.bbiZobrazitPredchozi.ImageIndex = 16;
      this.bbiZobrazitPredchozi.LargeImageIndex = 12;
      this.bbiZobrazitPredchozi.Name = "bbiZobrazitPredchozi";
      this.bbiZobrazitPredchozi.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZobrazitPredchozi.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZobrazitNasledujici
      // 
      this.bbiZobrazitNasledujici.Caption = "bbiZobrazitNasledujici";
      this.bbiZobrazitNasledujici.Id = 31;
      this.bbiZobrazitNasledujici.ImageIndex = 17;
      this.bbiZobrazitNasledujici.LargeImageIndex = 13;
      this.bbiZobrazitNasledujici.Name = "bbiZobrazitNasledujici";
      this.bbiZobrazitNasledujici.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZobrazitNasledujici.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZobrazitPrvni
      // 
      this.bbiZobrazitPrvni.Caption = "bbiZobrazitPrvni";
      this.bbiZobrazitPrvni.Id = 32;
      this.bbiZobrazitPrvni.ImageIndex = 15;
      this.bbiZobrazitPrvni.Name = "bbiZobrazitPrvni";
      this.bbiZobrazitPrvni.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZobrazitPrvni.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZobrazitPosledni
      // 
      this.bbiZobrazitPosledni.Caption = "bbiZobrazitPosledni";
      this.bbiZobrazitPosledni.Id = 33;
      this.bbiZobrazitPosledni.ImageIndex = 18;
      this.bbiZobrazitPosledni.Name = "bbiZobrazitPosledni";
      this.bbiZobrazitPosledni.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZobrazitPosledni.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamUlozitNovy
      // 
      this.bbiZaznamUlozitNovy.Caption = "bbiZaznamUlozitNovy";
      this.bbiZaznamUlozitNovy.Id = 34;
      this.bbiZaznamUlozitNovy.ImageIndex = 24;
      this.bbiZaznamUlozitNovy.Name = "bbiZaznamUlozitNovy";
      this.bbiZaznamUlozitNovy.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZaznamUlozitNovy.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
      // 
      // bbiZaznamUlozitZavrit
      // 
      this.bbiZaznamUlozitZavrit.Caption = "bbiZaznamUlozitZavrit";
      this.bbiZaznamUlozitZavrit.Id = 35;
      this.bbiZaznamUlozitZavrit.ImageIndex = 25;
      this.bbiZaznamUlozitZavrit.Name = "bbiZaznamUlozitZavrit";
      this.bbiZaznamUlozitZavrit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.Clear;
      this.bbiZaznamUlozitZavrit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.Open;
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
      this.bbiMenuNapoveda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMenuNapoveda_ItemClick);
      // 
      // rbpZaznam
      // 
      this.rbpZaznam.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgZaznam,
            this.rpgData,
            this.rpgUpravy,
            this.rpgZobrazit,
            this.rpgOkno});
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
      // layoutControl
      // 
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(0, 141);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.Root = this.layoutControlGroup1;
      this.layoutControl.Size = new System.Drawing.Size(767, 335); 
      this.layoutControl.TabIndex = 1;
      this.layoutControl.Text = "editLayoutControl1";
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new System.Drawing.Size(767, 335); 
      this.layoutControlGroup1.Text = "layoutControlGroup1";
      this.layoutControlGroup1.TextVisible = false;
      // 
      // frmRibbonDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(767, 476); 
      this.Controls.Add(this.layoutControl);
      this.Controls.Add(this.rbcRibbon);
      this.Name = "frmRibbonDialog";
      this.Text = "frmRibbonDialog";
      ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion




  }
}
