/*
 * Provides an abstract embedded grid control for a set of records linked to a parent record, with
 * a menu for adding and removing them. During Page_Load it builds the grid, a hidden field, a
 * modal popup with client script, and the menu, then binds the current Data. Records are added
 * when the popup's script closes the window and fires a grid custom callback listing GUIDs in
 * brackets; the callback appends missing records from the agenda. Removal goes through a menu
 * postback using the grid's selected keys. Either change re-saves the parent, saves the data pack
 * through the server register and reloads Data from the database. Subclasses supply the agenda
 * element alias, caption, user control path and the column aliases to show, and may extend the
 * grid, menu and unbound columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxDataView;
using BRILAVIO.BriroVio.Client.Global;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using System.Data;
using BRILAVIO.BriroVio.Client.BaseObjects;
using AgendaPrvekItem = BRILAVIO.BriroVio.Client.Global.AgendaPrvekItem;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using SelectionMode = DevExpress.Web.ASPxDataView.SelectionMode;
using PopupControl = DevExpress.Web.ASPxPopupControl.ASPxPopupControl;
using MenuItem = DevExpress.Web.ASPxMenu.MenuItem;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.BriroVio.Client.GlobalDataService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Data.SqlClient;
using DevExpress.Web.ASPxEditors.ComboBox.Internal;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{

    /// <summary>
    /// Subclasses choose which agenda columns appear through GetSloupceAliases and can add columns,
    /// menu items or unbound values through the virtual hooks.
    /// </summary>
    public abstract class TransferGridDPControl : WebEmbeddedControl
    {
        private bool editable;
        private const string MI_ADD = "MI_ADD";
        private const string MI_REMOVE = "MI_REMOVE";
        private System.Web.UI.WebControls.Unit width;
        private MenuItem miAdd;
        private MenuItem miRemove;
        private List<AgendaPrvekItem> listItems;

        protected abstract override string GetPrvekAlias();
        protected abstract override string GetCaption();

        public abstract override string PathOfASCX { get;}
        protected abstract List<string> GetSloupceAliases();

        public bool ShowDesc { get; set; }
        public bool HistoryList { get; set; }

        /// <summary>
        /// Lazily loads and caches the agenda elements; non-column elements always pass, columns
        /// pass only when flagged for the history list or the present list, depending on
        /// HistoryList. If the agenda returns null, nothing is cached and the next read asks the
        /// agenda again.
        /// </summary>
        protected List<AgendaPrvekItem> ListItems
        {
            get
            {
                if (this.listItems == null)
                {
                    List<AgendaPrvekItem> list = this.Agenda.GetItems(false);
                    if (list != null)
                    {
                        if (this.HistoryList)
                        {
                            list = (from foundItem in list
                                    where !(foundItem.IsColumn) || (((foundItem.IsColumn) && (foundItem.ShowInHistoryList == true)))
                                    select foundItem).ToList<AgendaPrvekItem>();
                        }
                        else
                        {
                            list = (from foundItem in list
                                    where !(foundItem.IsColumn) || (((foundItem.IsColumn) && (foundItem.ShowInPresentList == true)))
                                    select foundItem).ToList<AgendaPrvekItem>();
                        }
                    }
                    this.listItems = list;
                }
                return this.listItems;
            }
        }

        /// <summary>
        /// The callback and hidden field are created per instance; the popup, grid and menu are
        /// configured during Page_Load.
        /// </summary>
        private DevExpress.Web.ASPxCallback.ASPxCallback callback = new DevExpress.Web.ASPxCallback.ASPxCallback();
        private DevExpress.Web.ASPxHiddenField.ASPxHiddenField hidden = new DevExpress.Web.ASPxHiddenField.ASPxHiddenField();
        private PopupControl popupCtrl = new PopupControl();
        protected ASPxGridView gridDataPack = new ASPxGridView();
        protected ASPxMenu menuDataPack = new ASPxMenu();
        #region GridItemProps

        /// <summary>
        /// EditAble is read when the menu is built to enable or disable Add and Remove.
        /// </summary>
        public override bool EditAble { get { return this.editable; } set { this.editable = value; } }
        public override Unit Width { get { return this.width; } set { this.width = value; } }

        /// <summary>
        /// This control never reports itself as required, and assignments are ignored.
        /// </summary>
        public override bool Required { get { return false; } set { } }

        #endregion

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            // The order matters: CreateLogic writes the grid's client instance name, set in
            // CreateGrid, into script, and CreateMenu reads the popup URL set in CreateLogic.
            this.CreateGrid();
            this.CreateLogic();
            this.CreateMenu();

            Controls.Add(this.menuDataPack);
            Controls.Add(new LiteralControl("<div class=\"vert-sep\"></div>"));
            // The first load only binds the Data already held; no database reload happens here.
            this.GridDataLoad(false);
            Controls.Add(this.gridDataPack);
            this.gridDataPack.DataBind();
        }

        private void GridDataLoad(bool withDBRebind)
        {
            // With a rebind, the data pack is reloaded for the page's user and Data is replaced,
            // so the grid shows what was just saved rather than the in-memory list.
            if (withDBRebind)
            {
                this.DataPack.ReLoadData(((BasePage)this.Page).UserID);
                this.Data = this.DataPack.Data;
            }
            gridDataPack.DataSource = this.Data;
        }

        private void CreateLogic()
        {
            this.gridDataPack.CustomCallback += new ASPxGridViewCustomCallbackEventHandler(gridsRole_CustomCallback);

            // IDs and client names carry the column alias so several instances on one page do not
            // clash.
            this.hidden.ID = "hdn" + this.AliasColumn;
            this.hidden.ClientInstanceName = this.hidden.ID;
            this.Controls.Add(this.hidden);

            this.popupCtrl.ID = "ptr" + this.AliasColumn;
            this.popupCtrl.ClientInstanceName = this.popupCtrl.ID;
            // The popup page receives the agenda code as a number and this control's alias, and is
            // opened in multi-selection mode.
            this.popupCtrl.ContentUrl = string.Format("~/TransferAgenda.aspx?ida={0}&idt={1}&type=multi", (int)this.KodAgenda, this.AliasColumn);
            this.popupCtrl.CloseAction = DevExpress.Web.ASPxClasses.CloseAction.CloseButton;
            this.popupCtrl.PopupAction = DevExpress.Web.ASPxClasses.PopupAction.None;
            this.popupCtrl.Width = System.Web.UI.WebControls.Unit.Pixel(980);
            this.popupCtrl.Height = System.Web.UI.WebControls.Unit.Pixel(450);
            this.popupCtrl.HeaderText = " ";
            this.popupCtrl.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Postponed;
            this.popupCtrl.AllowResize = true;
            this.popupCtrl.AllowDragging = true;
            this.popupCtrl.ShowCloseButton = true;
            this.popupCtrl.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
            this.popupCtrl.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
            this.popupCtrl.Modal = true;
            this.Controls.Add(this.popupCtrl);

            // Defines two client functions named with the alias: Transfer wraps a single GUID in
            // brackets, TransferMulti passes an already bracketed string; both close the popup
            // window and send the string to the grid's custom callback.
            string script = string.Format
            (
            @"<script language=""JavaScript"">
                                             function Transfer{0}(id,guid,caption) 
                                             {{ windows['ptr{0}'].close(); {1}.PerformCallback('['+guid+']');}}
                                             function TransferMulti{0}(s)
                                             {{ windows['ptr{0}'].close(); {1}.PerformCallback(s);}}
                                            </script>", this.AliasColumn, this.gridDataPack.ClientInstanceName
            );

            this.Controls.Add(new LiteralControl(script));
        }

        /// <summary>
        /// Parses the callback parameter, adds records not yet present, then saves and reloads; any
        /// exception, such as an invalid GUID, is reported through a message box.
        /// </summary>
        private void gridsRole_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            try
            {
                List<Guid> newRecords = new List<Guid>();
                int state = 0;
                string act = "";
                // A two-state scan collects text between brackets: "[a][b]" yields GUIDs a and b,
                // and characters outside brackets are ignored.
                foreach (char item in e.Parameters)
                {
                    switch (state)
                    {
                        case 0:
                            if (item == '[')
                            {
                                act = "";
                                state = 1;
                            }
                            break;
                        case 1:
                            if (item == ']')
                            {
                                state = 0;
                                newRecords.Add(new Guid(act));
                            }
                            // The closing bracket is also appended, but the buffer is cleared at
                            // the next opening bracket, so it never reaches a parsed GUID.
                            act += item;
                            break;
                        default:
                            break;
                    }
                }

                bool add = false;

                // Because each new record is added to Data before the next GUID is checked, a GUID
                // repeated in the parameter is added only once.
                foreach (Guid necessaryRecord in newRecords)
                {
                    bool isAlreadyIn = false;
                    for (int i = 0; i < this.Data.Count; i++)
                    {
                        if (this.Data[i].IdRecord == necessaryRecord)
                        {
                            isAlreadyIn = true;
                            break;
                        }
                    }
                    if (!isAlreadyIn)
                    {
                        add = true;
                        this.Data.Add(this.Agenda.GetEditRecord(necessaryRecord, (this.Page as BasePage).UserID, false));
                    }
                }
                // Nothing is saved or rebound when every GUID was already in the grid.
                if (add)
                {
                    this.SaveDataPack();
                    this.GridDataLoad(true);
                    this.gridDataPack.DataBind();
                }
            }
            catch
            {
                WebMessageBox.Show(WebResourceManager.GetString("Web_Transfer_Err"));
            }
        }

        /// <summary>
        /// Always reports valid; this control adds no validation.
        /// </summary>
        public override bool ValidateControl()
        {

            return true;
        }
        #endregion

        #region Grid

        private void CreateGrid()
        {
            this.gridDataPack.Settings.ShowHorizontalScrollBar = true;

            this.gridDataPack.Settings.ShowGroupPanel = false;
            this.gridDataPack.SettingsBehavior.AllowGroup = false;
            this.gridDataPack.SettingsBehavior.ColumnResizeMode = DevExpress.Web.ASPxGridView.ColumnResizeMode.Control;
            this.gridDataPack.SettingsPager.PageSize = 10;

            this.gridDataPack.ID = "gridDataPack" + this.AliasColumn;
            this.gridDataPack.ClientInstanceName = gridDataPack.ID;
            this.gridDataPack.KeyFieldName = "IdRecord";
            this.gridDataPack.Width = System.Web.UI.WebControls.Unit.Percentage(100);

            this.gridDataPack.CustomUnboundColumnData += new DevExpress.Web.ASPxGridView.ASPxGridViewColumnDataEventHandler(gridView_CustomUnboundColumnData);


            // COLUMNS
            GridViewDataColumn column = null;

            // A selection checkbox column whose header selects all rows; RemoveRecords depends on
            // this selection.
            GridViewCommandColumn colcheck = new GridViewCommandColumn();
            colcheck.Name = "CHECKS";
            colcheck.HeaderTemplate = new GridColumnHeadSelectAll(gridDataPack.ClientInstanceName);
            colcheck.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            colcheck.ShowInCustomizationForm = false;
            colcheck.AllowDragDrop = DefaultBoolean.False;
            colcheck.ShowSelectCheckbox = true;
            colcheck.VisibleIndex = 0;
            colcheck.Width = System.Web.UI.WebControls.Unit.Pixel(35);
            colcheck.Visible = true;
            this.gridDataPack.Columns.Add(colcheck);

            // A fixed column rendered by a controls template, neither sortable nor draggable.
            column = new GridViewDataColumn();
            column.Name = "CONTROLS";
            column.Caption = " ";
            column.FieldName = column.Name;
            column.DataItemTemplate = new GridColumnControls(true);
            column.Settings.AllowDragDrop = DefaultBoolean.False;
            column.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            column.ShowInCustomizationForm = false;


            column.VisibleIndex = 0;
            column.Settings.AllowSort = DefaultBoolean.False;
            column.Width = System.Web.UI.WebControls.Unit.Pixel(35);
            this.gridDataPack.Columns.Add(column);
            // Agenda-defined columns are added after the two fixed columns, then the subclass hook
            // may add more.
            this.GetAgendaPrvky(this.GetSloupceAliases());
            this.CreateGridSpecial();
        }

        /// <summary>
        /// Adds a column for each agenda element that is a column and whose Alias appears in the
        /// given list, in the order of ListItems.
        /// </summary>
        private void GetAgendaPrvky(List<string> aliasis)
        {

            GridViewDataColumn column = null;
            foreach (AgendaPrvekItem item in this.ListItems)
            {
                if (item.IsColumn)
                {
                    if (aliasis.Contains(item.Alias))
                    {
                        bool bCombo = false;
                        // If the agenda object returns a list collection for the column, a
                        // combo-box column is filled with its text, value and image; otherwise a
                        // plain data column is used.
                        ListEditItem[] items = AgendaPrvekItemExtension.GetAgendaObject(item).CreateListCollection(item.AliasColumn);
                        bCombo = items != null;
                        if (bCombo)
                        {
                            column = new GridViewDataComboBoxColumn();
                            foreach (ListEditItem lbitem in items)
                            {
                                ((GridViewDataComboBoxColumn)column).PropertiesComboBox.Items.Add(lbitem.Text, lbitem.Value, lbitem.ImageUrl);

                            }
                        }
                        else
                        {
                            column = new GridViewDataColumn();
                        }
                        column.ToolTip = AgendaPrvekItemExtension.GetToolTip(item);
                        column.Caption = AgendaPrvekItemExtension.GetCaption(item);
                        column.FieldName = item.AliasColumn;
                        column.Name = column.FieldName;
                        column.UnboundType = UnboundColumnType.String;
                        column.ShowInCustomizationForm = true;
                        // Sorting is allowed only where the agenda permits it for that column;
                        // grouping is always off.
                        column.Settings.AllowSort = this.Agenda.GetAllowSort(item.AliasColumn) ? DefaultBoolean.True : DefaultBoolean.False;
                        column.Settings.AllowGroup = DefaultBoolean.False;

                        this.gridDataPack.Columns.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// Stamps the parent's change time and re-saves it; the embedded records are written only
        /// if that re-save returns true.
        /// </summary>
        public void SaveDataPack()
        {
            this.ParentRecord.CasZmeny = DateTime.Now;
            if (this.ParentReSave(this.ParentRecord, (this.Page as BasePage).UserID))
            {
                // The server-side data pack is looked up by element alias and receives the current
                // Data and parent before saving for the page's user.
                IServerEmbeddedDataPack serverDataPack = ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(this.PrvekAlias);
                serverDataPack.Data = this.Data;
                serverDataPack.ParentRecord = this.ParentRecord;
                serverDataPack.Save(BaseDataAccess.DataAccess, ((BasePage)this.Page).UserID);
            }
        }
        /// <summary>
        /// Hook for subclasses to add columns after the agenda columns.
        /// </summary>
        protected virtual void CreateGridSpecial()
        {
        }

        #endregion

        #region Menu

        /// <summary>
        /// Builds the Add and Remove menu; the client click handler runs the grid menu script,
        /// passing the delete confirmation and error-selection messages and the agenda code, before
        /// the postback.
        /// </summary>
        private void CreateMenu()
        {
            ((BasePage)this.Page).JScripts.Add("gridmenu.js");
            this.menuDataPack.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            this.menuDataPack.ItemAutoWidth = false;

            string message = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti"));
            string messageErr = string.Format(WebResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect"));

            this.menuDataPack.ClientSideEvents.ItemClick = string.Format("function(s, e) {{MenuGridItemClick(s,e,\"{0}\",\"{1}\",\"{2}\"); PrePostBackValidGridMenu(s,e);}}", message, messageErr, (int)this.KodAgenda);

            this.menuDataPack.Items.Clear();
            // AutoPostBack lets Remove reach menuGrid_ItemClick on the server.
            this.menuDataPack.AutoPostBack = true;
            this.menuDataPack.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menuGrid_ItemClick);

            MenuItem it = new MenuItem();
            it.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((int)BrilavioAllIcons.Add);
            it.Text = WebResourceManager.GetString("Web_Embedded_Add");
            it.BeginGroup = true;
            this.menuDataPack.Items.Add(it);
            this.miAdd = it;
            miAdd.Name = MI_ADD;
            // Add opens the popup page through client script, sized by the values given here, and
            // does not post back for any server action.
            miAdd.NavigateUrl = string.Format("javascript:PopupWindowOpen('{1}', '{0}', {2}, {3}, false);", this.popupCtrl.ClientInstanceName, this.Page.ResolveClientUrl(this.popupCtrl.ContentUrl), "1200", "600");

            it = new MenuItem();
            it.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((int)BrilavioAllIcons.Remove);
            it.Text = WebResourceManager.GetString("Web_Embedded_Remove");
            this.menuDataPack.Items.Add(it);
            this.miRemove = it;
            miRemove.Name = MI_REMOVE;

            // Enabled state is set once here from EditAble.
            this.ApplyEditable();
            this.CreateMenuSpecial();
        }




        /// <summary>
        /// Hook for subclasses to add menu items after Add and Remove.
        /// </summary>
        protected virtual void CreateMenuSpecial()
        {
        }

        private void ApplyEditable()
        {
            miAdd.Enabled = EditAble;
            miRemove.Enabled = EditAble;
        }

        /// <summary>
        /// Removes rows whose IdRecord is among the selected keys, then saves and reloads; with
        /// nothing selected it returns without saving.
        /// </summary>
        private void RemoveRecords()
        {
            List<object> selectedIds = gridDataPack.GetSelectedFieldValues("IdRecord");
            if (selectedIds.Count == 0) return;

            List<int> removeList = new List<int>();

            for (int i = 0; i < this.Data.Count; i++)
            {
                if (selectedIds.Contains(this.Data[i].IdRecord))
                {
                    removeList.Add(i);
                }
            }
            // Indices are collected in ascending order and removed from the end, so earlier
            // removals do not shift later ones: removing 1 then 3 would otherwise remove the wrong
            // row.
            for (int i = removeList.Count - 1; i >= 0; i--)
            {
                this.Data.RemoveAt(removeList[i]);
            }

            this.SaveDataPack();
            this.GridDataLoad(true);
            this.gridDataPack.DataBind();
        }

        /// <summary>
        /// Hook for subclasses to supply values of unbound columns; the base does nothing.
        /// </summary>
        protected virtual void CustomUnboundColumnData(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDataEventArgs e)
        {
        }

        private void gridView_CustomUnboundColumnData(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDataEventArgs e)
        {
            this.CustomUnboundColumnData(sender, e);
        }
        private void menuGrid_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            switch (e.Item.Name)
            {
                case MI_REMOVE:
                    this.RemoveRecords();
                    break;
                // Adding is handled by the popup and grid callback, so the Add case does nothing
                // on the server.
                case MI_ADD:
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}   
