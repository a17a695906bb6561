/*
 * Shows an agenda's records in a DevExpress grid where the user selects records and passes them
 * back to the window that opened this one, through generated client script that calls
 * window.opener. Page_Load builds that script, the columns and the menu on every request, binds
 * data only on the first load, and shows a plain message instead of the grid when no agenda is
 * set. On first load the columns are built from ListItems; on postbacks and callbacks only the
 * alias lookup and the transfer-controls template are restored. Saved grid layouts are held in one
 * lazily created GridLayoutWebConfig, shared by the layout menu item, the hidden-field postback
 * and the grid's client-layout event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Web.ASPxGridView;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Export;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.Web
{
    /// <summary>
    /// Relies on members of ListUserControl such as Agenda, ListItems, records, ThreadLoad,
    /// BasePage and AgendaPravoApplyItems.
    /// </summary>
    public class AgendaTransferGrid : ListUserControl
    {
        /// <summary>
        /// Maps each column alias to its agenda item. CreateColumns refills it on every request,
        /// and gridView_CustomUnboundColumnData reads it by column name. A duplicate alias makes
        /// Add throw ArgumentException, and a column name missing from the map makes the lookup
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();
        private const string MI_REFRESH = "MI_REFRESH";
        private const string MI_LAYOUTCOLMANAGE = "MI_LAYOUTCOLMANAGE";
        private const string MI_CLOSE = "MI_CLOSE";
        /// <summary>
        /// MI_TRANSFER is also looked up by name from the generated client script and the grid's
        /// client events, so a rename has to be made there too.
        /// </summary>
        private const string MI_TRANSFER = "MI_TRANSFER";

        protected System.Web.UI.WebControls.Literal ltrScript;
        protected System.Web.UI.WebControls.PlaceHolder phMenu;
        protected DevExpress.Web.ASPxGridView.ASPxGridView gridView;

        private GridLayoutWebConfig layoutConfig;
        public GridLayoutWebConfig GridLayoutConfig
        {
            get
            {
                // Created on first read with the current user and agenda code.
                // gridView_ClientLayout uses the layoutConfig field directly, so it depends on
                // this getter having run first, as CreateMenu does when it builds the layout menu
                // item.
                if (layoutConfig == null)
                {
                    layoutConfig = new GridLayoutWebConfig(BasePage.UserID, Agenda.KodAgenda);
                }
                return layoutConfig;
            }
        }

        BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miRefresh;
        LayoutMenuItem miLayoutMenu;
        ASPxHiddenField hidden;

        public bool ShowMenu { get; set; }
        /// <summary>
        /// Appended to the opener's function name. For example, TransferId "X1" makes the script
        /// call window.opener.TransferMultiX1 or window.opener.TransferEditMultiX1.
        /// </summary>
        public string TransferId { get; set; }

        public bool MultiEditTransfer { get; set; }
        /// <summary>
        /// If both flags are set, MultiEditTransfer wins, because its script and its NavigateUrl
        /// are assigned after the MultiTransfer ones.
        /// </summary>
        public bool MultiTransfer { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The script goes first so that the TransferMulti or TransferEditMulti function named
            // in the menu's NavigateUrl is present on the page.
            CreateJavaScript();
            Localize();
            if (Agenda != null)
            {
                // The grid is built before the menu. CreateGrid also sets DataSource on every
                // request, but DataBind runs only on the first load, so postbacks rely on the
                // grid's own restored state.
                CreateGrid();
                CreateMenu();
                if (!Page.IsPostBack)
                {
                    gridView.DataBind();
                }
                ((BasePage)Page).JScripts.Add("gridtransfermenu.js");
            }
            else
            {
                // With no agenda the grid is hidden and a fixed message is appended, and no menu
                // or scripts are added.
                gridView.Visible = false;
                Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
            }
        }

        /// <summary>
        /// Writes at most one script function into ltrScript. If neither flag is set, the literal's
        /// text is left as it is. Doubled braces are literal braces for string.Format.
        /// </summary>
        private void CreateJavaScript()
        {
            if (MultiTransfer)
            {
                // TransferMulti disables the transfer item first, returns if nothing is selected,
                // and otherwise wraps each id in brackets. For example, ids a and b become
                // "[a][b]" before being passed to the opener.
                ltrScript.Text =
                    string.Format(@"<script language=""javascript"" type=""text/javascript"">
                function TransferMulti(guids){{
                    menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(false);
                    if (guids.length == 0) return;
                    s = """"; for (i = 0; i < guids.length; i++) {{ s = s + ""["" + guids[i] + ""]""; }}
                    window.opener.TransferMulti{0}(s);
                }}</script>", TransferId);
            }
            if (MultiEditTransfer)
            {
                // Here each selected entry is an [IdRecord, Caption] pair. The function splits the
                // pairs into two parallel arrays, ids and captions, and passes both to the opener.
                ltrScript.Text =
                    string.Format(@"<script language=""javascript"" type=""text/javascript"">
                function TransferEditMulti(guids){{
                    menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(false);
                    if (guids.length == 0) return;
                    var arrGuid = new Array(); var arrCapt = new Array(); for (i = 0; i < guids.length; i++) {{ arrGuid[i] = guids[i][0]; arrCapt[i] = guids[i][1]; }}
                    window.opener.TransferEditMulti{0}(arrGuid,arrCapt);
                }}</script>", TransferId);
            }
        }

        /// <summary>
        /// Rebuilds the whole menu area on every request, which is why phMenu is cleared first. The
        /// invisible auto-postback button can only be clicked from client script, and its server
        /// Click runs postbackButton_Click. The hidden field carries layout data from the client to
        /// that handler.
        /// </summary>
        private void CreateMenu()
        {
            phMenu.Controls.Clear();
            BasePage.JScripts.Add("gridmenu.js");
            DevExpress.Web.ASPxEditors.ASPxButton postbackButton = new DevExpress.Web.ASPxEditors.ASPxButton();
            postbackButton.ID = "postbackButton";
            postbackButton.ClientInstanceName = postbackButton.ID;
            postbackButton.ClientVisible = false;
            postbackButton.AutoPostBack = true;
            postbackButton.UseSubmitBehavior = false;
            postbackButton.Click += new EventHandler(postbackButton_Click);
            phMenu.Controls.Add(postbackButton);

            hidden = new ASPxHiddenField();
            hidden.ID = "hdnGridMenu";
            hidden.ClientInstanceName = hidden.ID;
            phMenu.Controls.Add(hidden);


            menuGrid = new BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu();
            this.menuGrid.ID      = "menuGrid";
            this.menuGrid.EnableViewState  = false;
            this.menuGrid.ClientInstanceName      = "menuGrid";
            this.menuGrid.Width      = System.Web.UI.WebControls.Unit.Percentage(100);
            this.menuGrid.ItemAutoWidth      = false;

            string msgDelete = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string msgSelect = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));
            // On a client click, MenuGridItemClick receives both messages and the numeric agenda
            // code, and PrePostBackValidGridMenu runs after it.
            this.menuGrid.ClientSideEvents.ItemClick = string.Format(@"function(s, e) {{MenuGridItemClick(s,e,""{0}"",""{1}"",""{2}""); PrePostBackValidGridMenu(s,e);}}",
                msgDelete, msgSelect, (int)Agenda.KodAgenda);
            phMenu.Controls.Add(menuGrid);

            menuGrid.Items.Clear();
            menuGrid.AutoPostBack = true;
            menuGrid.ItemClick += new MenuItemEventHandler(menuGrid_ItemClick);

            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();

            #region Item - předat
            item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            item.Image.Url = WebResourceManager.GetIconWithRelativeUrl(45); //nastavení ikony
            item.Text = WebResourceManager.GetString("Web_AgendaTransfer_OkButton");
            item.BeginGroup = true;
            // GridView GetSelectedFieldValues fetches the values asynchronously and then calls the
            // named function. With two field names separated by a semicolon, each row arrives as
            // an array, which TransferEditMulti reads as guids[i][0] and guids[i][1].
            if (MultiTransfer)
            {
                item.NavigateUrl = "javascript:gridTransfer.GetSelectedFieldValues('IdRecord', TransferMulti);";
            }
            if (MultiEditTransfer)
            {
                item.NavigateUrl = "javascript:gridTransfer.GetSelectedFieldValues('IdRecord;Caption', TransferEditMulti);";
            }
            item.Name = MI_TRANSFER;
            menuGrid.Items.Add(item);
            #endregion

            #region Item - refresh
            item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            item.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14); //nastavení ikony
            item.Text = WebResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData");
            item.Name = MI_REFRESH;
            item.BeginGroup = true;
            menuGrid.Items.Add(item);
            miRefresh = item;
            #endregion

            #region Item - page count
            item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            // The drop-down template starts at the user's saved page size. Its PageCountChanged
            // event reapplies the page size to the pager.
            item.DataItem = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
            item.Template = new MenuDropDownTemplate();
            ((MenuDropDownTemplate)item.Template).PageCountChanged += new EventHandler(AgendaGrid_PageCountChanged);
            item.BeginGroup = true;
            menuGrid.Items.Add(item);
            #endregion

            #region layout
            item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            item.Image.Url = "~/support/images/icons/Small/" +
                WebResourceManager.GetIconUrl(12);
            item.ToolTip = WebResourceManager.GetString("Web_GridLayout_ColSelect");
            item.Text = "";
            item.Name = MI_LAYOUTCOLMANAGE;
            menuGrid.Items.Add(item);

            // Receives the same GridLayoutConfig instance, so changes to layouts made in this
            // control show up in the menu after Refresh.
            miLayoutMenu = new LayoutMenuItem(menuGrid, Agenda.KodAgenda, BasePage.UserID, GridLayoutConfig);
            miLayoutMenu.ActiveLayoutChanged += new EventHandler<WebGridLayoutEventAgrs>(layoutMenu_ActiveLayoutChanged);
            menuGrid.Items.Add(miLayoutMenu);
            #endregion
            #region Item - zavrit
            item = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
            item.Image.Url = WebResourceManager.GetIconWithRelativeUrl(171); //nastavení ikony
            item.Text = WebResourceManager.GetString("FormMenuItem_bbiMenuZavrit");
            item.BeginGroup = true;
            item.NavigateUrl = "javascript:window.close();";
            item.Name = MI_CLOSE;
            menuGrid.Items.Add(item);
            #endregion
            // Runs after every item has been added, so the rights check covers the complete menu.
            ApplyPravoAgenda();
        }

        private void ApplyPravoAgenda()
        {
            this.menuGrid.ApplyPravoAgenda(this.AgendaPravoApplyItems);
        }

        private void Localize()
        {
        }


        /// <summary>
        /// Columns must exist before the data is assigned. DataSource is set on every request
        /// because gridView_CustomUnboundColumnData casts it back to List&lt;ListRecord&gt;.
        /// </summary>
        private void CreateGrid()
        {
            SetGridProperties();
            CreateColumns();
            ThreadLoad();
            this.gridView.DataSource = this.records;
        }

        private void SetGridProperties()
        {
            gridView.SettingsCustomizationWindow.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
            gridView.SettingsCustomizationWindow.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
            gridView.SettingsCustomizationWindow.Enabled = true;
            gridView.CustomUnboundColumnData += new ASPxGridViewColumnDataEventHandler(gridView_CustomUnboundColumnData);

            // The pager takes its page size from the user configuration held in the session.
            gridView.SettingsPager.PageSize = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
        }

        private void CreateColumns()
        {
            this.gridView.KeyFieldName = "IdRecord";

            // On postbacks and callbacks the grid restores its own columns. Only the alias map and
            // the CONTROLS template object are rebuilt, because neither survives between requests.
            // This branch adds every item, not only those marked IsColumn.
            if (IsPostBack || Page.IsCallback)
            {
                foreach (AgendaPrvekItem item in ListItems)
                {
                    lstSloupcePrveky.Add(item.Alias, item);
                }
                ((GridViewDataColumn)gridView.Columns["CONTROLS"]).DataItemTemplate = new GridColumnTransferControls(TransferId);
            }
            else
            {
                gridView.Columns.Clear();
                lstSloupcePrveky.Clear();

                // Enables the transfer item only when the selected row count is non-zero, since
                // JavaScript treats 0 as false. Running the same function on Init means the item
                // starts disabled when nothing is selected.
                gridView.ClientSideEvents.SelectionChanged = "function(s,e){menuGrid.GetItemByName('MI_TRANSFER').SetEnabled(gridTransfer.GetSelectedRowCount());}";
                gridView.ClientSideEvents.Init = gridView.ClientSideEvents.SelectionChanged;

                #region volba záznamu
                GridViewCommandColumn comm = new GridViewCommandColumn();
                comm.Name = "CHECKS";
                if (MultiTransfer || MultiEditTransfer)
                {
                    // The select-all header and the row checkboxes appear only in the two
                    // multi-transfer modes.
                    comm.HeaderTemplate = new GridColumnHeadSelectAll(gridView.ClientInstanceName);
                }
                comm.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
                comm.ShowInCustomizationForm = false;
                comm.AllowDragDrop = DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                comm.ShowSelectCheckbox = true;
                comm.VisibleIndex = 0;
                comm.Width = Unit.Pixel(35);
                comm.Visible = true;
                comm.ShowSelectCheckbox = MultiTransfer || MultiEditTransfer;
                gridView.Columns.Add(comm);
                #endregion

                #region Kontroly
                GridViewDataColumn controlColumn = new GridViewDataColumn();
                controlColumn.Name = "CONTROLS";
                controlColumn.Caption = " ";
                controlColumn.FieldName = controlColumn.Name;
                // Each cell in this column is rendered by GridColumnTransferControls, which is
                // given TransferId.
                controlColumn.DataItemTemplate = new GridColumnTransferControls(TransferId);
                controlColumn.Settings.AllowDragDrop = DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                controlColumn.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                controlColumn.ShowInCustomizationForm = false;
                controlColumn.VisibleIndex = 0;
                controlColumn.Settings.AllowSort = DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                controlColumn.Width = Unit.Pixel(35);
                gridView.Columns.Add(controlColumn);

                #endregion

                #region Dynamické sloupce

                foreach (AgendaPrvekItem item in ListItems)
                {
                    if (item.IsColumn)
                    {
                        var bIsCombo = false;
                        // A non-null list means the column shows text for stored values. Each
                        // entry's text, value and image are copied into the combo column.
                        DevExpress.Web.ASPxEditors.ListEditItem[] combo = item.GetAgendaObject().CreateListCollection(item.AliasColumn);
                        bIsCombo = combo != null;

                        
                        if (bIsCombo)
                        {
                            controlColumn = new GridViewDataComboBoxColumn();
                            foreach (DevExpress.Web.ASPxEditors.ListEditItem comboItem in combo)
                            {
                                ((GridViewDataComboBoxColumn)controlColumn).PropertiesComboBox.Items.Add(comboItem.Text, comboItem.Value, comboItem.ImageUrl);
                            }
                        }
                        else if (TypeConvert.GridTypes[item.Type.Value] == (int)DevExpress.Data.UnboundColumnType.DateTime)
                        {
                            controlColumn = new GridViewDataDateColumn();
                            ((GridViewDataDateColumn)controlColumn).PropertiesDateEdit.DisplayFormatString = "g";
                        }
                        else
                        {
                            controlColumn = new GridViewDataColumn();
                        }

                        controlColumn.ToolTip = item.GetToolTip();
                        controlColumn.Caption = item.GetCaption();

                        controlColumn.FieldName = item.Alias;
                        controlColumn.Name = controlColumn.FieldName;
                        controlColumn.UnboundType = (DevExpress.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
                        // Bound is replaced with String, so every dynamic column stays unbound and
                        // gets its values from gridView_CustomUnboundColumnData.
                        controlColumn.UnboundType = controlColumn.UnboundType == DevExpress.Data.UnboundColumnType.Bound ? DevExpress.Data.UnboundColumnType.String : controlColumn.UnboundType;
                        controlColumn.ShowInCustomizationForm = true;
                        controlColumn.Settings.AllowSort = Agenda.GetAllowSort(item.AliasColumn) ? DevExpress.Web.ASPxClasses.DefaultBoolean.True : DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                        controlColumn.Settings.AllowGroup = Agenda.GetAllowGroup(item.AliasColumn) ? DevExpress.Web.ASPxClasses.DefaultBoolean.True : DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                        controlColumn.Settings.AllowHeaderFilter = Agenda.GetAllowFilter(item.AliasColumn) ? DevExpress.Web.ASPxClasses.DefaultBoolean.True : DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                        // Auto-filter and its input timer follow the header-filter permission, so
                        // one agenda setting controls all three.
                        controlColumn.Settings.AllowAutoFilter = controlColumn.Settings.AllowHeaderFilter;
                        controlColumn.Settings.AllowAutoFilterTextInputTimer = controlColumn.Settings.AllowHeaderFilter;

                        controlColumn.CellStyle.Wrap = DevExpress.Web.ASPxClasses.DefaultBoolean.False;

                        if (!Page.IsPostBack && !Page.IsCallback) //nastavuje se pouze tehdy jde-li o první požadavek a nejsde-li pouze o aktualizaci stránky
                        {
                            controlColumn.Visible = item.Visible;
                        }

                        // Non-base items stay hidden whatever their Visible setting, although the
                        // user can still show them through the customization window.
                        if (item.IsBaseItem == false)
                        {
                            controlColumn.Visible = false;
                        }

                        lstSloupcePrveky.Add(item.Alias, item);
                        gridView.Columns.Add(controlColumn);
                    }
                }
                #endregion
            }
        }

        private bool DeleteRecord()
        {
            List<object> selected = gridView.GetSelectedFieldValues("IdRecord");
            List<Guid> recordIds = new List<Guid>();
            foreach (object s in selected)
            {
                recordIds.Add((Guid)s);
            }

            return Exec(ExecRecordType.Delete, recordIds);
        }

        /// <summary>
        /// Reloads the same page with its query string. A callback cannot act on a normal redirect
        /// response, so callbacks use RedirectOnCallback instead.
        /// </summary>
        protected void Refresh()
        {
            string url = String.Format("{0}{1}", Request.AppRelativeCurrentExecutionFilePath, Request.Url.Query);
            if (!Page.IsCallback)
                Response.Redirect(url);
            else
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback(url);            
        }

        void AgendaGrid_PageCountChanged(object sender, EventArgs e)
        {
            // Reads the page size again from the session's user configuration and applies it to
            // the pager.
            gridView.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
        }

        /// <summary>
        /// When saving, the layout is written only after postbackButton_Click has set SaveChanges.
        /// It is stored into the active layout, persisted and shown in the menu. When loading, an
        /// active layout that has an empty id is first swapped for the default, and then its data
        /// is handed to the grid.
        /// </summary>
        protected void gridView_ClientLayout(object sender, DevExpress.Web.ASPxClasses.ASPxClientLayoutArgs e)
        {
            if (Agenda == null)
                return;
            if (e.LayoutMode == DevExpress.Web.ASPxClasses.ClientLayoutMode.Saving)
            {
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
                    if (layoutConfig.LayoutAcitveId == Guid.Empty)
                    {
                        layoutConfig.SetDefaultAsActive();
                        miLayoutMenu.Refresh();
                    }
                    e.LayoutData = layoutConfig.LayoutActive.Layout;
                }
            }
        }

        /// <summary>
        /// The column name is the alias key in lstSloupcePrveky. The value is read only for items
        /// with LoadData, from the record at ListSourceRowIndex in the bound list. A null result
        /// leaves e.Value unchanged.
        /// </summary>
        void gridView_CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e)
        {
            AgendaPrvekItem agPrvek = lstSloupcePrveky[e.Column.Name];
            if (e.IsGetData && agPrvek.LoadData)
            {
                List<ListRecord> lstItems = (List<ListRecord>)gridView.DataSource;
                object Value = Agenda.GetListRecordValue(lstItems[e.ListSourceRowIndex], agPrvek);
                if (Value != null)
                {
                    e.Value = Value;
                }
            }
        }

        void postbackButton_Click(object sender, EventArgs e)
        {
            string val = (string)hidden.Get("SAVELAYOUT");
            if (!String.IsNullOrEmpty(val))
            {
                // "[$$]" is a character class that matches a single '$', so the "$$" delimiter
                // also produces empty parts. For example, "Mine$$1$$2$$null" splits into seven
                // parts, Mine, "", 1, "", 2, "", null, and the values sit at indexes 0, 2, 4 and
                // 6. Any other count is ignored.
                string[] vals = System.Text.RegularExpressions.Regex.Split(val, "[$$]");
                if (vals.Length == 7)
                {
                    string name = vals[0];
                    string visiable = vals[2];
                    string def = vals[4];
                    string idLayoutString = vals[6];

                    // The client sends the text "null" or "undefined" when no layout id exists. In
                    // that case a new layout with a fresh Guid is created, made active and added
                    // to the list.
                    if (idLayoutString == "null" || idLayoutString == "undefined")
                    {
                        GridLayoutConfig.LayoutActive = new WebGridLayout(BasePage.UserID, Agenda.KodAgenda, Guid.NewGuid(), true);
                        GridLayoutConfig.Layouts.Add(GridLayoutConfig.LayoutActive);

                    }
                    else
                    {
                        Guid idLayoutNew = Guid.Empty;
                        try
                        {
                            idLayoutNew = new Guid(idLayoutString);
                        }
                        catch
                        {
                            // An id that cannot be parsed aborts the handler with no changes.
                            return;
                        }
                        // If no layout matches the id, the current active layout stays active and
                        // receives the values set below.
                        foreach (WebGridLayout tempGrid in GridLayoutConfig.Layouts)
                        {
                            if (tempGrid.IdLayout == idLayoutNew)
                            {
                                GridLayoutConfig.LayoutActive = tempGrid;
                                GridLayoutConfig.LayoutActive.IsNew = false;
                            }
                        }
                    }

                    GridLayoutConfig.LayoutActive.Name = name;
                    // Def values are exclusive. "1" marks the layout as default for this user, "2"
                    // as default for all, and anything else as neither. Only "1" in the visibility
                    // part shares the layout with everyone.
                    GridLayoutConfig.LayoutActive.IsDefault = (def == "1") ? true : false;
                    GridLayoutConfig.LayoutActive.IsDefaultForAll = (def == "2") ? true : false;
                    GridLayoutConfig.LayoutActive.IsVisibleForAll = (visiable == "1") ? true : false;
                    // The flag causes the next saving pass of gridView_ClientLayout to store the
                    // grid's layout data and persist it.
                    GridLayoutConfig.SaveChanges = true;

                    miLayoutMenu.Refresh();
                }


            }
        }

        void menuGrid_ItemClick(object source, MenuItemEventArgs e)
        {
            // Only refresh is handled on the server. Transfer and close work through their
            // javascript NavigateUrl, and any other item name does nothing here.
            switch (e.Item.Name)
            {
                case MI_REFRESH:
                    Refresh();
                    break;

                default:
                    break;
            }
        }

        void layoutMenu_ActiveLayoutChanged(object sender, WebGridLayoutEventAgrs e)
        {
            // Applies the chosen layout's stored data to the grid straight away.
            gridView.LoadClientLayout(e.WebGridLayout.Layout);
        }
    }
}
