/*
 * Shows an agenda's records in a DevExpress grid, with a toolbar menu for new, delete, refresh,
 * page size, column choice, export, print and saved layouts. Page_Load builds the columns from the
 * agenda's ListItems, binds the records and then builds the menu; rights are applied to the menu
 * items last. While the columns are built, lstSloupcePrveky is filled so the unbound-column
 * handler can map each column back to its item and fetch cell values. Layouts pass through
 * GridLayoutConfig: the hidden postback button marks the active layout for saving, and the grid's
 * client-layout handler then stores or restores its data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DevExpress.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.WebControls.DevExpr.ASPxMenu;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.WebDataService;

namespace BRILAVIO.BriroVio.Client.Web {
  /// <summary>
  /// The grid control for one agenda. It relies on the Agenda, ListItems, records, ThreadLoad, Exec
  /// and menuGrid members of ListUserControl.
  /// </summary>
  public class AgendaGrid : ListUserControl {

    /// <summary>
    /// These names are given to menu items in CreateMenu and compared in menuGrid_ItemClick, so the
    /// two must stay in step.
    /// </summary>
    private const string MI_NEW = "MI_NEW";
    private const string MI_DELETE = "MI_DELETE";
    private const string MI_REFRESH = "MI_REFRESH";
    private const string MI_LAYOUTCOLMANAGE = "MI_LAYOUTCOLMANAGE";

    #region Controls

    protected System.Web.UI.WebControls.PlaceHolder phMenu;
    protected DevExpress.Web.ASPxGridView.ASPxGridView gridView;
    protected DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExporter;

    #endregion

    #region Helpers

    /// <summary>
    /// Dictionary - kolonaId, AgendaPolozkaSloupec, vytvořené v Page_Load, 
    /// používá se v EventHandlerech a metodách GridView viz např. gridView_CustomUnboundColumnData
    /// </summary>
    Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();

    #endregion

    #region Public Properties

    /// <summary>
    /// Created on first access for the current user and agenda code, then reused for the rest of
    /// the request. CreateMenu touches it first when it builds the layout menu item.
    /// </summary>
    public WebDataService.GridLayoutWebConfig GridLayoutConfig {
      get {
        if(layoutConfig == null) {
          layoutConfig = new WebDataService.GridLayoutWebConfig(BasePage.UserID, Agenda.KodAgenda);
        }
        return layoutConfig;
      }
    }
    WebDataService.GridLayoutWebConfig layoutConfig = null;

    List<AgendaPravoApplyItem> agendaPravoApplyItems = null;

    bool bSaveLayoutNow = false;

    public bool ShowMenu { get; set; }

    #endregion

    #region Menu

    BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miNew;
    BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miDelete;
    BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miRefresh;
    
    // Rozbalovací menu na nastavení Sloupců (colChoser)
    BRILAVIO.BriroVio.Client.GlobalWeb.Controls.LayoutMenuItem miLayoutMenu;
    // Rozbalovací menu tisku a sestav
    BRILAVIO.BriroVio.Client.GlobalWeb.Controls.PrintMenuItem miPrintMenu;
    // Rozbalovací menu exportu
    BRILAVIO.BriroVio.Client.GlobalWeb.Controls.ExportMenuItem miExportMenu;

    /// <summary>
    /// Shared by the export menu item and postbackButton_Click, which reads the SAVELAYOUT value
    /// from it.
    /// </summary>
    DevExpress.Web.ASPxHiddenField.ASPxHiddenField hidden;
    
    #endregion
    #region Page_Load

    /// <summary>
    /// The grid is created and bound before the menu, so the page size and the records are in place
    /// when the menu items are built.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
      if(Agenda != null) {
        CreateGrid();
        CreateMenu();
        gridView.DataBind();
        BasePage.JScripts.Add("gridmenu.js");
      }
      else {
        // With no agenda, only a text message is added and no menu or columns are created.
        gridView.Visible = false;
        Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
      }
    }

    #endregion

    #region Menu

    private void CreateMenu() {
      phMenu.Controls.Clear();
      BasePage.JScripts.Add("gridmenu.js");

      // Has ClientVisible false, so only client script can trigger its Click, which runs
      // postbackButton_Click on the server.
      DevExpress.Web.ASPxEditors.ASPxButton postbacknButton = new ASPxButton() {
        ID = "postbackButton",
        ClientInstanceName = "postbackButton",
        ClientVisible = false,
        AutoPostBack = true,
        UseSubmitBehavior = false
      };
      postbacknButton.Click += new EventHandler(postbackButton_Click);
      phMenu.Controls.Add(postbacknButton);

      hidden = new DevExpress.Web.ASPxHiddenField.ASPxHiddenField() { 
        ID = "hdnGridMenu", 
        ClientInstanceName = "hdnGridMenu" 
      };
      phMenu.Controls.Add(hidden);

      menuGrid = new global::BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu() {
        ID = "menuGrid",
        EnableViewState = false,
        ClientInstanceName = "menuGrid",
        Width = System.Web.UI.WebControls.Unit.Percentage(100d),
        ItemAutoWidth = false,
        ClientSideEvents = {
          ItemClick = string.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}",
                  string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti")),
                  string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect")),
                  (int)Agenda.KodAgenda)
        }
      };

      phMenu.Controls.Add(menuGrid);

      #region Items

      #region New

      // Clear Items
      menuGrid.Items.Clear();
      // AutoPostBack sends item clicks to the server, where menuGrid_ItemClick handles refresh and
      // delete.
      menuGrid.AutoPostBack = true;
      menuGrid.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuGrid_ItemClick);

      miNew = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
      miNew.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(0);
      miNew.Text = WebResourceManager.GetString(WebResourceKeyEnum.FormMenuItem_bbiZaznamNovy);
      // bude se otvírat stránka 'Edit' s běžným formulářem
      string urlReturn = Server.UrlEncode(Page.Request.AppRelativeCurrentExecutionFilePath + "?" + Page.Request.QueryString);
      // Guid.Empty is passed as the record id for the New item.
      miNew.NavigateUrl = Agenda.UrlShowEditRecord(Guid.Empty, urlReturn, BasePage.UserID);
      miNew.BeginGroup = true;
      menuGrid.Items.Add(miNew);
      miNew.Name = MI_NEW;
      #endregion
      #region Delete

      // Smazat záznam
      miDelete = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
      miDelete.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(3);
      miDelete.Text = WebResourceManager.GetString(WebResourceKeyEnum.FormMenuItem_bbiZaznamSmazat);
      menuGrid.Items.Add(miDelete);
      miDelete.Name = MI_DELETE;

      #endregion
      #region Refresh

      // Obnovit data
      miRefresh = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
      miRefresh.Image.Url = WebResourceManager.GetIconWithRelativeUrl(14);
      miRefresh.Text = WebResourceManager.GetString(WebResourceKeyEnum.FormMenuItem_bbiZaznamObnovitData);
      miRefresh.Name = MI_REFRESH;
      miRefresh.BeginGroup = true;
      menuGrid.Items.Add(miRefresh);

      #endregion

      #region ToolBar SessionForm

      BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miSessionCount = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
      // The template receives the current page size as its DataItem, and its PageCountChanged
      // event leads to AgendaGrid_PageCountChanged, which copies the session value back into the
      // pager.
      miSessionCount.DataItem = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;
      miSessionCount.Template = new GlobalWeb.Controls.MenuDropDownTemplate();
      ((GlobalWeb.Controls.MenuDropDownTemplate)miSessionCount.Template).PageCountChanged += new 
        EventHandler(AgendaGrid_PageCountChanged);
      miSessionCount.BeginGroup = true;
      menuGrid.Items.Add(miSessionCount);

      BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miColChoosePopup = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
      miColChoosePopup.Image.Url = @"~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(12);
      miColChoosePopup.ToolTip = WebResourceManager.GetString(WebResourceKeyEnum.Web_GridLayout_ColSelect);
      miColChoosePopup.Text = "";
      // menuGrid_ItemClick has no branch for this name, so on the server a click on it only causes
      // a postback.
      miColChoosePopup.Name = MI_LAYOUTCOLMANAGE;
      menuGrid.Items.Add(miColChoosePopup);

      miExportMenu = new BRILAVIO.BriroVio.Client.GlobalWeb.Controls.ExportMenuItem(menuGrid, gridExporter, hidden);
      menuGrid.Items.Add(miExportMenu);

      miPrintMenu = new BRILAVIO.BriroVio.Client.GlobalWeb.Controls.PrintMenuItem(menuGrid, Agenda.KodAgenda, BasePage.UserID);
      menuGrid.Items.Add(miPrintMenu);

      miLayoutMenu = 
        new BRILAVIO.BriroVio.Client.GlobalWeb.Controls.LayoutMenuItem(menuGrid, Agenda.KodAgenda, BasePage.UserID, 
        GridLayoutConfig);
      // When the user picks another layout from this menu, layoutMenu_ActiveLayoutChanged loads
      // its data into the grid.
      miLayoutMenu.ActiveLayoutChanged += new EventHandler<WebGridLayoutEventAgrs>(layoutMenu_ActiveLayoutChanged);
      menuGrid.Items.Add(miLayoutMenu);
      // Must run after every item is created, because it sets the option type on miNew, miDelete,
      // miPrintMenu and miLayoutMenu.
      ApplyPravoAgenda();

      #endregion
      #endregion
    }

    void postbackButton_Click(object sender, EventArgs e) {
      string parameter = (string)hidden.Get("SAVELAYOUT");

      if (!string.IsNullOrEmpty(parameter)) {
        // The class "[$$]" matches one dollar sign, so each "$$" separator leaves an empty
        // element. "Name$$1$$0$$abc" splits into seven parts, and the four fields sit at indices
        // 0, 2, 4 and 6. Any other count is ignored.
        string[] values = System.Text.RegularExpressions.Regex.Split(parameter, "[$$]");
        if (values.Length == 7) {
          string newName = values[0];
          string lblVisByIdent = values[2];
          string lblDefault = values[4];
          string lblGetUniqueId = values[6];

          // An id of "null" or "undefined" means a new layout. It gets a fresh Guid, is added to
          // the list and becomes active.
          if (lblGetUniqueId == "null" || lblGetUniqueId == "undefined") {
            // Je vytvořen nový layout
            GridLayoutConfig.LayoutActive =
              new WebGridLayout(BasePage.UserID, Agenda.KodAgenda, Guid.NewGuid(), true);
            GridLayoutConfig.Layouts.Add(GridLayoutConfig.LayoutActive);
          }
          else {
            // layout je editován
            Guid id = Guid.Empty;
            try {
              // A malformed id ends the handler with no change to any layout.
              id = new Guid(lblGetUniqueId);
            }
            catch { return; }

            // If no layout matches the id, the layout that was already active receives the new
            // name and flags below.
            foreach (WebGridLayout gl in GridLayoutConfig.Layouts) {
              if (gl.IdLayout == id) {
                GridLayoutConfig.LayoutActive = gl;
                GridLayoutConfig.LayoutActive.IsNew = false;
              }
            }
          }
          GridLayoutConfig.LayoutActive.Name = newName;
          // "1" makes the layout the user's default, "2" the default for all, and any other value
          // clears both flags.
          GridLayoutConfig.LayoutActive.IsDefault = lblDefault == "1";
          GridLayoutConfig.LayoutActive.IsDefaultForAll = lblDefault == "2";
          GridLayoutConfig.LayoutActive.IsVisibleForAll = lblVisByIdent == "1";

          // This flag is what makes gridView_ClientLayout store the grid's current layout data and
          // save it when the layout is next written.
          GridLayoutConfig.SaveChanges = true;
          miLayoutMenu.Refresh();
        }
      }
    }

    // provede se ihned po loadu PageLoad
    private void ApplyPravoAgenda() {
      miNew.OptionTypeAgenda = OptionTypeAgenda.New;
      miDelete.OptionTypeAgenda = OptionTypeAgenda.Delete;
      miPrintMenu.OptionTypeAgenda = OptionTypeAgenda.Print;
      miLayoutMenu.OptionTypeAgenda = OptionTypeAgenda.ColsetGridLayout;

      // Prochází podřízené prvky ASPxMenu (jmenný prostor ASPxMenu)
      this.menuGrid.ApplyPravoAgenda(AgendaPravoApplyItems);
    }

    #endregion
    #region Grid

    private void CreateGrid() {
      SetGridProperties();
      CreateColumns();

      // The same ThreadLoad-then-records pair is repeated after a delete. The data source must be
      // a List<ListRecord>, because gridView_CustomUnboundColumnData casts it back to that type.
      ThreadLoad();
      gridView.DataSource = records;
    }
    
    private void SetGridProperties() {
      gridView.SettingsCustomizationWindow.PopupHorizontalAlign = PopupHorizontalAlign.RightSides;
      gridView.SettingsCustomizationWindow.PopupVerticalAlign = PopupVerticalAlign.Below;
      gridView.SettingsCustomizationWindow.Enabled = true;

      gridView.CustomUnboundColumnData += new ASPxGridViewColumnDataEventHandler(gridView_CustomUnboundColumnData);
      gridView.CustomColumnDisplayText += new ASPxGridViewColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
      gridView.HtmlRowCreated += new ASPxGridViewTableRowEventHandler(gridView_HtmlRowCreated);
      // The pager size comes from the user's session configuration. AgendaGrid_PageCountChanged
      // updates it again when the user changes it.
      gridView.SettingsPager.PageSize = ((BasePage)Page).SessionHandler.UserConfig.GridPageSize;

      gridView.CustomCallback += new ASPxGridViewCustomCallbackEventHandler(gridView_CustomCallback);
    }

    private void CreateColumns() {
      // IdRecord is the key that DeleteRecord reads from the selected rows.
      gridView.KeyFieldName = "IdRecord";

      // vytvoření nové gridView pokud již není
      if(IsPostBack || Page.IsCallback) {
        foreach(AgendaPrvekItem item in ListItems) {
          // sloupec pro načtení
          lstSloupcePrveky.Add(item.Alias.Replace('|', '+'), item);
        }
        GridViewDataColumn gridColControls = (GridViewDataColumn)gridView.Columns["CONTROLS"];
        gridColControls.DataItemTemplate = new GlobalWeb.Controls.GridColumnControls();
        GridViewCommandColumn gridColumnChecks = (GridViewCommandColumn)gridView.Columns["CHECKS"];
        gridColumnChecks.HeaderTemplate = new GlobalWeb.Controls.GridColumnHeadSelectAll(gridView.ClientInstanceName);
      }
      else {
        // kolekce columns je prázdná, při změně datasource dochází k duplikaci columns
        gridView.Columns.Clear();
        lstSloupcePrveky.Clear();

        // vytvoření GridViewCommandColumn pro výběr zákl. prvků
        GridViewCommandColumn commandCol = new GridViewCommandColumn();
        commandCol.Name = "CHECKS";
        commandCol.HeaderTemplate = new GlobalWeb.Controls.GridColumnHeadSelectAll(gridView.ClientInstanceName);
        commandCol.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
        commandCol.ShowInCustomizationForm = false;
        commandCol.AllowDragDrop = DefaultBoolean.False;
        commandCol.ShowSelectCheckbox = true;
        commandCol.VisibleIndex = 0;
        commandCol.Width = System.Web.UI.WebControls.Unit.Pixel(35);
        gridView.Columns.Add(commandCol);

        GridViewDataColumn image = new GridViewDataColumn();
        image.Name = "CONTROLS";
        image.Caption = " ";
        image.UnboundType = DevExpress.Data.UnboundColumnType.Object;
        image.Settings.ShowInFilterControl = DefaultBoolean.False;
        image.Settings.AllowAutoFilter = DefaultBoolean.False;
        image.FieldName = image.Name;
        image.DataItemTemplate = new GlobalWeb.Controls.GridColumnControls();
        image.Settings.AllowDragDrop = DefaultBoolean.False;
        image.CellStyle.HorizontalAlign = HorizontalAlign.Center;
        image.ShowInCustomizationForm = false;
        image.VisibleIndex = 0;
        image.Width = System.Web.UI.WebControls.Unit.Pixel(35);
        gridView.Columns.Add(image);

        foreach(AgendaPrvekItem item in ListItems) {
          if(item.IsColumn) {

            bool isCombo = false;
            ListEditItem[] listObjects = AgendaPrvekItemExtension.GetAgendaObject(item).CreateListCollection(item
              .AliasColumn);
            // A non-null list from CreateListCollection means the item has a fixed set of values,
            // so the column becomes a combo box filled with those texts, values and images.
            isCombo = (listObjects != null);

            GridViewDataColumn col;
            if(isCombo) {
              // pokud vrací výčet objektů
              GridViewDataComboBoxColumn colc = new GridViewDataComboBoxColumn();
              foreach(ListEditItem leItem in listObjects) {
                colc.PropertiesComboBox.Items.Add(leItem.Text, leItem.Value, leItem.ImageUrl);
              }
              col = colc;
            }
            else {
              if(TypeConvert.GridTypes[item.Type.Value] == 3) {
                GridViewDataDateColumn cold = new GridViewDataDateColumn();
                cold.PropertiesDateEdit.DisplayFormatString = "g";
                col = cold;
              }
              else {
                col = new GridViewDataColumn();
              }
            }
            col.ToolTip = AgendaPrvekItemExtension.GetToolTip(item);
            col.Caption = AgendaPrvekItemExtension.GetCaption(item);

            // A positive SortOrder means ascending or descending, and only then is the item's sort
            // position applied.
            if(item.SortOrder > 0) {
              col.SortIndex = item.SortIndex;
              col.SortOrder = (DevExpress.Data.ColumnSortOrder)item.SortOrder;
            }
            col.FieldName = item.Alias.Replace('|', '+');
            col.Name = col.FieldName;
            col.UnboundType = (DevExpress.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
            // A Bound type is turned into String, so every item column stays unbound and gets its
            // values through gridView_CustomUnboundColumnData.
            col.UnboundType = (col.UnboundType == DevExpress.Data.UnboundColumnType.Bound) ? 
              DevExpress.Data.UnboundColumnType.String : col.UnboundType;

            col.ShowInCustomizationForm = true;
            col.Settings.AllowSort = (Agenda.GetAllowSort(item.AliasColumn)) ? DefaultBoolean.True : DefaultBoolean.False;
            col.Settings.AllowGroup = (Agenda.GetAllowGroup(item.AliasColumn)) ? DefaultBoolean.True : DefaultBoolean.False;
            if(Agenda.GetAllowFilter(item.AliasColumn)) {
              col.Settings.AllowHeaderFilter = DefaultBoolean.True;
              col.Settings.AllowAutoFilter = DefaultBoolean.True;
              col.Settings.AllowAutoFilterTextInputTimer = DefaultBoolean.True;
              col.Settings.ShowInFilterControl = DefaultBoolean.True;
            }
            else {
              col.Settings.AllowHeaderFilter = DefaultBoolean.False;
              col.Settings.AllowAutoFilter = DefaultBoolean.False;
              col.Settings.AllowAutoFilterTextInputTimer = DefaultBoolean.False;
              col.Settings.ShowInFilterControl = DefaultBoolean.True;
            }
            col.CellStyle.Wrap = DefaultBoolean.False;

            if(!Page.IsPostBack && !Page.IsCallback) {
              col.Visible = item.Visible;
            }
            // Items that are not base items are always hidden, whatever their own Visible setting
            // is.
            if (!item.IsBaseItem) {
              col.Visible = false;
            }

            // sloupec pro načtení
            lstSloupcePrveky.Add(col.FieldName, item);

            gridView.Columns.Add(col);
          }
        }
      }
    }
    

    #endregion

    #region Methods

    // Smazat záznam
    private bool DeleteRecord() {
      // Reads the key of every selected row and casts each one to Guid before passing the list to
      // Exec.
      List<object> list = gridView.GetSelectedFieldValues("IdRecord");
      
      List<Guid> lstIdRec = new List<Guid>();
      foreach(object id in list) {
        lstIdRec.Add((Guid)id);
      }

      return Exec(ExecRecordType.DeleteRec, lstIdRec);
    }

    // Refresh dat (formuláře - záložky)
    private void Refresh() {
      // Redirects to the same path with only ida set to the agenda code; for code 7 this gives
      // "path?ida=7", and any other query parameters are dropped. Response.Redirect ends
      // processing of the current request.
      string s = String.Format("{0}?ida={1}", Request.AppRelativeCurrentExecutionFilePath, (int)Agenda.KodAgenda);
      Response.Redirect(s);
    }

    #endregion

    #region EventHandlers

    private void AgendaGrid_PageCountChanged(object sender, EventArgs e) {
      gridView.SettingsPager.PageSize = SessionHandler.UserConfig.GridPageSize;
    }

    // provádí se před renderováním gridView
    private void gridView_CustomUnboundColumnData(object sender, ASPxGridViewColumnDataEventArgs e) {
      // CONTROLS is drawn by its template and has no dictionary entry. Any other column must have
      // an entry, or the lookup throws.
      if(e.Column.Name == "CONTROLS")
        return;

      // Operace načítání pro nevazané sloupce odpovídající prvkům (ListItems) tabulky prvků
      AgendaPrvekItem item = lstSloupcePrveky[e.Column.Name];

      // Values are fetched only when the grid asks for data and the item is marked LoadData.
      // ListSourceRowIndex selects the record in the bound list, and a null result leaves the cell
      // value unset.
      if(e.IsGetData && item.LoadData) {
        List<ListRecord> records = (List<ListRecord>)gridView.DataSource;
        var val = Agenda.GetListRecordValue(records[e.ListSourceRowIndex], item);
        if(val != null) {
          e.Value = val;
        }
      }
    }

    private void gridView_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e) {
    }

    // provádí se po ukončení operací s každým gridView sloupcem
    void gridView_CustomColumnDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e) {
      // Display text for every cell is formatted by the agenda itself.
      Agenda.DisplayCellFormat((ASPxGridView)sender, e);
    }

    void menuGrid_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e) {
      if(e.Item.Name == MI_REFRESH) {
        Refresh();
      }
      else if(e.Item.Name == MI_DELETE) {
        // After a successful delete, the records are reloaded and bound again so the removed rows
        // disappear without a redirect.
        if(DeleteRecord()) {
          ThreadLoad();
          gridView.DataSource = records;
          gridView.DataBind();
        }
      }
    }

    void gridView_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e) {
    }

    // Event handler volaný ihned před změnou layoutu (aktivity)
    protected void gridView_ClientLayout(object sender, ASPxClientLayoutArgs e) {
      // Reads the layoutConfig field directly, so it depends on GridLayoutConfig having been
      // created earlier in the request, as CreateMenu does.
      if(this.Agenda == null)
        return;

      // When saving, the grid's layout data is stored only if postbackButton_Click set
      // SaveChanges. When loading, an empty active id makes the default layout active before its
      // data is returned to the grid.
      if(e.LayoutMode == ClientLayoutMode.Saving) {
        if(layoutConfig.SaveChanges) {
          layoutConfig.LayoutActive.Layout = e.LayoutData;
          layoutConfig.SaveNow();
          miLayoutMenu.Refresh();
        }
      }
      else if(layoutConfig.LayoutActive != null) {
        if(layoutConfig.LayoutAcitveId == Guid.Empty) {
          layoutConfig.SetDefaultAsActive();
          miLayoutMenu.Refresh();
        }
        e.LayoutData = layoutConfig.LayoutActive.Layout;
      }
    }

    private void layoutMenu_ActiveLayoutChanged(object sender, WebGridLayoutEventAgrs e) {
      // Applies the chosen layout's stored data to the grid straight away.
      gridView.LoadClientLayout(e.WebGridLayout.Layout);
    }
    #endregion
}

}
