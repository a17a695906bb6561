/*
 * Lazily prepares the pages of the messenger definition dialog. InitPage fills each page's item
 * lists and binds its editors to DataSource, and SetUdalostChilds copies an event's Option onto
 * the events below it. InitPage checks and then extends InitializedPageIndexes, so a page's setup
 * normally runs only the first time its index is passed. Running it again would add a second
 * DataBindings entry for an already bound EditValue, which WinForms rejects. Most scalar editors
 * bind to DataSource.Global or one of its sub-objects with OnPropertyChanged, so each edit reaches
 * the model at once; the tree and grid pages take lists from DataSource and are refreshed by the
 * Refresh* helpers after binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraBars;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogMessengerDefinice : frmDialog
    {
        #region Private functions

        /// <summary>
        /// Sets up the editors of one page, selected by pageIndex. Cases 0 to 14 each prepare one
        /// page. Any other index matches no case and is only recorded as initialized. In cases 0,
        /// 2, 3, 7, 9 and 11 the item lists are filled before the binding that reads the current
        /// value, so the bound value finds its item when the binding is added.
        /// </summary>
        private void InitPage(int pageIndex)
        {
            // The early return keeps the DataBindings.Add calls below from running twice for the
            // same editor property, which would throw. It also keeps the item lists from being
            // cleared and refilled on every visit.
            if (InitializedPageIndexes.Contains(pageIndex))
                return;
            switch (pageIndex)
            {
                case 0:
                    #region ZpusobZalazdovaniPodminek

                    // Clearing first removes any items already present, so only the two processing
                    // modes remain. The binding below then selects the one matching
                    // ZpusobZpracovaniPodminek.
                    this.rgZpusobZpracovani.Properties.Items.Clear();
                    this.rgZpusobZpracovani.Properties.Items.AddRange(new RadioGroupItem[] {
                        new RadioGroupItem(MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger, ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniGlobalniMessenger")),
                        new RadioGroupItem(MessengerDefiniceZpusobZpracovaniPodminek.PrimeRizeniVystupu, ResourceManager.ObjectRM.GetString("Access_MessengerDefinice_ZpusobZpracovaniPrimeRizeniVystupu"))});
                    // DataSource.Global is the bound object, so the radio group reads and writes
                    // its ZpusobZpracovaniPodminek property. OnPropertyChanged writes a new
                    // selection at once instead of waiting for validation.
                    this.rgZpusobZpracovani.DataBindings.Add("EditValue", DataSource.Global, "ZpusobZpracovaniPodminek", true, DataSourceUpdateMode.OnPropertyChanged);

                    #endregion
                    break;
                case 1:
                    #region Udalost

                    // KeyFieldName, ParentFieldName and RootValue are set before DataSource so the
                    // TreeList builds the hierarchy from IdRecord and IdParent when the list is
                    // assigned. Rows whose IdParent is null become root nodes, and ExpandAll then
                    // opens every level. The object, HW, address point and device manager trees
                    // repeat this sequence.
                    this.trlUdalost.SelectImageList = ResourceManager.ObjectRM.SmallImages;
                    this.trlUdalost.KeyFieldName = "IdRecord";
                    this.trlUdalost.ParentFieldName = "IdParent";
                    this.trlUdalost.RootValue = null;
                    this.trlUdalost.DataSource = DataSource.Udalosti;
                    this.trlUdalost.ExpandAll();

                    #endregion
                    break;
                case 2:
                    #region Objekt

                    this.trlObjekt.SelectImageList = ResourceManager.ObjectRM.SmallImages;
                    this.trlObjekt.KeyFieldName = "IdRecord";
                    this.trlObjekt.ParentFieldName = "IdParent";
                    this.trlObjekt.RootValue = null;
                    // Three object types are offered: the whole structure, persons and vehicles.
                    // The person and vehicle entries take their caption and image index from the
                    // registered Osoba and Vozidlo agendas.
                    this.cbeTypObjekt.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;
                    this.cbeTypObjekt.Properties.Items.Clear();
                    this.cbeTypObjekt.Properties.Items.AddRange(new ImageComboBoxItem[] {
                        new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_TypObjektVse"), MessengerDefiniceTypObjekt.VseStruktura, 59),
                        new ImageComboBoxItem(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).PresentCaption, MessengerDefiniceTypObjekt.Osoby, GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).ImageIndex),
                        new ImageComboBoxItem(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).PresentCaption, MessengerDefiniceTypObjekt.Vozidla, GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).ImageIndex)});
                    // Binding after the items exist lets the stored TypObjekt pick its entry. A
                    // new choice is written back to Global as soon as the editor value changes.
                    this.cbeTypObjekt.DataBindings.Add("EditValue", DataSource.Global, "TypObjekt", true, DataSourceUpdateMode.OnPropertyChanged);
                    // The state column (Option 0-3) shares the cycling editor RpsImageBoxPravo with the HW,
                    // address point and device manager pages; Tree_ShownEditor trims its four items.
                    this.colObjektStav.ColumnEdit = this.RpsImageBoxPravo;
                    this.trlObjekt.DataSource = DataSource.Objekty;
                    this.trlObjekt.ExpandAll();
                    this.RefreshTreeObjekt();

                    #endregion
                    break;
                case 3:
                    #region Hw

                    this.trlHW.SelectImageList = ResourceManager.ObjectRM.SmallImages;
                    this.trlHW.KeyFieldName = "IdRecord";
                    this.trlHW.ParentFieldName = "IdParent";
                    this.trlHW.RootValue = null;
                    this.cbeTypHW.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;
                    this.cbeTypHW.Properties.Items.Clear();
                    // Three HW structure kinds are offered, each captioned and given its image
                    // from its own agenda in the module register.
                    this.cbeTypHW.Properties.Items.AddRange(new ImageComboBoxItem[] {
                        new ImageComboBoxItem(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura).PresentCaption, MessengerDefiniceHwStrukturaTyp.HwStruktura, GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura).ImageIndex),
                        new ImageComboBoxItem(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaSnimacu).PresentCaption, MessengerDefiniceHwStrukturaTyp.SkupinaSnimacu, GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaSnimacu).ImageIndex),
                        new ImageComboBoxItem(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaOpravneni).PresentCaption, MessengerDefiniceHwStrukturaTyp.SkupinaOpravneni, GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaOpravneni).ImageIndex)});
                    this.cbeTypHW.DataBindings.Add("EditValue", DataSource.Global, "TypHw", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.colHwStav.ColumnEdit = this.RpsImageBoxPravo;
                    // RefreshTreeHw after the binding shows the HW items of the chosen type.
                    this.trlHW.DataSource = DataSource.Hw;
                    this.trlHW.ExpandAll();
                    this.RefreshTreeHw();

                    #endregion
                    break;
                case 4:
                    #region Zony

                    // The zone page is a flat grid, not a tree, so it needs only the operator
                    // column editor and its data source.
                    this.colZonaOperator.ColumnEdit = this.RpsZonaItemOperator;
                    this.gdcZona.DataSource = DataSource.Zony;

                    #endregion
                    break;
                case 5:
                    #region AdresoveBody

                    this.trlAdresovyBod.SelectImageList = ResourceManager.ObjectRM.SmallImages;
                    this.trlAdresovyBod.KeyFieldName = "IdRecord";
                    this.trlAdresovyBod.ParentFieldName = "IdParent";
                    this.trlAdresovyBod.RootValue = null;
                    this.colAdresovyBodStav.ColumnEdit = this.RpsImageBoxPravo;
                    this.trlAdresovyBod.DataSource = DataSource.AdresoveBody;
                    this.trlAdresovyBod.ExpandAll();

                    #endregion
                    break;
                case 6:
                    #region SpravciZarizeni

                    this.trlSpravceZarizeni.SelectImageList = ResourceManager.ObjectRM.SmallImages;
                    this.trlSpravceZarizeni.KeyFieldName = "IdRecord";
                    this.trlSpravceZarizeni.ParentFieldName = "IdParent";
                    this.trlSpravceZarizeni.RootValue = null;
                    this.colSpravceZarizeniStav.ColumnEdit = this.RpsImageBoxPravo;
                    this.trlSpravceZarizeni.DataSource = DataSource.SpravciZarizeni;
                    this.trlSpravceZarizeni.ExpandAll();

                    #endregion
                    break;
                case 7:
                    #region CasoveOmezeni

                    // Eleven day entries are added in fixed order: Monday to Sunday, then the
                    // Svatek, S1, S2 and S3 resource entries. They are added before the DbValue
                    // binding on clbCoDen so the stored value has items to apply to.
                    this.clbCoDen.Items.Clear();
                    this.clbCoDen.Items.AddRange(new CheckedListBoxItem[]
                    {
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenPondeli")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenUtery")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenStreda")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenCtvrtek")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenPatek")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenSobota")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenNedele")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenSvatek")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS1")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS2")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_DenTydenS3"))
                    });

                    // Each restriction has a check edit bound to its own Global property:
                    // CasoveOmezeniDatum for the date range, CasoveOmezeniCas for the time range
                    // and CasoveOmezeniDenTyden for weekdays. Each also has editors bound to its
                    // separate value properties, so switching a restriction on or off leaves its
                    // Od/Do values as they are.
                    this.cheCoDatum.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniDatum", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.dteCoDatumOd.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniDatumOd", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.dteCoDatumDo.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniDatumDo", true, DataSourceUpdateMode.OnPropertyChanged);

                    this.cheCoCas.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniCas", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.tmeCoCasOd.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniCasOd", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.tmeCoCasDo.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniCasDo", true, DataSourceUpdateMode.OnPropertyChanged);

                    this.cheCoDen.DataBindings.Add("EditValue", DataSource.Global, "CasoveOmezeniDenTyden", true, DataSourceUpdateMode.OnPropertyChanged);
                    // The weekday list binds to DbValue of the CasoveOmezeniDenTydenHodnota object
                    // itself, not to a Global property. The binding therefore stays with that
                    // instance, and replacing the object on Global afterwards would leave the list
                    // bound to the old one.
                    this.clbCoDen.DataBindings.Add("EditValue", DataSource.Global.CasoveOmezeniDenTydenHodnota, "DbValue", true, DataSourceUpdateMode.OnPropertyChanged);

                    #endregion
                    break;
                case 8:
                    #region LogickeVazbyVstupu

                    // The input column editor and the IdRidiciMulticon selector are set up
                    // whatever the data state; the grid is bound only when both the logical link
                    // list and AbRecords are present.
                    this.colLvvVstup.ColumnEdit = this.RpsLvvVstup;
                    this.cbeLogickeVazbyVstupu.DataBindings.Add("EditValue", DataSource.Global, "IdRidiciMulticon", true, DataSourceUpdateMode.OnPropertyChanged);
                    // When either list is null the grid gets no data source. Because the index is
                    // still recorded at the end of InitPage, a later visit to this page does not
                    // try again.
                    if (DataSource.LogickeVazbyVstupu != null && DataSource.AbRecords != null)
                    {
                        // Pads the list in place to at least 16 rows with empty items. For
                        // example, 10 stored links gain 6 blank ones, while a list of 16 or more
                        // is left unchanged. The padding changes the model list itself, not just
                        // what the grid shows.
                        while (DataSource.LogickeVazbyVstupu.Count < 16)
                            DataSource.LogickeVazbyVstupu.Add(new MessengerDefiniceLogickeVazbyVstupuItem());

                        this.gdcLogickeVazbyVstupu.DataSource = DataSource.LogickeVazbyVstupu;
                        this.RefreshLvvMultiCon();
                    }

                    #endregion
                    break;
                case 9:
                    #region Akce

                    this.clbAkce.Items.Clear();
                    // Five action kinds are listed in this order: address point, launch
                    // application, e-mail, PC message and TCP/IP forwarding. Cases 10 to 14 set up
                    // the detail page of each, in the same order.
                    this.clbAkce.Items.AddRange(new CheckedListBoxItem[] {
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceNaAdresovyBod")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceSpustitAplikaci")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceZaslaniEmailu")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceZaslaniZpravyNaPC")),
                        new CheckedListBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkcePreposlaniDatPoTcpIp"))});
                    // Binds to DbValue of the Akce object, so the checked set is read from and
                    // written to that object rather than a Global property.
                    this.clbAkce.DataBindings.Add("EditValue", DataSource.Global.Akce, "DbValue", true, DataSourceUpdateMode.OnPropertyChanged);

                    #endregion
                    break;
                case 10:
                    #region AkceAdresovyBod

                    // Only the output device and, further down, the action length are bound on
                    // this page. The chosen output and action are shown by checking one check edit
                    // per enum value.
                    this.cbeAkceAbVystupniZarizeni.DataBindings.Add("EditValue", DataSource.Global, "AkceAdresovyBodIdVystupniZarizeni", true, DataSourceUpdateMode.OnPropertyChanged);
                    // Sets Checked only on the editor that matches AkceAdresovyBodVystup and
                    // clears none of the others. A value matching none of the seven cases checks
                    // nothing. These check edits have no binding, so they show the value as it was
                    // at first display only.
                    switch (DataSource.Global.AkceAdresovyBodVystup)
                    {
                        case MessengerDefiniceAkceAdresovyBodVystup.Rele1:
                            this.cheAkceAb_Rele1.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.Rele2:
                            this.cheAkceAb_Rele2.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.Rele3:
                            this.cheAkceAb_Rele3.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.Ok1:
                            this.cheAkceAb_Ok1.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.Ok2:
                            this.cheAkceAb_Ok2.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.AntipassbackDvere1:
                            this.cheAkceAb_ApbDr1.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodVystup.AntipassbackDvere2:
                            this.cheAkceAb_ApbDr2.Checked = true;
                            break;
                    }
                    // The same one-time mapping for AkceAdresovyBodAkce, across five check edits;
                    // a value outside them checks none.
                    switch (DataSource.Global.AkceAdresovyBodAkce)
                    {
                        case MessengerDefiniceAkceAdresovyBodAkce.Vypnout:
                            this.cheAkceAb_Vypnout.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodAkce.Zapnout:
                            this.cheAkceAb_Zapnout.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodAkce.Prepnout:
                            this.cheAkceAb_Prepnout.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodAkce.AutomatickyRezimVypnout:
                            this.cheAkceAb_ArVypnout.Checked = true;
                            break;
                        case MessengerDefiniceAkceAdresovyBodAkce.AutomatickyRezimZapnout:
                            this.cheAkceAb_ArZapnout.Checked = true;
                            break;
                    }
                    this.tmeAkceAbDelka.DataBindings.Add("EditValue", DataSource.Global, "AkceAdresovyBodAkceDelka", true, DataSourceUpdateMode.OnPropertyChanged);
                    // The output device list is refreshed only when AbRecords is loaded. Otherwise
                    // the combo keeps the items it already has, and the bound IdVystupniZarizeni
                    // may have no entry to display.
                    if (DataSource.AbRecords != null)
                        this.RefreshAkceAbVystupniZarizeni();

                    #endregion
                    break;
                case 11:
                    #region AkceAplikaceSpustit

                    // Image index -1 leaves the three window-state entries without an icon. The
                    // entries are added before the Spustit binding further down, so the stored
                    // state selects its entry.
                    this.cbeAkceAplikaceSpustit.Properties.Items.Clear();
                    this.cbeAkceAplikaceSpustit.Properties.Items.AddRange(new ImageComboBoxItem[] {
                        new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVNormalniOkno"), MessengerDefiniceAkceAplikaceSpustitV.NormalniOkno, -1),
                        new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVMaximalizovaneOkno"), MessengerDefiniceAkceAplikaceSpustitV.MaximalizovaneOkno, -1),
                        new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVMinimalizovaneOkno"), MessengerDefiniceAkceAplikaceSpustitV.MinimalizovaneOkno, -1)});
                    // All four application fields bind to the AkceAplikace sub-object, not to
                    // Global directly.
                    this.bteAkceAplikaceCil.DataBindings.Add("EditValue", DataSource.Global.AkceAplikace, "Cil", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txeAkceAplikaceSpustitV.DataBindings.Add("EditValue", DataSource.Global.AkceAplikace, "SpustitV", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.cbeAkceAplikaceSpustit.DataBindings.Add("EditValue", DataSource.Global.AkceAplikace, "Spustit", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txeAkceAplikaceParametry.DataBindings.Add("EditValue", DataSource.Global.AkceAplikace, "Parametry", true, DataSourceUpdateMode.OnPropertyChanged);
                    // Attaches PopupMenuTags as the right-click menu of the parameter box only;
                    // Cil, SpustitV and Spustit get no such menu. The e-mail, PC message and
                    // TCP/IP pages do the same for their text fields but not for recipient or
                    // port.
                    barManag.SetPopupContextMenu(this.txeAkceAplikaceParametry, this.PopupMenuTags);

                    #endregion
                    break;
                case 12:
                    #region AkceEmail

                    // Each action page binds to its own sub-object of Global: AkceEmail here,
                    // AkceZpravaPc and AkceDataTcpIp below. The three can therefore share property
                    // names such as Adresat and Telo without their values mixing.
                    this.txeAkceEmailAdresat.DataBindings.Add("EditValue", DataSource.Global.AkceEmail, "Adresat", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txeAkceEmailPredmet.DataBindings.Add("EditValue", DataSource.Global.AkceEmail, "Predmet", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.meAkceEmailTelo.DataBindings.Add("EditValue", DataSource.Global.AkceEmail, "Telo", true, DataSourceUpdateMode.OnPropertyChanged);
                    barManag.SetPopupContextMenu(this.txeAkceEmailPredmet, this.PopupMenuTags);
                    barManag.SetPopupContextMenu(this.meAkceEmailTelo, this.PopupMenuTags);

                    #endregion
                    break;
                case 13:
                    #region AkceZpravaPc

                    this.txeAkceZpravaAdresat.DataBindings.Add("EditValue", DataSource.Global.AkceZpravaPc, "Adresat", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.meAkceZpravaTelo.DataBindings.Add("EditValue", DataSource.Global.AkceZpravaPc, "Telo", true, DataSourceUpdateMode.OnPropertyChanged);
                    barManag.SetPopupContextMenu(this.meAkceZpravaTelo, this.PopupMenuTags);

                    #endregion
                    break;
                case 14:
                    #region AkceDataTcpIp

                    this.txeAkceTcpIpAdresat.DataBindings.Add("EditValue", DataSource.Global.AkceDataTcpIp, "Adresat", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.speAkceTcpIpPort.DataBindings.Add("EditValue", DataSource.Global.AkceDataTcpIp, "Port", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.meAkceTcpIpTelo.DataBindings.Add("EditValue", DataSource.Global.AkceDataTcpIp, "Telo", true, DataSourceUpdateMode.OnPropertyChanged);
                    barManag.SetPopupContextMenu(this.meAkceTcpIpTelo, this.PopupMenuTags);
                    #endregion
                    break;
            }

            // The index is recorded only after the switch completes. An exception inside a case
            // leaves it unrecorded, so the next call runs the whole case again, including the
            // bindings added before the exception.
            this.InitializedPageIndexes.Add(pageIndex);
        }
        /// <summary>
        /// Treats NodeCode as a path prefix and copies currentItemUdalost.Option onto every event
        /// whose code starts with it, the item itself included. For example, an item coded "0102"
        /// with Option 2 sets 2 on "0102", "010201" and "01020305", but not on "0101" or "01".
        /// </summary>
        private void SetUdalostChilds(MessengerDefiniceUdalostItem currentItemUdalost)
        {
            // IndexOf(...) == 0 accepts a match only at the very start of the code, so a match
            // further along is rejected. ToList collects all matches before any Option is changed.
            List<MessengerDefiniceUdalostItem> childs = DataSource.Udalosti.Where(item => item.NodeCode.IndexOf(currentItemUdalost.NodeCode) == 0).ToList();
            foreach (MessengerDefiniceUdalostItem child in childs)
                child.Option = currentItemUdalost.Option;
        }

        #endregion
    }
}
