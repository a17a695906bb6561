/*
 * Holds the state, the designer-created controls and the lazily built editors of a tabbed dialog
 * that edits a MessengerDefinice object. The DataSource property keeps the form subscribed to
 * ChangedData on exactly the object it currently holds, moving the handler whenever the object is
 * replaced. SelectedPage turns the tab control's index into a DialogMessengerPage and back, and
 * steers one page request to another page depending on the data's processing mode. The three image
 * combo repository items and the OpenFileDialog are created on first read and then reused for the
 * life of the form. All three repository items report edits to the same
 * RepositoryItem_EditValueChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogMessengerDefinice : GlobalWin.frmDialog
    {
        #region Fields

        /// <summary>
        /// Backing field for DataSource; assign through the property, not directly, or the
        /// ChangedData subscription will stop matching the object held here.
        /// </summary>
        private MessengerDefinice dataSource = null;

        private bool bGroupEdit = false;
        private bool bClick = false;

        /// <summary>
        /// Stays null until the FileDialog getter is first read, so use the property rather than
        /// this field.
        /// </summary>
        private OpenFileDialog fileDialog = null;

        private DevExpress.XtraEditors.TextEdit LastTextControlMouseUp = null;
        /// <summary>
        /// Created on demand by InitializedPageIndexes; read it through that property, because this
        /// field is null until then.
        /// </summary>
        private List<int> initializedPageIndexes = null;

        /// <summary>
        /// Each of these three fields stays null until its matching Rps property is read for the
        /// first time; after that the same instance is returned on every read.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsImageBoxPravo = null;
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsZonaItemOperator = null;
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsLvvVstup = null;

        #endregion Fields

        #region Controls

        private DevExpress.XtraBars.PopupMenu popupMenuTags;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbtStorno;
        private DevExpress.XtraEditors.SimpleButton sbtDokoncit;
        private BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl tbcDefinice;
        private DevExpress.XtraTab.XtraTabPage tbpZpusobZpracovani;
        private DevExpress.XtraTab.XtraTabPage tbpUdalost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rgZpusobZpracovani;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlUdalost;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUdalostValue;
        private DevExpress.XtraTab.XtraTabPage tbpZona;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcZona;
        private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvZona;
        private DevExpress.XtraGrid.Columns.GridColumn colZonaNazev;
        private DevExpress.XtraGrid.Columns.GridColumn colZonaVstup;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpsZonaSpePocet;
        private DevExpress.XtraGrid.Columns.GridColumn colZonaVystup;
        private DevExpress.XtraGrid.Columns.GridColumn colZonaOperator;
        private DevExpress.XtraGrid.Columns.GridColumn colZonaPocet;
        private DevExpress.XtraTab.XtraTabPage tbpObjekt;
        private DevExpress.XtraTab.XtraTabPage tbpHwStruktura;
        private DevExpress.XtraTab.XtraTabPage tbpAdresovyBod;
        private DevExpress.XtraTab.XtraTabPage tbpSpravceZarizeni;
        private DevExpress.XtraTab.XtraTabPage tbpCasoveOmezeni;
        private DevExpress.XtraTab.XtraTabPage tbpAkce;
        private DevExpress.XtraTab.XtraTabPage tbpAkceAdresovyBod;
        private DevExpress.XtraTab.XtraTabPage tbpAkceAplikace;
        private DevExpress.XtraTab.XtraTabPage tbpAkceMail;
        private DevExpress.XtraTab.XtraTabPage tbpAkcePC;
        private DevExpress.XtraTab.XtraTabPage tbpAkceTcpIp;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypObjekt;
        private DevExpress.XtraEditors.LabelControl lblTypObjekt;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlObjekt;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colObjektNazev;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colObjektStav;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbeStavObjekt;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlHW;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHwNazev;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHwStav;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypHW;
        private DevExpress.XtraEditors.LabelControl lblTypOblast;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlAdresovyBod;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAdresovyBodNazev;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAdresovyBodStav;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlSpravceZarizeni;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSpravceZarizeniNazev;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSpravceZarizeniStav;
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dteCoDatumOd;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheCoCas;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit tmeCoCasDo;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit tmeCoCasOd;
        private DevExpress.XtraEditors.LabelControl lblCoCasDo;
        private DevExpress.XtraEditors.LabelControl lblCoCasOd;
        private DevExpress.XtraEditors.LabelControl lblCoDatumDo;
        private DevExpress.XtraEditors.LabelControl lblCoDatumOd;
        private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dteCoDatumDo;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheCoDen;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheCoDatum;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl clbCoDen;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl clbAkce;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gpAkceAbVystup;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeAkceAbVystupniZarizeni;
        private DevExpress.XtraEditors.LabelControl lblAkceAbVystupniZarizeni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl gpAkceAbAkce;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit tmeAkceAbDelka;
        private DevExpress.XtraEditors.LabelControl lblAkceAbDelka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Rele1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_ApbDr1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_ApbDr2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Rele2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Ok2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Rele3;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Ok1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Vypnout;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Zapnout;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_ArZapnout;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_Prepnout;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAkceAb_ArVypnout;
        private DevExpress.XtraTab.XtraTabPage tbpLogickeVazbyVstupu;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeLogickeVazbyVstupu;
        private DevExpress.XtraEditors.LabelControl lblLvvMultiCon;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcLogickeVazbyVstupu;
        private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvLogickeVazbyVstupu;
        private DevExpress.XtraGrid.Columns.GridColumn colLvvVstup;
        private DevExpress.XtraGrid.Columns.GridColumn colLvvAdresovyBod;
        private DevExpress.XtraGrid.Columns.GridColumn colLvvNegace;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsLvvCbeAdresovyBod;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit bteAkceAplikaceCil;
        private DevExpress.XtraEditors.LabelControl lblAkceAplikaceCil;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceAplikaceParametry;
        private DevExpress.XtraEditors.LabelControl lblAkceAplikaceParametry;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeAkceAplikaceSpustit;
        private DevExpress.XtraEditors.LabelControl lblAkceAplikaceSpustit;
        private DevExpress.XtraEditors.LabelControl lblAkceAplikaceSpustitV;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceAplikaceSpustitV;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit meAkceEmailTelo;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceEmailPredmet;
        private DevExpress.XtraEditors.LabelControl lblAkceEmailPredmet;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceEmailAdresat;
        private DevExpress.XtraEditors.LabelControl lblAkceEmailAdresat;
        private DevExpress.XtraEditors.LabelControl lblAkceZpravaAdresat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit meAkceZpravaTelo;
        private BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit meAkceTcpIpTelo;
        private DevExpress.XtraEditors.LabelControl lblAkceTcpIpPort;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceTcpIpAdresat;
        private DevExpress.XtraEditors.LabelControl lblAkceTcpIpAdresat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speAkceTcpIpPort;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpsLvvCheNegace;
        private DevExpress.XtraEditors.SimpleButton sbtPredchozi;
        private DevExpress.XtraEditors.SimpleButton sbtDalsi;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txeAkceZpravaAdresat;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl lcDefinice;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDefinice;
        private DevExpress.XtraLayout.LayoutControlItem lciDefinice;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManag;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        #endregion Controls

        #region Definitions

        /// <summary>
        /// Reports this dialog's class to the frmDialog base as a compile-time typeof. A subclass
        /// that does not override it will still report frmDialogMessengerDefinice.
        /// </summary>
        protected override Type Type
        {
            // The value is fixed, so it is the same for every instance and does not depend on
            // GetType.
            get { return typeof(frmDialogMessengerDefinice); }
        }

        #endregion Definitions

        #region Properties

        /// <summary>
        /// Swaps the edited object and moves the ChangedData subscription with it, so only the
        /// object currently held can raise DataSource_ChangedData on this form.
        /// </summary>
        private MessengerDefinice DataSource
        {
            get { return dataSource; }
            set
            {
                // Assigning the same instance again returns here, before any unsubscribe or
                // subscribe. For example, setting A twice still leaves A with exactly one handler,
                // not two.
                if (dataSource == value) { return; }
                // Detach from the old object first, so a replaced object that keeps changing no
                // longer calls back into this form. On the first assignment the old value is null
                // and this step is skipped.
                if (dataSource != null) { dataSource.ChangedData -= DataSource_ChangedData; }
                dataSource = value;
                // Setting null leaves the form with no data object and no subscription. A later
                // non-null assignment subscribes again.
                if (dataSource != null) { dataSource.ChangedData += DataSource_ChangedData; }
            }
        }
        /// <summary>
        /// Reading it casts the tab control's current index to the enum. Writing it selects that
        /// tab, but with one exception, so after a write the getter may return a different page
        /// than the one requested.
        /// </summary>
        public DialogMessengerPage SelectedPage
        {
            get { return (DialogMessengerPage)tbcDefinice.SelectedTabPageIndex; }
            set
            {
                // Returns early when the page is already selected, so the redirect below
                // only runs on a real page change. This property also casts the tab index straight
                // to DialogMessengerPage, so the enum values must match the tab page order in
                // tbcDefinice. Reordering or inserting tab pages without changing the enum shifts
                // every page.
                if (tbcDefinice.SelectedTabPageIndex == (int)value) { return; }
                // The requested page is selected before the redirect check. When a redirect
                // happens, the tab control therefore changes its selection twice, and any
                // page-change handling can run for both pages.
                tbcDefinice.SelectedTabPageIndex = (int)value;
                // The page of the inputs' logical links is only honoured when the outputs are
                // controlled directly; in the global messenger mode the selection moves on to the
                // time limit page.
                if (value == DialogMessengerPage.LogickeVazbyVstupu && DataSource.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.PrimeRizeniVystupu)
                {
                    // Trace: the caller asks for LogickeVazbyVstupu while ZpusobZpracovaniPodminek
                    // holds any value other than PrimeRizeniVystupu. That tab is selected first,
                    // then CasoveOmezeni replaces it. DataSource and its Global part are
                    // dereferenced only when LogickeVazbyVstupu is requested, so a caller must set
                    // DataSource before asking for that page. Other pages work without it.
                    tbcDefinice.SelectedTabPageIndex = (int)DialogMessengerPage.CasoveOmezeni;
                }
            }
        }

        /// <summary>
        /// Returns a single list that is created on first read, so callers can add to it or search
        /// it without checking for null. A plain List&lt;int&gt; accepts the same index more than
        /// once, so avoiding duplicates is up to the callers.
        /// </summary>
        private List<int> InitializedPageIndexes
        {
            get
            {
                if (initializedPageIndexes == null) { initializedPageIndexes = new List<int>(); }
                return initializedPageIndexes;
            }
        }

        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsImageBoxPravo
        {
            get
            {
                // Built lazily and shared, so every grid or tree column that uses it changes
                // together and fires the same handler. The four items map values 0 to 3 onto image
                // indexes 0 to 3 of GlobalWin.ResourceManager.ObjectRM.RightImages, so that image list needs at least four
                // images.
                if (rpsImageBoxPravo == null)
                {
                    rpsImageBoxPravo = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
                    rpsImageBoxPravo.AutoHeight = false;
                    rpsImageBoxPravo.CycleOnDblClick = false;
                    // With ShowDropDown set to Never and the buttons cleared further down, a click
                    // moves the cell to the next of the four values. That click is how the value
                    // is changed in place.
                    rpsImageBoxPravo.CycleOnSingleClick = true;
                    rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 0, 0),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)
                        });
                    rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    rpsImageBoxPravo.SmallImages = GlobalWin.ResourceManager.ObjectRM.RightImages;
                    // Clearing the buttons removes the drop-down arrow, so the cell shows only the
                    // centred glyph taken from RightImages.
                    rpsImageBoxPravo.Buttons.Clear();
                    // This item is shared, so an edit in any column that uses it raises this one
                    // handler. The sender is the in-place editor that changed, not the repository
                    // item.
                    rpsImageBoxPravo.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
                }
                return rpsImageBoxPravo;
            }
        }
        /// <summary>
        /// Offers a blank entry and nine MessengerDefiniceZonaOperator values, in the order they
        /// appear in the drop-down. The blank entry's value is null, so a row with no operator set
        /// shows empty text instead of failing to match an item.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsZonaItemOperator
        {
            get
            {
                if (rpsZonaItemOperator == null)
                {
                    rpsZonaItemOperator = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
                    // Each caption is loaded from ObjectRM by key when the item is built, so
                    // captions reflect the resources available at first access. Every image index
                    // is -1, which means no item draws a glyph.
                    rpsZonaItemOperator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(string.Empty, null),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseRovno"), MessengerDefiniceZonaOperator.VseRovno, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseMene"), MessengerDefiniceZonaOperator.VseMene, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseVice"), MessengerDefiniceZonaOperator.VseVice, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyRovno"), MessengerDefiniceZonaOperator.OsobyRovno, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyMene"), MessengerDefiniceZonaOperator.OsobyMene, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyVice"), MessengerDefiniceZonaOperator.OsobyVice, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaRovno"), MessengerDefiniceZonaOperator.VozidlaRovno, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaMene"), MessengerDefiniceZonaOperator.VozidlaMene, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaVice"), MessengerDefiniceZonaOperator.VozidlaVice, -1)
                        });
                    // No image list is attached, which matches the -1 image index on every item.
                    // The editor therefore shows text only.
                    rpsZonaItemOperator.SmallImages = null;
                    // Routes operator changes to the same handler as the other repository items,
                    // so that handler must cope with senders from the zone grid as well.
                    rpsZonaItemOperator.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
                }
                return rpsZonaItemOperator;
            }
        }
        /// <summary>
        /// Builds the list of choices for an input column: a blank entry with a null value, then
        /// sixteen MessengerDefiniceLvvVstup values, listed from Vstup1 to PlnaPamet. Any value
        /// assigned to the cell that is not one of these items has no matching entry in the list.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsLvvVstup
        {
            get
            {
                if (rpsLvvVstup == null)
                {
                    rpsLvvVstup = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
                    // Item order here sets the drop-down order. The blank first entry lets a row
                    // exist before an input has been chosen.
                    rpsLvvVstup.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(string.Empty, null),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupVstup1"), MessengerDefiniceLvvVstup.Vstup1, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupVstup2"), MessengerDefiniceLvvVstup.Vstup2, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupVstup3"), MessengerDefiniceLvvVstup.Vstup3, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupVstup4"), MessengerDefiniceLvvVstup.Vstup4, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupVstup5"), MessengerDefiniceLvvVstup.Vstup5, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupPrunik"), MessengerDefiniceLvvVstup.Prunik, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupDobaOtevreni"), MessengerDefiniceLvvVstup.DobaOtevreni, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupPokusPruchod"), MessengerDefiniceLvvVstup.PokusPruchod, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupZapnuti"), MessengerDefiniceLvvVstup.Zapnuti, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupChybaRTC"), MessengerDefiniceLvvVstup.ChybaRTC, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupChybaTiskarna"), MessengerDefiniceLvvVstup.ChybaTiskarna, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupNatlakovyPIN"), MessengerDefiniceLvvVstup.NatlakovyPIN, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupChybnyPIN"), MessengerDefiniceLvvVstup.ChybnyPIN, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupSpecialniKarta"), MessengerDefiniceLvvVstup.SpecialniKarta, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupPruchod"), MessengerDefiniceLvvVstup.Pruchod, -1),
                            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LvvVstupPlnaPamet"), MessengerDefiniceLvvVstup.PlnaPamet, -1)
                        });
                    // Text-only list, like the zone operator editor: no images are attached and
                    // every item's image index is -1.
                    rpsLvvVstup.SmallImages = null;
                    // Input changes feed the same shared handler, which is also raised by edits in
                    // the rights and operator columns.
                    rpsLvvVstup.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
                }
                return rpsLvvVstup;
            }
        }
        /// <summary>
        /// Creates one OpenFileDialog for this form on first use. Because the instance is reused,
        /// values such as FileName set by one ShowDialog call are still there on the next call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog FileDialog
        {
            get
            {
                if (fileDialog == null)
                {
                    fileDialog = new System.Windows.Forms.OpenFileDialog();
                    // Only files ending in .exe are listed. DefaultExt supplies exe when the user
                    // types a name without an extension and the dialog's AddExtension setting is
                    // on.
                    fileDialog.Filter = "EXE (*.exe)|*.exe";
                    fileDialog.FilterIndex = 0;
                    fileDialog.DefaultExt = "exe";
                }
                return fileDialog;
            }
        }

        #endregion Properties
    }
}
