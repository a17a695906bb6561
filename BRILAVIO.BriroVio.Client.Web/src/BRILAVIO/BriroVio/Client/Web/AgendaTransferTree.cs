/*
 * Shows an agenda's records as a hierarchical DevExpress tree list in a popup window and hands
 * chosen records back to functions on the opening window whose names end in TransferId. Page_Load
 * builds the client script, then the tree (columns, data through ThreadLoad, per-row links and
 * icons), then a menu rebuilt on every load, and binds last. Without a multi flag, each data row
 * gets a link calling Transfer{TransferId} on the opener. With MultiTransfer or MultiEditTransfer,
 * the tree allows selection and the OK item sends the selected IdRecord values, plus captions in
 * edit mode, to TransferMulti or TransferEditMulti. Layout saves travel through a hidden field and
 * a hidden postback button into GridLayoutConfig, and gridView_ClientLayout persists or restores
 * the layout data.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Text;
using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Server.GlobalService;

using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxTreeList;

using System.Web.UI;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;

namespace BRILAVIO.BriroVio.Client.Web
{
    public class AgendaTransferTree : ListUserControl
    {
        // ids menuItemu
        #region IDs
        private const string MI_TRANSFER = "MI_TRANSFER";
        private const string MI_CLOSE = "MI_CLOSE";
        private const string MI_REFRESH = "MI_REFRESH";
        private const string MI_LAYOUTCOLMANAGE = "MI_LAYOUTCOLMANAGE";
        #endregion
        //Položky agenda
        private Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();
        //Layout master
        private GridLayoutWebConfig layoutConfig = null;
        /// <summary>
        /// Created on first read from the user ID and agenda code and cached in layoutConfig;
        /// CreateMenu triggers this when it builds the layout menu item, and gridView_ClientLayout
        /// reads the field directly, so it depends on that having happened.
        /// </summary>
        public GridLayoutWebConfig GridLayoutConfig
        {
            get
            {
                if (layoutConfig == null)
                { layoutConfig = new GridLayoutWebConfig(this.BasePage.UserID, this.Agenda.KodAgenda); }
                return layoutConfig;
            }
        }
        // Dodatečná práva k agendě
        private List<AgendaPravoApplyItem> agendaPravoApplyItems = null;
        //Popisovač skriptu
        protected Literal ltrScript;
        //Horní menu
        protected PlaceHolder phMenu;
        //Horní menu item layout
        private LayoutMenuItem miLayoutMenu;
        // pomocná viditelná položka pro info o tom, co se změnilo v menu
        private ASPxHiddenField hidden;

        //Grid vybraní vazeb
        protected ASPxTreeList treeList;
        //Vlastnost určuje, zda je zobrazen přenos zápisů nebo ne
        public bool MultiTransfer { get;set;}
        
        /// <summary>
        /// Selection-based transfer that also returns captions; CreateJavaScript checks
        /// MultiTransfer first, and either flag turns on tree selection.
        /// </summary>
        public bool MultiEditTransfer { get; set; }
        //proměné pro okno přenoseních prvků
        public string TransferId { get; set; }

        //Načítání dat a inicializace objektu - vstup dispatcheru - Side
        protected void Page_Load(object sender, EventArgs e)
        {
            // Order matters: script and tree are built before the menu, and DataBind runs last,
            // once records is the data source.
            if (this.Agenda != null)
            {
                // javascripty
                CreateJavaScript();

                // založení nového gridu
                CreateGrid();
                // vytvoření menu a skriptů
                CreateMenu();

                //a nakonec databind
                treeList.DataBind();
            }
            else
            {
                treeList.Visible = false;
                //Registrace objektu nemá správný název agendy  - asi špatně nakonfigurovaný
                this.Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
            }
        }

        private void CreateJavaScript()
        {
            // pridani potrebnych js objektu
            if (MultiTransfer)
            {
                // Braces are doubled because the text goes through string.Format; {0} is the
                // encoded TransferId appended to the opener function name. TransferMulti disables
                // the OK item, then joins the selected ids into one string, e.g. ids a and b
                // become [a][b]. EnableTransferButton turns OK on only while at least one key is
                // selected.
                ltrScript.Text = string.Format("<script language=\"javascript\" type=\"text/javascript\">" +
                    "function EnableTransferButton(keys){{menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(keys.length>0);}}" +
                    "function TransferMulti(guids){{" +
                    "menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(false);" +
                    "if (guids.length == 0) return;" +
                    "s = \"\"; for (i = 0; i < guids.length; i++) {{ s = s + \"[\" + guids[i] + \"]\"; }}" +
                    "window.opener['TransferMulti{0}'](s);" +
                    "}}</script>", JsStringEncode(this.TransferId));
            }
            else if (MultiEditTransfer)
            {
                // Each selected value arrives as an [IdRecord, Caption] pair, matching the field
                // list the OK item requests in CreateMenu. The pairs are split into two parallel
                // arrays and passed to TransferEditMulti{TransferId} on the opener.
                ltrScript.Text = string.Format("<script language=\"javascript\" type=\"text/javascript\">" +
                    "function EnableTransferButton(keys){{menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(keys.length>0);}}" +
                    "function TransferEditMulti(guids){{" +
                    "menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(false);" +
                    "if (guids.length == 0) return;" +
                    "var arrGuid = new Array(); var arrCapt = new Array(); for (i = 0; i < guids.length; i++) {{ arrGuid[i] = guids[i][0]; arrCapt[i] = guids[i][1]; }}" +
                    "window.opener['TransferEditMulti{0}'](arrGuid,arrCapt);" +
                    "}}</script>", JsStringEncode(this.TransferId));
            }
        }

        // Zakóduje text pro použití uvnitř řetězcového literálu JavaScriptu
        private static string JsStringEncode(string value)
        {
            if (value == null)
            { return string.Empty; }
            StringBuilder sb = new StringBuilder(value.Length * 2);
            foreach (char c in value)
            {
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
                { sb.Append(c); }
                else
                { sb.Append("\\u").Append(((int)c).ToString("x4")); }
            }
            return sb.ToString();
        }

        //Vytvoření menu
        private void CreateMenu()
        {
            //Smažu všechny controly a vstřebám je nazpět do menu controlu
            phMenu.Controls.Clear();
            BasePage.JScripts.Add("treetransfermenu.js");

            //Button schovaný, který umožní postback
            ASPxButton button = new ASPxButton();
            // The button is hidden on the client and has a fixed client name so script can click
            // it. It posts back through script rather than as a submit button, and its Click
            // handler postbackButton_Click reads the layout data from the hidden field.
            button.ID = "postbackButton";
            button.ClientInstanceName = button.ID;
            button.ClientVisible = false;
            button.AutoPostBack = true;
            button.UseSubmitBehavior = false;
            button.Click += new EventHandler(postbackButton_Click);
            phMenu.Controls.Add(button);

            //Přidám helpovací prvky pro sledování menu a jeho kliknutí
            hidden = new ASPxHiddenField();
            // Created on every load before the menu so postbackButton_Click can read the
            // SAVELAYOUT value the client puts into it.
            hidden.ID = "hdnGridMenu";
            hidden.ClientInstanceName = (hidden.ID);
            phMenu.Controls.Add(hidden);

            // nastavení vlastního menu
            MenuItem newMi;
            menuGrid = new BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu();
            menuGrid.ID = "menuGrid";
            // Nechci mít v šabloně stránky menu v ViewState!!!!!
            menuGrid.EnableViewState = false;
            menuGrid.ClientInstanceName = "menuGrid";
            menuGrid.Width = Unit.Percentage(100);
            menuGrid.ItemAutoWidth = false;

            // localizace
            string errText = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string errSelectText = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));

            // The client handler receives the two localized texts and the agenda code as a number.
            menuGrid.ClientSideEvents.ItemClick = string.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\");}}", errText, errSelectText, (int)this.Agenda.KodAgenda);

            phMenu.Controls.Add(menuGrid);

            // vyčištění stávajoích itemů menu; nebudu je superovat asi budu pracovat s nově vytvořeným!
            menuGrid.Items.Clear();
            // Server-side clicks reach menuGrid_ItemClick, which acts only on MI_REFRESH; the
            // close item and, in multi modes, the OK item use javascript NavigateUrl values
            // instead.
            menuGrid.AutoPostBack = true;

            // událost kliknutí na menu
            menuGrid.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            // Uložit
            newMi = new MenuItem();
            newMi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(45);
            newMi.Text = WebResourceManager.GetString("Web_AgendaTransfer_OkButton");
            newMi.BeginGroup = true;
            // With neither multi flag set, the OK item gets no NavigateUrl; transfer then happens
            // through the per-row link added in treeList_HtmlRowPrepared.
            if (this.MultiTransfer) //přenos více zápisů
            {
                newMi.NavigateUrl = "javascript:treeList.GetSelectedNodeValues('IdRecord', TransferMulti);";
            }
            if (this.MultiEditTransfer) //přenos více zápisů pro edit
            {
                newMi.NavigateUrl = "javascript:treeList.GetSelectedNodeValues('IdRecord;Caption', TransferEditMulti);";
            }
            newMi.Name = MI_TRANSFER;
            menuGrid.Items.Add(newMi);

            // Obnovit
            newMi = new MenuItem();
            newMi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            newMi.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            newMi.Name = MI_REFRESH;
            newMi.BeginGroup = true;
            menuGrid.Items.Add(newMi);

            // vytvoření menu itemu pro nastavení počtu záznamů na stránku
            newMi = new MenuItem();
            // The dropdown template is given the user's current page size, and its
            // PageCountChanged event is handled by AgendaList_PageCountChanged.
            newMi.DataItem = ((this.Page as BasePage).SessionHandler.UserConfig.GridPageSize);
            newMi.Template = new MenuDropDownTemplate();
            ((MenuDropDownTemplate)newMi.Template).PageCountChanged += AgendaList_PageCountChanged;
            newMi.BeginGroup = true;
            menuGrid.Items.Add(newMi);

            // nastavení layoutů --> začátek

            // výpis sloupců
            newMi = new MenuItem();
            newMi.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(12);
            newMi.ToolTip = WebResourceManager.GetString("Web_GridLayout_ColSelect");
            newMi.Text = "";
            newMi.Name = MI_LAYOUTCOLMANAGE;
            menuGrid.Items.Add(newMi);

            // konec výpis sloupců
            // layouty
            miLayoutMenu = new LayoutMenuItem(
                this.menuGrid,
                this.Agenda.KodAgenda,
                this.BasePage.UserID,
                GridLayoutConfig
                );
            // The LayoutMenuItem built just above received GridLayoutConfig, whose first read
            // creates layoutConfig on a normal load.
            menuGrid.Items.Add(miLayoutMenu);

            // nastavení layoutů --> konec

            // Storno
            newMi = new MenuItem();
            newMi.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171);
            newMi.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            newMi.BeginGroup = true;
            newMi.NavigateUrl = "javascript:window.close();";
            newMi.Name = MI_CLOSE;
            menuGrid.Items.Add(newMi);

            //Defaultní seznam skrytých menu
            this.ApplyPravoAgenda();
        }

        private void ApplyPravoAgenda()
        {
        }

        //Vytvoření gridu
        private void CreateGrid()
        {
            // ThreadLoad runs after the columns are set up, and records is taken as the data
            // source right after it; binding is left to Page_Load.
            SetTreeProperties();
            CreateColumns();
            this.ThreadLoad();
            treeList.DataSource = records;
        }

        private void SetTreeProperties()
        {
            // Selection is only turned on in the two multi modes; treeList_HtmlRowPrepared uses
            // the same condition to shift the icon cell by one.
            treeList.SettingsSelection.Enabled = this.MultiTransfer || this.MultiEditTransfer;
            treeList.SettingsCustomizationWindow.PopupHorizontalAlign = PopupHorizontalAlign.OutsideLeft;
            treeList.SettingsCustomizationWindow.PopupVerticalAlign = PopupVerticalAlign.Below;
            treeList.SettingsCustomizationWindow.Enabled = true;

            treeList.SettingsBehavior.AutoExpandAllNodes = true;

            treeList.HtmlRowPrepared += new TreeListHtmlRowEventHandler(treeList_HtmlRowPrepared);

            treeList.SettingsPager.PageSize = this.BasePage.SessionHandler.UserConfig.GridPageSize;
            treeList.SettingsPager.Mode = TreeListPagerMode.ShowPager;
            treeList.SettingsPager.PageSize = (this.Page as BasePage).SessionHandler.UserConfig.GridPageSize;
        }

        void treeList_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
        {
            if (e.RowKind == TreeListRowKind.Data)
            {
                // DataItem is cast to ListRecord, so the tree must be bound to ListRecord items,
                // as CreateGrid does with records.
                ListRecord lr = (ListRecord)treeList.FindNodeByKeyValue(e.NodeKey).DataItem;

                string strFormURL = this.Page.Server.UrlEncode(this.Page.Request.AppRelativeCurrentExecutionFilePath + "?" + this.Page.Request.QueryString);

                //pro editaci zdroje
                ASPxHyperLink linkEdt = new ASPxHyperLink();
                linkEdt.ID = "edt";
                linkEdt.Text = "";
                linkEdt.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(45);
                linkEdt.CssClass = "treeEdtImg";
                linkEdt.NavigateUrl = string.Format("javascript:window.opener['Transfer{0}']('{0}','{1}','{2}');", JsStringEncode(this.TransferId), JsStringEncode(Convert.ToString(lr.IdRecord)), JsStringEncode(Convert.ToString(lr.Caption)));
                // Inserted at index 0 so the link comes before anything already in the first cell.
                e.Row.Cells[0].Controls.AddAt(0, linkEdt);

                e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Left;
                e.Row.Cells[0].Wrap = false;

                if (lr.ImageIndex != null)
                {
                    //pro ikonu
                    ASPxImage imgIcon = new ASPxImage();
                    imgIcon.ID = "img";
                    imgIcon.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(lr.ImageIndex.Value);
                    imgIcon.CssClass = "treeEdtImg";
                    // Example: a node at level 2 gets the icon in cell 2, or in cell 3 when
                    // selection is on.
                    e.Row.Cells[(this.MultiTransfer || this.MultiEditTransfer ? e.Level + 1 : e.Level)].Controls.AddAt(0, imgIcon);
                }

                //Vlastnost tree, která umožní definovat speciální chování HtmlRowPrepared - které je sdílené s gridem 
                Agenda.TreeListUpdateHtmlRowSpecial(lr, e);
            }
        }

        //Vytvoření sloupců gridu
        private void CreateColumns()
        {
            // IdRecord and IdParent define the hierarchy; IdRecord is also the field the client OK
            // item reads from selected nodes.
            treeList.KeyFieldName = "IdRecord";
            treeList.ParentFieldName = "IdParent";

            // On postback or callback, the existing columns are reused and only the alias map and
            // cell templates are rebuilt. Every data column's FieldName must therefore be an alias
            // in ListItems, or the dictionary lookup throws KeyNotFoundException.
            if (IsPostBack || Page.IsCallback)
            {
                //Projdu všechny dynamické sloupce a provedu akce znovu; observer si toho bohužel automaticky nenajde sám
                // všechny musí být uloženy pro dataReader
                foreach (AgendaPrvekItem api in this.ListItems)
                {
                    // All list items are mapped here, not only those with IsColumn; a repeated
                    // alias would make Add throw.
                    lstSloupcePrveky.Add(api.Alias, api);
                }

                foreach (TreeListColumn gc in treeList.Columns)
                {
                    if (gc is TreeListDataColumn)
                    {
                        //iterátor jejich sloupců
                        TreeListDataColumn column = (TreeListDataColumn)gc;

                        //Provedu nastavení šabl. položek
                        column.DataCellTemplate = new TreeCellTemplate(column.FieldName, this.Agenda, lstSloupcePrveky[column.FieldName]);
                    }
                }
            }
            else
            {
                treeList.Columns.Clear();
                lstSloupcePrveky.Clear();

                TreeListDataColumn newColumn = null;
                //Projdu kolekci sloupců z agendy (AgendaListItemCollection) [ to je kolekce všech prvků, které mají povolené v agendě HasList]
                foreach (AgendaPrvekItem api in this.ListItems)
                {
                    if (api.IsColumn)
                    {
                        bool hasCollection = false;
                        ListEditItem[] lstValues;
                        // A non-null value list makes the column a combo box showing those items;
                        // null leaves a plain data column.
                        lstValues = api.GetAgendaObject().CreateListCollection(api.AliasColumn);
                        hasCollection = (lstValues != null);


                        // Vytvoření typu sloupce
                        // kolekce jsou editovatelné combobexem - ostatni jsou datové a readonly
                        if (hasCollection)
                        {
                            newColumn = new TreeListComboBoxColumn();

                            foreach (ListEditItem lei in lstValues)
                            {
                                ((TreeListComboBoxColumn)newColumn).PropertiesComboBox.Items.Add(lei.Text, lei.Value, lei.ImageUrl);
                            }
                        }
                        else
                        {
                            newColumn = new TreeListDataColumn();
                        }

                        newColumn.ToolTip = api.GetToolTip();
                        // Na zakládě toho o jaký prvek se jedná nastavím caption
                        newColumn.Caption = api.GetCaption();
                        newColumn.FieldName = api.Alias;
                        newColumn.Name = newColumn.FieldName;
                        newColumn.ShowInCustomizationForm = true;
                        newColumn.AllowSort = (!(this.Agenda.GetAllowSort(api.AliasColumn)) ? DefaultBoolean.False : DefaultBoolean.True);
                        newColumn.DataCellTemplate = new TreeCellTemplate(newColumn.FieldName, this.Agenda,api);

                        // Visible is set from the item first; the IsBaseItem check after it then
                        // hides any non-base item whatever api.Visible says.
                        if (!Page.IsPostBack && !Page.IsCallback)
                        { newColumn.Visible = api.Visible; }
                        //nebude dostupnej v custom okně
                        if (!api.IsBaseItem)
                        { newColumn.Visible = false; }
                        lstSloupcePrveky.Add(api.Alias, api);

                        treeList.Columns.Add(newColumn);
                    }
                }
            }
        }

        //Obnovení gridu
        private void Refresh()
        {
            // Defaultní url pro přesměrování- obnoví ji preaload a nastaví nový layout grid
            String uri;
            // Both branches redirect to the same path and query, using RedirectOnCallback on a
            // callback and Response.Redirect otherwise. The new request is not a postback, so
            // CreateColumns rebuilds every column.
            if (Page.IsCallback)
            {
                uri = Request.AppRelativeCurrentExecutionFilePath + Request.Url.Query;
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(uri);
            }
            else
            {
                uri = Request.AppRelativeCurrentExecutionFilePath + Request.Url.Query;
                Response.Redirect(uri);
            }
        }

        //Událost pro kliknutí na button OK
        private void postbackButton_Click(object sender, EventArgs e)
        {
            string layoutSave = (string)hidden.Get("SAVELAYOUT");
            if (!String.IsNullOrEmpty(layoutSave))
            {
                // The pattern [$$] is a character class matching one '$', so each $$ separator
                // yields an empty entry between values. Example: My$$1$$2$$null splits into My,
                // '', 1, '', 2, '', null, seven parts, giving name My, visible list 1, default
                // flag 2 and id null.
                string[] arrLayout = System.Text.RegularExpressions.Regex.Split(layoutSave, @"[$$]");

                if (arrLayout.Length == 7)
                {
                    string layoutName = arrLayout[0];
                    string layoutVisibleList = arrLayout[2];
                    string layoutIsDefault = arrLayout[4];
                    string layoutPrvekId = arrLayout[6];

                    // An id of null or undefined means save-as: a new layout with a fresh Guid is
                    // created, added to Layouts and made active.
                    if (layoutPrvekId == "null" || layoutPrvekId == "undefined")
                    {
                        // je to save jako , musíme založit layout a nastavit mu guid
                        GridLayoutConfig.LayoutActive = new WebGridLayout(this.BasePage.UserID, this.Agenda.KodAgenda, Guid.NewGuid(), true);
                        GridLayoutConfig.Layouts.Add(GridLayoutConfig.LayoutActive);
                    }
                    else
                    {
                        // najdu aktuální layout -> musim ho najit kdyžtak ho vytvorit
                        Guid layoutid = Guid.Empty;
                        // An id that is not a valid Guid ends the handler with nothing changed.
                        try { layoutid = new Guid(layoutPrvekId); }
                        catch { return; }

                        foreach (WebGridLayout wgl in GridLayoutConfig.Layouts)
                        {
                            if (wgl.IdLayout == layoutid)
                            {
                                GridLayoutConfig.LayoutActive = wgl;
                                GridLayoutConfig.LayoutActive.IsNew = false;
                            }
                        }
                    }
                    GridLayoutConfig.LayoutActive.Name = layoutName;
                    // Default flag 1 sets IsDefault, 2 sets IsDefaultForAll, and anything else
                    // clears both; only a visible list value of 1 sets IsVisibleForAll.
                    GridLayoutConfig.LayoutActive.IsDefault = (layoutIsDefault == "1") ? true : false;
                    GridLayoutConfig.LayoutActive.IsDefaultForAll = (layoutIsDefault == "2") ? true : false;
                    GridLayoutConfig.LayoutActive.IsVisibleForAll = (layoutVisibleList == "1") ? true : false;
                    // SaveChanges makes the next Saving pass of gridView_ClientLayout write the
                    // grid's layout data into the active layout and persist it.
                    GridLayoutConfig.SaveChanges = true;

                    miLayoutMenu.Refresh();
                }
            }
        }

        //Událost pro stránkování gridu
        private void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            // Takes the page size from the user configuration again and rebinds so the pager uses
            // it.
            treeList.SettingsPager.PageSize = base.SessionHandler.UserConfig.GridPageSize;
            treeList.DataBind();
        }
        //Událost vyplnění dynamických sloupců - jsou to nabindované ListRecords
        private void gridView_CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e)
        {
            // Looks up by column Name, which CreateColumns sets equal to the alias. The row comes
            // from the List<ListRecord> data source at ListSourceRowIndex, nothing happens unless
            // the item's LoadData is true, and a null value leaves e.Value as it was.
            AgendaPrvekItem api = lstSloupcePrveky[e.Column.Name];
            if (e.IsGetData && (api.LoadData))
            {
                List<ListRecord> PomListRecords = (List<ListRecord>)treeList.DataSource;
                object v = Agenda.GetListRecordValue(PomListRecords[e.ListSourceRowIndex], api);
                if (v != null)
                {
                    e.Value = v;
                }
            }
        }

        //Událost pro kliknutí na položku menu
        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            // Other items, including MI_TRANSFER and MI_CLOSE, fall to default and do nothing on
            // the server.
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;
                default:
                    break;
            }
        }

        //Událost pro zmenu layout - řeší se jen vnitřní nastavení - obnovení gridu => to dělá refresh
        protected void gridView_ClientLayout(object sender, DevExpress.Web.ASPxClasses.ASPxClientLayoutArgs e)
        {
            // Reads layoutConfig directly rather than through GridLayoutConfig, so it expects
            // CreateMenu to have created it earlier in the request.
            if (this.Agenda == null)
            {
                return;
            }

            // Saving stores the client's layout data only after postbackButton_Click has set
            // SaveChanges. Every other mode, when an active layout exists, hands its stored data
            // back to the grid, possibly after SetDefaultAsActive switches the active layout.
            switch (e.LayoutMode)
            {
                case ClientLayoutMode.Saving:
                    //přidám do layoutu nakonfigurovaný layout
                    if (layoutConfig.SaveChanges)
                    {
                        layoutConfig.LayoutActive.Layout = e.LayoutData;
                        layoutConfig.SaveNow();
                        miLayoutMenu.Refresh();
                    }
                    break;
                default:
                    if (layoutConfig.LayoutActive != null)
                    {
                        //pokud je zoznam prázdný, nastavíme vzhled defaultní
                        if (layoutConfig.LayoutAcitveId == Guid.Empty)
                        {
                            layoutConfig.SetDefaultAsActive();
                            miLayoutMenu.Refresh();
                        }
                        e.LayoutData = layoutConfig.LayoutActive.Layout;
                    }
                    break;
            }
        }
    }
}
