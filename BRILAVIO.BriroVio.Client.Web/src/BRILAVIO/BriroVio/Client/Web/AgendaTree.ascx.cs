/*
 * Shows the current agenda's records as a DevExpress tree list, nested through IdRecord and
 * IdParent, with a menu above it for new, delete, refresh, page size, column layouts, export and
 * print. Page_Load builds the tree, then the menu, then binds the data. A dictionary from column
 * alias to agenda item is filled on every request and shared by the cell templates, the export
 * handler and the row rendering. Saving a layout takes two steps: a hidden postback button posts
 * the layout form from a hidden field, which marks the layout config for saving, and the
 * client-layout handler then stores the tree's layout data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using System.Text.RegularExpressions;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxTreeList.Export;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;
using MenuItemEventHandler = DevExpress.Web.ASPxMenu.MenuItemEventHandler;
using MenuItemEventArgs = DevExpress.Web.ASPxMenu.MenuItemEventArgs;

namespace BRILAVIO.BriroVio.Client.Web
{
    /// <summary>
    /// Data comes from base.ThreadLoad, which fills records; that list becomes the tree's data
    /// source here and after a delete.
    /// </summary>
    public class AgendaTree : ListUserControl
    {
        /// <summary>
        /// These names are matched in menuGrid_ItemClick, where only refresh and delete are handled
        /// on the server.
        /// </summary>
        private const string MI_NEW = "MI_NEW";
        private const string MI_DELETE = "MI_DELETE";
        private const string MI_REFRESH = "MI_REFRESH";
        private const string MI_LAYOUTCOLMANAGE = "MI_LAYOUTCOLMANAGE";

        /// <summary>
        /// Keyed by item alias. It is rebuilt by CreateColumns on every request, so an alias that
        /// appears twice makes Add throw.
        /// </summary>
        private Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();
        /// <summary>
        /// Checked first by the export handler before it searches the data source.
        /// </summary>
        private ListRecord cacheListRecord;
        private GridLayoutWebConfig layoutConfig;
        private List<AgendaPravoApplyItem> agendaPravoApplyItems;
        private bool bSaveLayoutNow;

        #region menu items
        private MenuItem miNew;
        private MenuItem miDelete;
        private MenuItem miRefresh;
        private LayoutMenuItem miLayoutMenu;
        private PrintMenuItem miPrintMenu;
        private ExportMenuItem miExportMenu;
        #endregion

        #region controls
        private ASPxHiddenField hidden;
        protected PlaceHolder phMenu;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an agenda nothing is built; the tree is hidden and a plain text message is
            // shown instead.
            if (Agenda != null)
            {
                // Columns and data source must exist before the menu is built and the tree is
                // bound.
                CreateGrid();
                CreateMenu();
                treeList.DataBind(); 
                (this.Page as BasePage).JScripts.Add("treemenu");            
            }
            else
            {
                treeList.Visible = false;
                this.Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
            }
        }



        public GridLayoutWebConfig GridLayoutConfig
        {
            get
            {
                // Created on first use for the current user and agenda code, then reused for the
                // rest of the request.
                if (layoutConfig == null)
                    layoutConfig = new GridLayoutWebConfig(BasePage.UserID, Agenda.KodAgenda);
                return layoutConfig;
            }
        }

        public bool ShowMenu { get; set; }

        #region menu
        private void CreateMenu()
        {
            this.phMenu.Controls.Clear();
            this.BasePage.JScripts.Add("treemenu.js");

            // Invisible on the client but posts back when clicked, so client script can trigger
            // postbackButton_Click after filling the hidden field.
            ASPxButton btnCallbackSlave = new ASPxButton();
            btnCallbackSlave.ID = "postbackButton";
            btnCallbackSlave.ClientInstanceName = btnCallbackSlave.ID;
            btnCallbackSlave.ClientVisible = false;
            btnCallbackSlave.AutoPostBack = true;
            btnCallbackSlave.UseSubmitBehavior = false;

            btnCallbackSlave.Click += new EventHandler(postbackButton_Click);
            phMenu.Controls.Add(btnCallbackSlave);

            // Carries values such as SAVELAYOUT from the client to the server; the export item
            // also receives it.
            hidden = new ASPxHiddenField();
            hidden.ID = "hdnGridMenu";
            hidden.ClientInstanceName = hidden.ID;
            phMenu.Controls.Add(hidden);

            menuGrid = new BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu();
            menuGrid.ID = "menuGrid";
            menuGrid.EnableViewState = false;
            menuGrid.ClientInstanceName = "menuGrid";
            menuGrid.Width = Unit.Percentage(100);
            menuGrid.ItemAutoWidth = false;

            string sDeleteConfirmMsg = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string sDeleteConfirmMsgTitle = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));
            // The confirm texts and the agenda code are written into the client handler as quoted
            // arguments to MenuGridItemClick.
            menuGrid.ClientSideEvents.ItemClick = string.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\");}}",
                sDeleteConfirmMsg, sDeleteConfirmMsgTitle, (int)Agenda.KodAgenda);


            this.phMenu.Controls.Add(menuGrid);
            this.menuGrid.Items.Clear();

            // With AutoPostBack on, clicks also reach menuGrid_ItemClick on the server after the
            // client handler.
            this.menuGrid.AutoPostBack = true;
            this.menuGrid.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);
            #region New
            this.miNew = new MenuItem();
            this.miNew.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(0);
            miNew.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamNovy");
            // The current page path and query string are encoded into a return URL for the edit
            // page.
            string detailUrl = Page.Server.UrlEncode(Page.Request.AppRelativeCurrentExecutionFilePath + "?" + Page.Request.QueryString);
            // Guid.Empty as the record id makes this link open the editor for a new record.
            miNew.NavigateUrl = Agenda.UrlShowEditRecord(Guid.Empty, detailUrl, BasePage.UserID);
            miNew.BeginGroup = true;
            this.menuGrid.Items.Add(miNew);
            miNew.Name = MI_NEW;
            #endregion
            #region Delete
            this.miDelete = new MenuItem();
            this.miDelete.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(3);
            miDelete.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamSmazat");
            this.menuGrid.Items.Add(miDelete);
            this.miDelete.Name = MI_DELETE;
            #endregion
            #region Refresh
            this.miRefresh = new MenuItem();
            this.miRefresh.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
            miRefresh.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            this.miRefresh.Name = MI_REFRESH;
            this.miRefresh.BeginGroup = true;
            this.menuGrid.Items.Add(this.miRefresh);
            #endregion
            #region PageSize

            MenuItem item = new MenuItem();

            // Starts the page-size drop-down at the user's saved page size.
            item.DataItem = (Page as BasePage).SessionHandler.UserConfig.GridPageSize;

            item.Template = new MenuDropDownTemplate();
            (item.Template as MenuDropDownTemplate).PageCountChanged += AgendaList_PageCountChanged;
            item.BeginGroup = true;
            this.menuGrid.Items.Add(item);
            #endregion


            // Shown as an icon only; its name is not handled in menuGrid_ItemClick.
            MenuItem miLayout = new MenuItem();
            miLayout.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(12);
            miLayout.ToolTip = WebResourceManager.GetString("Web_GridLayout_ColSelect");
            miLayout.Text = "";
            miLayout.Name = MI_LAYOUTCOLMANAGE;
            this.menuGrid.Items.Add(miLayout);

            miExportMenu = new ExportMenuItem(this.menuGrid, treeListExporter, hidden);
            this.menuGrid.Items.Add(miExportMenu);

            miPrintMenu = new PrintMenuItem(this.menuGrid, Agenda.KodAgenda, BasePage.UserID);
            this.menuGrid.Items.Add(miPrintMenu);

            // Reading GridLayoutConfig here creates layoutConfig, which gridView_ClientLayout
            // later uses directly through the field.
            miLayoutMenu = new LayoutMenuItem(this.menuGrid, Agenda.KodAgenda, BasePage.UserID, GridLayoutConfig);
            miLayoutMenu.ActiveLayoutChanged += new EventHandler<WebGridLayoutEventAgrs>(layoutMenu_ActiveLayoutChanged);

            this.menuGrid.Items.Add(miLayoutMenu);

            ApplyPravoAgenda();
        }

        private void ApplyPravoAgenda()
        {
            // New gets OptionNo and Delete gets OptionRights before the rights list is applied to
            // the whole menu.
            miNew.OptionTypeAgenda = OptionTypeAgenda.OptionNo;

            miDelete.OptionTypeAgenda = OptionTypeAgenda.OptionRights;
            this.menuGrid.ApplyPravoAgenda(this.AgendaPravoApplyItems);
        }
        #endregion

        #region grid
        protected ASPxTreeList treeList;
        protected ASPxTreeListExporter treeListExporter;

        private void CreateGrid()
        {
            // Tree settings and columns are set first, then ThreadLoad loads the records that
            // become the data source.
            SetTreeProperties();
            CreateColumns();
            base.ThreadLoad();
            treeList.DataSource = this.records;
        }

        private void SetTreeProperties()
        {
            treeList.SettingsCustomizationWindow.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.RightSides;
            treeList.SettingsCustomizationWindow.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.Below;
            treeList.SettingsCustomizationWindow.Enabled = true;
            // All nodes open expanded, and the page size comes from the user's session config.
            treeList.SettingsBehavior.AutoExpandAllNodes = true;
            treeList.HtmlRowPrepared += new TreeListHtmlRowEventHandler(treeList_HtmlRowPrepared);
            treeList.SettingsPager.PageSize = BasePage.SessionHandler.UserConfig.GridPageSize;
            treeList.SettingsPager.Mode = TreeListPagerMode.ShowPager;
            treeListExporter.RenderBrick += new ASPxTreeListRenderBrickEventHandler(treeListExporter_RenderBrick);
        }

        void treeList_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
        {
            if (e.RowKind == TreeListRowKind.Data)
            {
                // The node key is the IdRecord value, so the bound ListRecord is found through it.
                ListRecord lr = (ListRecord)treeList.FindNodeByKeyValue(e.NodeKey).DataItem;

                string detailUrl = Page.Server.UrlEncode(Page.Request.AppRelativeCurrentExecutionFilePath + "?" + Page.Request.QueryString);

                // Each data row gets an edit link in its first cell, inserted before any other
                // content in that cell.
                ASPxHyperLink img = new ASPxHyperLink() { ID = "edt", Text = "", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(2), CssClass = "treeEdtImg" };
                img.NavigateUrl = Agenda.UrlShowEditRecord(lr.IdRecord, detailUrl, BasePage.UserID);
                e.Row.Cells[0].Controls.AddAt(0, img);
                e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Left;
                e.Row.Cells[0].Wrap = false;

                if (lr.ImageIndex != null)
                {
                    ASPxImage oImage = new ASPxImage() { ID = "img", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(lr.ImageIndex.Value), CssClass = "treeEdtImg" };
                    // The record's icon goes into the cell at the node level plus one; for
                    // example, a level 2 node gets it in cell 3.
                    e.Row.Cells[e.Level + 1].Controls.AddAt(0, oImage);
                }
                Agenda.TreeListUpdateHtmlRowSpecial(lr, e);
            }
        }
        private void CreateColumns()
        {
            this.treeList.KeyFieldName = "IdRecord";
            this.treeList.ParentFieldName = "IdParent";

            // On postback or callback the columns already exist, so only the alias map is refilled
            // and the cell templates are attached again.
            if (this.IsPostBack || Page.IsCallback)
            {
                // Every list item is added here, including those that are not columns.
                foreach (AgendaPrvekItem prvek in ListItems)
                {
                    lstSloupcePrveky.Add(prvek.Alias, prvek);
                }
                foreach (TreeListColumn col in this.treeList.Columns)
                {
                    if (col is TreeListDataColumn)
                    {
                        TreeListDataColumn dcol = (TreeListDataColumn)col;
                        // A data column whose field name has no matching item makes this lookup
                        // throw.
                        dcol.DataCellTemplate = new TreeCellTemplate(dcol.FieldName, Agenda, lstSloupcePrveky[dcol.FieldName]);
                    }
                }
                return;
            }

            this.treeList.Columns.Clear();
            lstSloupcePrveky.Clear();
            #region pohodlnější varianta
            bool bCreateCombo = false;
            ListEditItem[] lstCollectItems;
            DevExpress.Web.ASPxTreeList.TreeListDataColumn gc = null;
            foreach (AgendaPrvekItem prvek in ListItems)
            {
                if (prvek.IsColumn)
                {
                    bCreateCombo = false;
                    // If the item's agenda object returns a list of values, the column becomes a
                    // combo box showing those texts and images; otherwise it is a plain data
                    // column.
                    lstCollectItems = prvek.GetAgendaObject().CreateListCollection(prvek.AliasColumn);
                    bCreateCombo = (lstCollectItems != null);
                    if (bCreateCombo)
                    {
                        gc = new TreeListComboBoxColumn();
                        foreach (ListEditItem p in lstCollectItems)
                        {
                            ((TreeListComboBoxColumn)gc).PropertiesComboBox.Items.Add(p.Text, p.Value, p.ImageUrl);
                        }
                    }
                    else
                    {
                        gc = new TreeListDataColumn();
                    }
                    gc.ToolTip = prvek.GetToolTip();
                    gc.Caption = prvek.GetCaption();
                    gc.FieldName = prvek.Alias;
                    gc.Name = gc.FieldName;
                    gc.ShowInCustomizationForm = true;
                    gc.AllowSort = (Agenda.GetAllowSort(prvek.AliasColumn)) ? DefaultBoolean.True : DefaultBoolean.False;
                    gc.DataCellTemplate = new TreeCellTemplate(gc.FieldName, Agenda, prvek);
                    // Saved visibility applies on first load only, and any item that is not a base
                    // item is always hidden.
                    if (!Page.IsPostBack && !Page.IsCallback)
                        gc.Visible = prvek.Visible;

                    if (!prvek.IsBaseItem)
                        gc.Visible = false;
                    lstSloupcePrveky.Add(prvek.Alias, prvek);
                    this.treeList.Columns.Add(gc);
                }
            }
            #endregion
        }
        #endregion

        private bool DeleteRecord()
        {
            // Collects the IdRecord of every selected node and passes them together to Exec as one
            // delete request.
            List<TreeListNode> lstSelectedRow = treeList.GetSelectedNodes();
            List<Guid> lisGr = new List<Guid>();
            foreach (TreeListNode row in lstSelectedRow)
            {
                lisGr.Add(((ListRecord)row.DataItem).IdRecord);
            }

            return Exec(ExecRecordType.Delete, lisGr);
        }


        private void Refresh()
        {
            // Redirects to the same page with only the agenda code as ida, so any other query
            // values are dropped.
            string url = string.Format("{0}?ida={1}", Request.AppRelativeCurrentExecutionFilePath, (int)Agenda.KodAgenda);
            Response.Redirect(url);
        }

        #region EventHandlers

        private void postbackButton_Click(object sender, EventArgs e)
        {
            string action = (string)hidden.Get("SAVELAYOUT");
            if (!string.IsNullOrEmpty(action))
            {
                // The pattern is a character class holding one dollar sign, so each single $
                // splits the text. For example, "Mine$$1$$2$$null" gives seven parts: Mine, empty,
                // 1, empty, 2, empty, null. That is why only the even positions are read.
                string[] values = Regex.Split(action, "[$$]");
                if (values.Length == 7)
                {
                    string name = values[0];
                    string isvisibleforall = values[2];
                    string def = values[4];
                    string currentid = values[6];
                    // A missing client id creates a new active layout and adds it to the config's
                    // list.
                    if (currentid == "null" || currentid == "undefined")
                    {
                        GridLayoutConfig.LayoutActive = new WebGridLayout(BasePage.UserID, Agenda.KodAgenda, Guid.NewGuid(), true);
                        GridLayoutConfig.Layouts.Add(GridLayoutConfig.LayoutActive);
                    }
                    else
                    {
                        Guid currentidGuid = Guid.Empty;
                        try
                        {
                            currentidGuid = new Guid(currentid);
                        }
                        catch
                        {
                            // An id that is not a valid Guid ends the handler without changing any
                            // layout.
                            return;
                        }
                        // If no layout has this id, the previously active layout is the one
                        // renamed and flagged below.
                        foreach (WebGridLayout layt in GridLayoutConfig.Layouts)
                        {
                            if (layt.IdLayout == currentidGuid)
                            {
                                GridLayoutConfig.LayoutActive = layt;
                                GridLayoutConfig.LayoutActive.IsNew = false;
                            }
                        }
                    }

                    GridLayoutConfig.LayoutActive.Name = name;
                    // A def value of 1 marks the layout as the user's default and 2 as the default
                    // for all; any other value clears both flags.
                    GridLayoutConfig.LayoutActive.IsDefault = def == "1";
                    GridLayoutConfig.LayoutActive.IsDefaultForAll = def == "2";
                    GridLayoutConfig.LayoutActive.IsVisibleForAll = isvisibleforall == "1";

                    // Only marks the config; the layout itself is stored in gridView_ClientLayout
                    // when the tree saves its client layout.
                    GridLayoutConfig.SaveChanges = true;
                    miLayoutMenu.Refresh();
                }
            }
        }


        private void AgendaList_PageCountChanged(object sender, EventArgs e)
        {
            // The page size is read back from the session config and the tree is rebound with it.
            treeList.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
            treeList.DataBind();
        }

        private void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    {
                        Refresh();
                        break;
                    }
                case MI_DELETE:
                    {
                        // The tree is reloaded and rebound only after a successful delete, so failed
                        // deletes leave the shown data as it was.
                        if (DeleteRecord())
                        {
                            base.ThreadLoad();
                            treeList.DataSource = this.records;
                            treeList.DataBind();
                        }
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }

        protected void gridView_ClientLayout(object sender, ASPxClientLayoutArgs e)
        {
            // Uses the layoutConfig field directly, so it needs CreateMenu to have run in this
            // request; a missing agenda skips it.
            if (this.Agenda == null)
                return;
            if (e.LayoutMode == ClientLayoutMode.Saving)
            {
                // Nothing is written unless postbackButton_Click set SaveChanges in this request.
                if (layoutConfig.SaveChanges)
                {
                    layoutConfig.LayoutActive.Layout = e.LayoutData;
                    layoutConfig.SaveNow();
                    miLayoutMenu.Refresh();
                }
            }
            else
            {
                if (layoutConfig.LayoutActive != null)
                {
                    // An active layout with an empty id is replaced by the default layout before
                    // its data is handed to the tree.
                    if (layoutConfig.LayoutAcitveId == Guid.Empty)
                    {
                        layoutConfig.SetDefaultAsActive();
                        miLayoutMenu.Refresh();
                    }
                    e.LayoutData = layoutConfig.LayoutActive.Layout;
                }
            }
        }
        #endregion

        private void layoutMenu_ActiveLayoutChanged(object sender, WebGridLayoutEventAgrs e)
        {
        }

        void treeListExporter_RenderBrick(object sender, ASPxTreeListExportRenderBrickEventArgs e)
        {
            if (e.RowKind == TreeListRowKind.Data)
            {
                // The column name equals the item alias, so the same map used for the cell
                // templates gives the item.
                AgendaPrvekItem prvek = lstSloupcePrveky[((WebColumnBase)e.Column).Name];
                if (prvek.LoadData)
                {
                    // Only items with LoadData are handled; other cells keep the text the exporter
                    // produced.
                    Guid idrec = new Guid(e.NodeKey);
                    ListRecord rec = null;
                    if (cacheListRecord != null && cacheListRecord.IdRecord == idrec)
                    {
                        rec = cacheListRecord;
                    }
                    else
                    {
                        // Searches the bound list record by record for the node's id; if none
                        // matches, rec stays null and is passed on as null.
                        List<ListRecord> rows = (List<ListRecord>)treeList.DataSource;
                        foreach (ListRecord r in rows)
                        {
                            if (r.IdRecord == idrec)
                            {
                                rec = r;
                                break;
                            }
                        }
                    }

                    object objValue = this.Agenda.GetListRecordValue(rec, prvek);
                    // A null value leaves the exported cell's text unchanged.
                    if (objValue != null)
                    {
                        e.Text = objValue.ToString();
                        e.TextValue = objValue;
                    }
                }
            }
        }
    }
}
