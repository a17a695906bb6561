/*
 * Drives the page-by-page editor for a messenger definition: it keeps tree check states in step,
 * fills the device pickers and moves between tab pages of tbcDefinice. All logic reads and writes
 * the shared DataSource, mostly its Global settings and its item lists. The refresh methods form a
 * chain in which each one ends by calling the next: the MultiCon list refreshes the logical-links
 * page, that page refreshes the output-device list, and that list refreshes the action page.
 * Navigation depends on GetPageIndexDalsi and GetPageIndexPredchozi, which pick the next or
 * previous page from the chosen processing mode, event areas and actions. GetPages,
 * GetIncorrectPages, CheckPage and RefreshButtons build on those two methods to decide which
 * buttons are enabled.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using System.Data;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogMessengerDefinice : frmDialog
    {
        #region Správa definice - stromy

        /// <summary>
        /// nastaví parenty stavu
        /// </summary>
        /// <param name="currentItemUdalost">aktuální položka stromu událostí</param>
        private void SetUdalostParents(MessengerDefiniceUdalostItem currentItemUdalost)
        {
            //neexistuje parent - nemá parenty
            if (!currentItemUdalost.IdParent.HasValue)
                return;

            // zjištění parent položky
            List<MessengerDefiniceUdalostItem> lstParent = DataSource.Udalosti.Where(item => item.IdRecord == currentItemUdalost.IdParent).ToList(); ;
            // Stops without changing anything unless exactly one record has the parent id. The
            // recursion also ends here once it reaches an item with no IdParent.
            if (lstParent.Count != 1)
                return;
            else
            {
                // A parent's state is taken from every item whose NodeCode begins with the
                // parent's NodeCode, other than the parent itself. That covers the whole subtree,
                // not only the direct children.
                MessengerDefiniceUdalostItem parentItem = lstParent[0];
                // IndexOf(...) == 0 is a prefix test. All three lists use the same subtree filter,
                // so each option list is a subset of lstSyn and the counts can be compared
                // directly.
                List<MessengerDefiniceUdalostItem> lstSyn = DataSource.Udalosti.Where(item => item.NodeCode.IndexOf(parentItem.NodeCode) == 0 && item.IdRecord != parentItem.IdRecord).ToList();
                // Only items whose Option holds true are counted here. Items with a null Option
                // fall into neither this list nor the next one.
                List<MessengerDefiniceUdalostItem> lstSynOption = DataSource.Udalosti.Where(item => (item.NodeCode.IndexOf(parentItem.NodeCode) == 0 && item.IdRecord != parentItem.IdRecord) && (item.Option.HasValue && item.Option.Value)).ToList();
                List<MessengerDefiniceUdalostItem> lstSynNoOption = DataSource.Udalosti.Where(item => (item.NodeCode.IndexOf(parentItem.NodeCode) == 0 && item.IdRecord != parentItem.IdRecord) && (item.Option.HasValue && !item.Option.Value)).ToList();
                // Gives a three-state result. If all descendants are true the parent becomes true;
                // if all are false it becomes false; any mix or any null makes it null. Example:
                // three descendants with true, true, false give 3 vs 2 vs 1, so the parent becomes
                // null. With no matching descendants, 0 == 0 makes the parent true.
                if (lstSyn.Count == lstSynOption.Count)
                    parentItem.Option = true;
                else if (lstSyn.Count == lstSynNoOption.Count)
                    parentItem.Option = false;
                else
                    parentItem.Option = null;
                // Walks up one level so the grandparent is recalculated from its own subtree,
                // which now includes the parent's updated state.
                SetUdalostParents(parentItem);
            }
        }

        /// <summary>
        /// aktualizuje zobrazení objektu
        /// </summary>
        private void RefreshTreeObjekt()
        {
            // The data is rebound first so that every item in DataSource.Objekty has a node before
            // its visibility is set below.
            trlObjekt.RefreshDataSource();
            // Unlike RefreshTreeHw, visibility here depends on two levels of filtering, so show is
            // reset for each item.
            bool show = true;
            foreach (MessengerDefiniceObjektItem item in DataSource.Objekty)
            {
                // Reset for each item so that a hidden earlier item does not hide the ones after
                // it.
                show = true;
                // A node stays visible when the global object type is VseStruktura, when the item
                // itself is VseStruktura, or when the item type equals the global type. Otherwise
                // it is hidden.
                if (!(DataSource.Global.TypObjekt == MessengerDefiniceTypObjekt.VseStruktura || item.Typ == MessengerDefiniceTypObjekt.VseStruktura || item.Typ == DataSource.Global.TypObjekt))
                    show = false;
                // The node is found through the tree's key field, using the item's IdRecord.
                trlObjekt.FindNodeByFieldValue(trlObjekt.KeyFieldName, item.IdRecord).Visible = show;
            }
        }

        /// <summary>
        /// aktualizuje zobrazení hw
        /// </summary>
        private void RefreshTreeHw()
        {
            // Rebinds the HW tree so its nodes match DataSource.Hw before they are filtered.
            trlHW.RefreshDataSource();
            // Only items whose Typ matches the global HW type stay visible. There is no catch-all
            // type as there is for objects.
            bool show;
            foreach (MessengerDefiniceHwItem item in DataSource.Hw)
            {
                // Each item is shown or hidden on this exact match alone.
                show = item.Typ == DataSource.Global.TypHw;
                // The node is looked up by IdRecord in the key field, the same way as in the
                // object tree.
                trlHW.FindNodeByFieldValue(trlHW.KeyFieldName, item.IdRecord).Visible = show;
            }
            // Picks one of two tree line styles, depending on whether the global HW type is
            // HwStruktura.
            trlHW.TreeLineStyle = DataSource.Global.TypHw == MessengerDefiniceHwStrukturaTyp.HwStruktura ? (LineStyle)12 : (LineStyle)1;
        }

        /// <summary>
        /// rozhoduje o nastavení uzlů 
        /// </summary>
        /// <param name="node"></param>
        private void SetOptionNode(TreeListNode node)
        {
            // The parent record is read once. Each child record is then given to SetByParent
            // together with it.
            object parentRecord = node.TreeList.GetDataRecordByNode(node);
            // Holds the current child's data record. The cast below depends on which tree the node
            // belongs to.
            object record = null;
            // Set by SetByParent. True means the child's state changed in a way that its own
            // children must follow.
            bool setAbs;
            // Only direct children are handled here. Deeper levels are reached by the recursion
            // below.
            foreach (TreeListNode childNode in node.Nodes)
            {
                // The record comes from the tree that owns the node. Its type must match the item
                // class used for that tree in the branches below.
                record = node.TreeList.GetDataRecordByNode(childNode);
                // Starts at false. A node from a tree other than the four listed therefore causes
                // no recursion.
                setAbs = false;
                // The tree instance decides which item class the records are cast to.
                if (node.TreeList == trlObjekt)
                    setAbs = ((MessengerDefiniceObjektItem)record).SetByParent((MessengerDefiniceObjektItem)parentRecord);
                else if (node.TreeList == trlHW)
                    setAbs = ((MessengerDefiniceHwItem)record).SetByParent((MessengerDefiniceHwItem)parentRecord);
                else if (node.TreeList == trlAdresovyBod)
                    setAbs = ((MessengerDefiniceAdresovyBodItem)record).SetByParent((MessengerDefiniceAdresovyBodItem)parentRecord);
                else if (node.TreeList == trlSpravceZarizeni)
                    setAbs = ((MessengerDefiniceSpravceZarizeniItem)record).SetByParent((MessengerDefiniceSpravceZarizeniItem)parentRecord);
                // Goes down into a child only when SetByParent reports a change. This stops the
                // walk at subtrees that are already consistent.
                if (setAbs)
                    SetOptionNode(childNode);
            }
        }

        #endregion
        #region Stránky

        #region Page - LogickeVazbyVstupu
        /// <summary>
        /// refresh comboboxu s controngálama
        /// </summary>
        private void RefreshLvvMultiCon()
        {
            //výběr kontrongálama
            cbeLogickeVazbyVstupu.Properties.Items.Clear();
            // The list is rebuilt from AbRecords on each call. Each entry shows "Name [address]"
            // with the address padded to three digits (address 7 shows as "007"). The value of
            // each entry is IdAdresovyBod and the image index is -1.
            foreach (MessengerAbRecord item in DataSource.AbRecords)
            {
                // Records with no type can never match the range test, so they are skipped.
                if (item.Typ.HasValue)
                {
                    // This relies on the enum order. Only the MultiCon controllers (KMC256k through
                    // KMC_E1M) that are attached to a communication line are offered.
                    if (
                        item.IdKomunikacniLinka.HasValue &&
                        item.Typ >= AdresovyBodTyp.KMC256k &&
                        item.Typ <= AdresovyBodTyp.KMC_E1M)
                        cbeLogickeVazbyVstupu.Properties.Items.Add(new ImageComboBoxItem(string.Format("{0} [{1}]", item.Nazev, item.Adresa.Value.ToString("000")), item.IdAdresovyBod, -1));
                }
            }
            // Continues the refresh chain so that the logical-links page matches the new
            // controller list.
            RefresPage_LogickeVazbyVstupu();

        }

        /// <summary>
        /// refresh stránky s logickými vazbami vstupu
        /// </summary>
        private void RefresPage_LogickeVazbyVstupu()
        {
            // The grid can be edited only after a controlling MultiCon has been chosen.
            gdcLogickeVazbyVstupu.Enabled = DataSource.Global.IdRidiciMulticon.HasValue;
            // Leaving early also skips the output-device and action-page refresh that this method
            // otherwise triggers.
            if (!DataSource.Global.IdRidiciMulticon.HasValue)
                return;

            // Resets the logical links only while the controller combobox has focus, that is,
            // while the user is changing the controller. A refresh started from code leaves the
            // existing links alone.
            if (cbeLogickeVazbyVstupu.Focused)
                foreach (var item in DataSource.LogickeVazbyVstupu)
                    item.SetNullValues();

            // The address-point editor in the grid is rebuilt. It first gets a blank entry with a
            // null value, then an "anywhere" entry whose value is Guid.Empty.
            rpsLvvCbeAdresovyBod.Items.Clear();
            rpsLvvCbeAdresovyBod.Items.Add(new ImageComboBoxItem(string.Empty, null, -1));
            // Guid.Empty is the value stored for the "anywhere" choice, so it stays separate from
            // the blank null entry.
            rpsLvvCbeAdresovyBod.Items.Add(new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_MessengerDefiniceControl_LogickeVazbyVstupuAbKdekoliv"), Guid.Empty, -1));

            // Takes the first record whose id equals the controlling MultiCon id. That id is
            // expected to be present in AbRecords once the early return above has been passed.
            MessengerAbRecord multiCon = DataSource.AbRecords.Where(item => item.IdAdresovyBod == DataSource.Global.IdRidiciMulticon).ToList()[0];
            // Offers every address point on the same communication line as the controller,
            // including the controller itself, since its line matches.
            foreach (MessengerAbRecord item in DataSource.AbRecords)
            {
                // Records with no line are excluded even when the controller's own line value is
                // null.
                if (item.IdKomunikacniLinka.HasValue && item.IdKomunikacniLinka == multiCon.IdKomunikacniLinka)
                    rpsLvvCbeAdresovyBod.Items.Add(new ImageComboBoxItem(string.Format("{0} [{1}]", item.Nazev, item.Adresa.Value.ToString("000")), item.IdAdresovyBod, -1));
            }
            // Passes the refresh on, because the output-device list depends on the same
            // controller.
            RefreshAkceAbVystupniZarizeni();
        }

        #endregion
        #region Page - AkceAdresovyBod

        /// <summary>
        /// Most Messengeru - Výstupy AkceAbVystupniZarizeni
        /// </summary>
        private void RefreshAkceAbVystupniZarizeni()
        {
            // Cleared first so that entries from a previous mode or controller do not remain.
            cbeAkceAbVystupniZarizeni.Properties.Items.Clear();
            //načtení výstupních adresovácých bodů...
            if (DataSource.Global.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
            {
                // In the global messenger mode, any MultiCon controller can be an output, whatever
                // line it is on.
                foreach (MessengerAbRecord item in DataSource.AbRecords)
                {
                    // Records with no type are skipped, so untyped records are never offered as
                    // outputs.
                    if (item.Typ.HasValue)
                    {
                        // Uses the same enum range test as the controller list, but here no
                        // communication line is required.
                        if (item.Typ >= AdresovyBodTyp.KMC256k && item.Typ <= AdresovyBodTyp.KMC_E1M)
                            cbeAkceAbVystupniZarizeni.Properties.Items.Add(new ImageComboBoxItem(string.Format("{0} [{1}]", item.Nazev, item.Adresa.Value.ToString("000")), item.IdAdresovyBod, -1));
                    }
                }
            }
            //nebo multicona
            else
            {
                // Otherwise, the choice is limited to devices sharing the line of the controlling
                // MultiCon; with no MultiCon chosen yet the list stays empty.
                MessengerAbRecord multiCon = DataSource.AbRecords.FirstOrDefault(item => item.IdAdresovyBod == DataSource.Global.IdRidiciMulticon);
                // The foreach runs only when the controller record was found.
                if (multiCon != null)
                foreach (MessengerAbRecord item in DataSource.AbRecords)
                {
                    // A record with no line is never offered, even if the controller also has no
                    // line.
                    if (item.IdKomunikacniLinka.HasValue)
                    {
                        // Same "Name [address]" format and value as the other address-point lists.
                        if (item.IdKomunikacniLinka == multiCon.IdKomunikacniLinka)
                            cbeAkceAbVystupniZarizeni.Properties.Items.Add(new ImageComboBoxItem(string.Format("{0} [{1}]", item.Nazev, item.Adresa.Value.ToString("000")), item.IdAdresovyBod, -1));
                    }
                }
            }
            // Ends the chain by updating the action page for the currently chosen output device.
            RefresPage_AkceAdresovyBod();
        }

        /// <summary>
        /// refresh stránky s AkceAdresovyBod
        /// </summary>
        private void RefresPage_AkceAdresovyBod()
        {
            // Both group panels are enabled together. The next line reads only one of them because
            // the two always share the same value.
            gpAkceAbVystup.Enabled = gpAkceAbAkce.Enabled = DataSource.Global.AkceAdresovyBodIdVystupniZarizeni.HasValue;
            if (!gpAkceAbAkce.Enabled)
                return;

            // Takes the first record matching the chosen output device id. The early return above
            // means an id is set.
            MessengerAbRecord pristroj = DataSource.AbRecords.Where(item => item.IdAdresovyBod == DataSource.Global.AkceAdresovyBodIdVystupniZarizeni).ToList()[0];
            // Relay 1 and its OK box can be used only when Snimac1 is false.
            cheAkceAb_Rele1.Enabled = cheAkceAb_Ok1.Enabled = !pristroj.Snimac1;
            // Relay 2 and its OK box are disabled only when Snimac2 is true and SpolecneDvere is
            // false.
            cheAkceAb_Rele2.Enabled = cheAkceAb_Ok2.Enabled = !pristroj.Snimac2 || pristroj.SpolecneDvere;
            // Relay 3 depends only on Vvr3. It has no OK checkbox to go with it.
            cheAkceAb_Rele3.Enabled = !pristroj.Vvr3;
        }

        #endregion

        #endregion
        #region Navigace po stránkách definice

        /// <summary>
        /// Vytvoření a inicializace tag tlačítka
        /// </summary>
        /// <param name="tag"></param>
        /// <returns>Tag tlačítko</returns>
        private BarButtonItem CreateTagBarButtonItem(string tag)
        {
            // The caption is the localized resource text for tag, placed in round brackets.
            BarButtonItem item = new BarButtonItem(barManag, string.Format("({0})", ResourceManager.ObjectRM.GetString(tag)));
            // Every tag button shares the one TagItem_ItemClick handler.
            item.ItemClick += new ItemClickEventHandler(TagItem_ItemClick);
            // The id is taken from the bar manager so that it does not clash with the ids of its
            // existing items.
            item.Id = barManag.GetNewItemId();
            // The button is registered with the manager before it is returned, so callers only
            // need to place it.
            barManag.Items.Add(item);
            return item;
        }

        /// <summary>
        /// refresh tlačítkou navigace
        /// </summary>
        private void RefreshButtons()
        {
            // Previous is enabled whenever the current page has a predecessor. Only page 0 has
            // none.
            sbtPredchozi.Enabled = GetPageIndexPredchozi() != -1;
            // Next also requires the current page's own data to pass CheckPage. An invalid page
            // blocks moving forward but not moving back.
            sbtDalsi.Enabled = GetPageIndexDalsi() != -1 && CheckPage();
            // Finish requires every page on the current path to be valid. GetIncorrectPages
            // returns an empty string when none fail.
            sbtDokoncit.Enabled = GetIncorrectPages().Length == 0;
        }

        /// <summary>
        /// vrací index předchozí stránky - od poslední stránky pro lepší rozhodování
        /// </summary>
        /// <returns>index předchozí stránky</returns>
        private int GetPageIndexPredchozi()
        {
            // Starts at -1. In each case the first true condition sets the index, and the later
            // "PageIndex == -1" tests then skip. The final plain assignment is the fallback.
            int PageIndex = -1;
            // Page indexes form two branches. Pages 1–7 are used in global messenger mode, page 8
            // in the other mode, and both then join at page 9 and the action pages 10–14.
            switch (tbcDefinice.SelectedTabPageIndex)
            {
                case 1: //Page_SpusteniDefinice - 2. krok
                    PageIndex = 0;
                    break;
                case 2: //Page_Objekt - 3. krok
                    PageIndex = 1;
                    break;
                // Page 3 can be reached from page 2 (when the object area is set) or directly from
                // page 1, matching GetPageIndexDalsi.
                case 3: //Page_Hw - 4. krok
                    //Adresová paměť
                    if (PageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt))
                        PageIndex = 2;
                    if (PageIndex == -1)
                        PageIndex = 1;
                    break;
                // Page 4 is always entered from page 3, so going back is fixed.
                case 4: //Page_AdresovyBod - 5. krok
                    PageIndex = 3;
                    break;
                // Goes back to page 4 when either the HW-structure area or the object area is set,
                // because both paths pass through pages 3 and 4. Otherwise it goes to page 1.
                case 5: //Page_SpravceZarizeni - 6. krok
                    if (PageIndex == -1)
                        //Operátor na adresový bod
                        if (DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.HwStruktura) ||
                            //Adresová paměť
                            DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt))
                            PageIndex = 4;
                    if (PageIndex == -1)
                        PageIndex = 1;
                    break;
                // Checks the later page first: page 5 if the address-point area is set, then page
                // 4, then page 1. This undoes whichever forward jump led here.
                case 6: //Page_CasoveOmezeni - 7. krok
                    //Správce zařízení
                    if (PageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod))
                        PageIndex = 5;
                    if (PageIndex == -1)
                        //Operátor na adresový bod
                        if (DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.HwStruktura) ||
                            //Adresová paměť
                            DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt))
                            PageIndex = 4;
                    if (PageIndex == -1)
                        PageIndex = 1;
                    break;
                // The same order continues one level further, with page 6 tried first when the
                // device-manager area is set.
                case 7: //Page_LogickeVazbyVstupu - 8. krok
                    //Stavový automat
                    if (PageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni))
                        PageIndex = 6;
                    //Správce zařízení
                    if (PageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod))
                        PageIndex = 5;
                    if (PageIndex == -1)
                        //Operátor na adresový bod
                        if (DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.HwStruktura) ||
                            //Adresová paměť
                            DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt))
                            PageIndex = 4;
                    if (PageIndex == -1)
                        PageIndex = 1;
                    break;
                // Page 8 is entered only from page 0, when the mode is not global messenger.
                case 8: //Page_ZpusobZpracovaniPodminek - 9. krok
                    PageIndex = 0;
                    break;
                // The way back from the action overview depends on the mode: page 7 in global
                // messenger mode, otherwise page 8.
                case 9: //Page_ObsahujeAkci - 10. krok
                    PageIndex = DataSource.Global.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger ? 7 : 8;
                    break;
                // Page 10 is the first action page, so it always goes back to the overview on page
                // 9.
                case 10: //Page_AkceNaAdresovyBod - 11. krok
                    PageIndex = 9;
                    break;
                // Each action page goes back to the nearest earlier action page whose action is
                // selected, or to page 9 if there is none.
                case 11: //Page_SpustitAplikaci - 12. krok
                    if (PageIndex == -1 && GetAkce(Akce.AkceNaAdresovyBod))
                        PageIndex = 10;
                    if (PageIndex == -1)
                        PageIndex = 9;
                    break;
                case 12: //Page_ZaslatEmail - 13. krok
                    if (PageIndex == -1 && GetAkce(Akce.SpustitAplikaci))
                        PageIndex = 11;
                    if (PageIndex == -1 && GetAkce(Akce.AkceNaAdresovyBod))
                        PageIndex = 10;
                    if (PageIndex == -1)
                        PageIndex = 9;
                    break;
                // Example: on page 13 with ZaslatEmail off and SpustitAplikaci on, the result is
                // 11.
                case 13: //Page_ZaslatZpravu - 14. krok
                    if (PageIndex == -1 && GetAkce(Akce.ZaslatEmail))
                        PageIndex = 12;
                    if (PageIndex == -1 && GetAkce(Akce.SpustitAplikaci))
                        PageIndex = 11;
                    if (PageIndex == -1 && GetAkce(Akce.AkceNaAdresovyBod))
                        PageIndex = 10;
                    if (PageIndex == -1)
                        PageIndex = 9;
                    break;
                case 14: //Page_PoslatData - 15. krok
                    if (PageIndex == -1 && GetAkce(Akce.ZaslatZpravuNaPC))
                        PageIndex = 13;
                    if (PageIndex == -1 && GetAkce(Akce.ZaslatEmail))
                        PageIndex = 12;
                    if (PageIndex == -1 && GetAkce(Akce.SpustitAplikaci))
                        PageIndex = 11;
                    if (PageIndex == -1 && GetAkce(Akce.AkceNaAdresovyBod))
                        PageIndex = 10;
                    if (PageIndex == -1)
                        PageIndex = 9;
                    break;
                // Page 0 and any unknown index keep -1, which disables the Previous button.
                case 0: //Page_Zpusob - 1. krok
                default:
                    break;
            }
            return PageIndex;
        }

        /// <summary>
        /// vrací index další stránky
        /// </summary>
        /// <returns>index další stránky</returns>
        private int GetPageIndexDalsi()
        {
            // Uses the tab currently selected. The overload takes any index so that GetPages can
            // walk the whole path.
            return GetPageIndexDalsi(tbcDefinice.SelectedTabPageIndex);
        }
        /// <summary>
        /// vrací index další stránky
        /// </summary>
        /// <returns>index další stránky</returns>
        private int GetPageIndexDalsi(int PageIndex)
        {
            // Starts at -1. The first matching condition in each case wins, and -1 is returned
            // when no later page applies.
            int TabPageIndex = -1;
            switch (PageIndex)
            {
                // The mode chosen on the first page decides the branch: the trigger pages from 1
                // in global messenger mode, otherwise page 8.
                case 0: //Page_Zpusob - 1. krok
                    TabPageIndex = DataSource.Global.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger ? 1 : 8;
                    break;
                case 1: //Page_SpusteniDefinice - 2. krok
                    // Only the first matching area decides the next page, so the object area takes
                    // priority over the other areas. The last page of the trigger branch (7) is
                    // the fallback.
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt))
                        TabPageIndex = 2;
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.HwStruktura))
                        TabPageIndex = 3;
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod))
                        TabPageIndex = 5;
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni))
                        TabPageIndex = 6;
                    if (TabPageIndex == -1)
                        TabPageIndex = 7;
                    break;
                // Pages 2 and 3 move forward without conditions, so the object path always goes
                // through the HW and address-point pages.
                case 2: //Page_Objekt - 3. krok
                    TabPageIndex = 3;
                    break;
                case 3: //Page_Hw - 4. krok
                    TabPageIndex = 4;
                    break;
                // From page 4 the path goes to the first later area page that applies, then falls
                // back to page 7.
                case 4: //Page_AdresovyBod - 5. krok
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod))
                        TabPageIndex = 5;
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni))
                        TabPageIndex = 6;
                    if (TabPageIndex == -1)
                        TabPageIndex = 7;
                    break;
                case 5: //Page_SpravceZarizeni - 6. krok
                    if (TabPageIndex == -1 && DataSource.GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni))
                        TabPageIndex = 6;
                    if (TabPageIndex == -1)
                        TabPageIndex = 7;
                    break;
                case 6: //Page_CasoveOmezeni - 7. krok
                    TabPageIndex = 7;
                    break;
                // Both branches join at the action overview on page 9.
                case 7: //Page_LogickeVazbyVstupu - 8. krok
                    TabPageIndex = 9;
                    break;
                case 8: //Page_ZpusobZpracovaniPodminek - 9. krok
                    TabPageIndex = 9;
                    break;
                // Goes to the first selected action page. With no action selected the result stays
                // -1, so Next stays disabled on the overview.
                case 9: //Page_ObsahujeAkci - 10. krok
                    if (TabPageIndex == -1 && GetAkce(Akce.AkceNaAdresovyBod))
                        TabPageIndex = 10;
                    if (TabPageIndex == -1 && GetAkce(Akce.SpustitAplikaci))
                        TabPageIndex = 11;
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatEmail))
                        TabPageIndex = 12;
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatZpravuNaPC))
                        TabPageIndex = 13;
                    if (TabPageIndex == -1 && GetAkce(Akce.PoslatDataTcpIp))
                        TabPageIndex = 14;
                    break;
                // Each action page goes to the next selected action after it. After the last
                // selected one the result is -1, which ends the path.
                case 10: //Page_AkceNaAdresovyBod - 11. krok
                    if (TabPageIndex == -1 && GetAkce(Akce.SpustitAplikaci))
                        TabPageIndex = 11;
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatEmail))
                        TabPageIndex = 12;
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatZpravuNaPC))
                        TabPageIndex = 13;
                    if (TabPageIndex == -1 && GetAkce(Akce.PoslatDataTcpIp))
                        TabPageIndex = 14;
                    break;
                case 11: //Page_SpustitAplikaci - 12. krok
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatEmail))
                        TabPageIndex = 12;
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatZpravuNaPC))
                        TabPageIndex = 13;
                    if (TabPageIndex == -1 && GetAkce(Akce.PoslatDataTcpIp))
                        TabPageIndex = 14;
                    break;
                case 12: //Page_ZaslatEmail - 13. krok
                    if (TabPageIndex == -1 && GetAkce(Akce.ZaslatZpravuNaPC))
                        TabPageIndex = 13;
                    if (TabPageIndex == -1 && GetAkce(Akce.PoslatDataTcpIp))
                        TabPageIndex = 14;
                    break;
                case 13: //Page_ZaslatZpravu - 14. krok
                    if (TabPageIndex == -1 && GetAkce(Akce.PoslatDataTcpIp))
                        TabPageIndex = 14;
                    break;
                // The last page, and any unknown index, has no successor.
                case 14: //Page_PoslatData - 15. krok
                default:
                    break;
            }
            return TabPageIndex;
        }
        /// <summary>
        /// vrací nekorektní stránky
        /// </summary>
        /// <returns>nekorektní stránky</returns>
        private string GetIncorrectPages()
        {
            // Builds a newline-separated list of page captions. For example, two failing pages
            // give "Name1\nName2". An empty result means everything passes.
            string nameInCorrectPages = string.Empty;
            // Only pages on the current path are checked, so pages skipped by the chosen mode or
            // options cannot block Finish.
            ArrayList Pages = GetPages();
            //správné pořadí jako tabPage
            foreach (global::DevExpress.XtraTab.XtraTabPage page in tbcDefinice.TabPages)
                if (Pages.Contains(page) && !CheckPage(tbcDefinice.TabPages.IndexOf(page)))
                {
                    // A separator goes before every caption except the first.
                    nameInCorrectPages += nameInCorrectPages == string.Empty ? string.Empty : "\n";
                    nameInCorrectPages += page.Text;
                }
            // RefreshButtons treats a zero length as "no invalid pages".
            return nameInCorrectPages;
        }
        /// <summary>
        /// vrací všechny použité stránky
        /// </summary>
        /// <returns></returns>
        private ArrayList GetPages()
        {
            // With no tabs the loop never runs and an empty list is returned.
            int PageIndex = tbcDefinice.TabPages.Count > 0 ? 0 : -1;
            // Collects the tab pages in the order they are visited, from page 0 onwards.
            ArrayList alPages = new ArrayList();
            // Ends because every step in GetPageIndexDalsi moves to a higher index or to -1, so at
            // most 15 pages are visited.
            while (PageIndex != -1)
            {
                // The page is added before its successor is computed, so the last page, whose
                // successor is -1, is also included.
                alPages.Add(tbcDefinice.TabPages[PageIndex]);
                // Follows the same rules as the Next button, using the current DataSource state.
                PageIndex = GetPageIndexDalsi(PageIndex);
            }
            return alPages;
        }

        /// <summary>
        /// Kontrola korektnosti dat současnej stránky
        /// </summary>
        /// <returns>korektní data</returns>
        private bool CheckPage()
        {
            // Uses the selected tab. The overload lets GetIncorrectPages check pages that are not
            // showing.
            return CheckPage(tbcDefinice.SelectedTabPageIndex);
        }
        /// <summary>
        /// Kontrola korektnosti dat současnej stránky
        /// </summary>
        /// <returns>korektní data</returns>
        private bool CheckPage(int PageIndex)
        {
            // Starts at false, so an index outside 0–14 counts as invalid.
            bool Value = false;
            int TabPageIndex = PageIndex;
            // Each index maps to one check on DataSource or to a helper. Pages 0 and 4 always
            // pass.
            switch (TabPageIndex)
            {
                case 0: //Page_Zpusob - 1. krok
                    Value = true;
                    break;
                case 1: //Page_SpusteniDefinice - 2. krok
                    Value = DataSource.GetUdalostOblast();
                    break;
                case 2: //Page_Objekt - 3. krok
                    Value = GetObjekt();
                    break;
                case 3: //Page_Hw - 4. krok
                    Value = GetHW();
                    break;
                case 4: //Page_AdresovyBod - 5. krok
                    Value = true;
                    break;
                case 5: //Page_SpravceZarizeni - 6. krok
                    Value = GetAdresovyBod();
                    break;
                case 6: //Page_CasoveOmezeni - 7. krok
                    Value = GetSpravceZarizeni();
                    break;
                case 7: //Page_LogickeVazbyVstupu - 8. krok
                    Value = DataSource.Global.CasoveOmezeniIsValid;
                    break;
                case 8: //Page_ZpusobZpracovaniPodminek - 9. krok
                    Value = GetLogickeVazbyVstupu();
                    break;
                case 9: //Page_ObsahujeAkci - 10. krok
                    // The action overview passes only when at least one action is selected.
                    Value = DataSource.Global.Akce.ObsahujeAkci;
                    break;
                // Each action page has its own check, chosen by the matching Akce value.
                case 10: //Page_AkceNaAdresovyBod - 11. krok
                    Value = CheckAkce(Akce.AkceNaAdresovyBod);
                    break;
                case 11: //Page_SpustitAplikaci - 12. krok
                    Value = CheckAkce(Akce.SpustitAplikaci);
                    break;
                case 12: //Page_ZaslatEmail - 13. krok
                    Value = CheckAkce(Akce.ZaslatEmail);
                    break;
                case 13: //Page_ZaslatZpravu - 14. krok
                    Value = CheckAkce(Akce.ZaslatZpravuNaPC);
                    break;
                case 14: //Page_PoslatData - 15. krok
                    Value = CheckAkce(Akce.PoslatDataTcpIp);
                    break;
                default:
                    break;
            }
            return Value;
        }
        /// <summary>
        /// vrací jestli je nastaven objekt
        /// </summary>
        /// <returns>objekt ok</returns>
        private bool GetObjekt()
        {
            // True when at least one object that fits the current type filter (the item is
            // VseStruktura or matches the global type) has Option equal to 1 or 3.
            return (from item in DataSource.Objekty 
                    where (item.Typ == MessengerDefiniceTypObjekt.VseStruktura || item.Typ == DataSource.Global.TypObjekt) 
                    && (item.Option == 1 || item.Option == 3) select item).ToList().Count > 0;
        }

        #endregion
    }
}
