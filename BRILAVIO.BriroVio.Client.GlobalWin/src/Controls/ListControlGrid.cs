/*
 * Wraps a DevExpress grid as an IListControl whose rows are ListRecord objects and whose columns
 * are built from a list of AgendaPrvekItem definitions. The constructor swaps the designer's view
 * for its own GridView, and most properties and methods read or write that View field. Setting
 * Items creates or updates columns, and reading Items first copies the columns' current position
 * and sort back into the items, so the list follows what the user rearranged. View events are
 * re-raised as the control's own events, sometimes filtered by a hit test or menu type. Selection
 * can be saved and restored by record id, and layouts round-trip through byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using System.Drawing;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;


namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    public class ListControlGrid : DevExpress.XtraGrid.GridControl, IListControl
    {
        #region Private members
        /// <summary>
        /// The GridView created in the constructor and set as MainView; the designer's gridView1 is
        /// removed from ViewCollection, so this is the view the grid shows and the one every
        /// handler is attached to.
        /// </summary>
        private GridView View;
        /// <summary>
        /// Column definitions given through Items; null until Items is set, which is why
        /// SetItemsByColumns checks for null before looping.
        /// </summary>
        private List<AgendaPrvekItem> items;
        /// <summary>
        /// Records captured by StateSave and reselected by StateRestore; while it is null,
        /// StateRestore only clears the selection.
        /// </summary>
        private List<ListRecord> selectionSaveRestore;
        #endregion
        #region Events

        public event DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler CustomUnboundColumnData;
        /// <summary>
        /// Raised by three view events (row count, column filter and selection changes), so a
        /// handler can't tell which one happened and should re-read RowCountAll and
        /// RowCountSelection.
        /// </summary>
        public event EventHandler Row_CountSelectionFilter_Changed;
        /// <summary>
        /// Raised both when sorting starts and when it ends, so subscribers receive it twice per
        /// sort.
        /// </summary>
        public event EventHandler SortChanged;
        public event EventHandler DoubleClickInRow;
        public event MouseEventHandler MouseRightButtonUpInRow;
        public event ListControlColumnMenuEventHandler ShowColumnMenu;
        /// <summary>
        /// Unlike the other forwarded events, this one is raised with the control itself as sender,
        /// not the view.
        /// </summary>
        public event EventHandler FocusedRecordChanged;
        /// <summary>
        /// Raised only while Ctrl is the sole modifier held; see View_MouseWheel.
        /// </summary>
        public event MouseWheelZoomEventHandler MouseWheelZoom;
        #endregion
        #region Constructor
        public ListControlGrid()
        {
            // InitializeComponent creates gridView1 and makes it MainView; the lines below then
            // replace it with View.
            InitializeComponent();
            
            // This subscribes to an application-wide event. Dispose removes the subscription, so the
            // AppManager keeps this control reachable only until the control is disposed.
            AppManager.ObjectAM.LanguageChanged += new EventHandler(AppManager_LanguageChanged);

            this.View = new GridView();

            // Clearing drops the designer's gridView1, so the collection afterwards holds only
            // View.
            this.ViewCollection.Clear();
            this.ViewCollection.Add(this.View);

            // Setting MainView after View has joined ViewCollection makes the grid display View
            // instead of gridView1.
            this.MainView = this.View;

            // Each handler below forwards a view event to this control's matching public event, if
            // anyone has subscribed.
            this.View.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(View_CustomUnboundColumnData);
            this.View.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(View_SelectionChanged);
            this.View.ColumnFilterChanged += new EventHandler(View_ColumnFilterChanged);
            this.View.RowCountChanged += new EventHandler(View_RowCountChanged);
            this.View.DoubleClick += new EventHandler(View_DoubleClick);
            this.View.EndSorting += new EventHandler(View_EndSorting);
            this.View.StartSorting += new EventHandler(View_StartSorting);
            this.View.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(View_ShowGridMenu);
            this.View.MouseUp += new MouseEventHandler(View_MouseUp);
            this.View.MouseWheel += new MouseEventHandler(View_MouseWheel);
            this.View.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(View_FocusedRowChanged);

            this.View.OptionsCustomization.AllowSort = true;
            // Only the filter editor dialog is turned off; column filters and the auto-filter row
            // stay governed by AllowFilter and ShowAutoFilterRow.
            this.View.OptionsFilter.AllowFilterEditor = false;
            
        }

        void View_MouseWheel(object sender, MouseEventArgs e)
        {
            // The comparison is exact: Ctrl alone matches, but Ctrl+Shift gives Keys.Control |
            // Keys.Shift and is ignored.
            if (ModifierKeys == Keys.Control && MouseWheelZoom != null)
            {
                // Invoke runs the handlers synchronously on the thread that owns this control and
                // passes the view, not this control, as sender.
                this.Invoke(MouseWheelZoom, new object[] { sender, e });
            }
        }

        #endregion
        #region Properies

        #region Colors
        /// <summary>
        /// The setter copies one font to eight appearance parts, while the getter reports only the
        /// row font.
        /// </summary>
        public System.Drawing.Font AppearanceFont
        {
            get { return this.View.Appearance.Row.Font; }
            set
            {
                this.View.Appearance.Row.Font = value;
                this.View.Appearance.FocusedRow.Font = value;
                this.View.Appearance.SelectedRow.Font = value;
                this.View.Appearance.HeaderPanel.Font = value;
                this.View.Appearance.FooterPanel.Font = value;
                this.View.Appearance.GroupPanel.Font = value;
                this.View.Appearance.GroupRow.Font = value;
                this.View.Appearance.GroupFooter.Font = value;
            }
        }
        #endregion

        public ListRecord FocusedRecord
        {
            // Looks up the ListRecord behind the view's focused row handle through GetRecord(int).
            get { return this.GetRecord(this.View.FocusedRowHandle); }
        }

        public object FilterControlSource
        {
            get
            {
                // Returns the grid control itself, so a filter UI given this source works directly
                // against this grid.
                return this;
            }
        }

        public string FilterString
        {
            get { return this.View.ActiveFilterString; }
            set { this.View.ActiveFilterString = value; }
        }

        public object Images
        {
            get
            {
                return View.Images;
                
            }
            set
            {
                View.Images = value;
                
            }
        }

        public bool Editable
        {
            get { return View.OptionsBehavior.Editable; }
            set { View.OptionsBehavior.Editable = value; }
        }

        public bool AllowIncrementalSearch
        {
            get { return View.OptionsBehavior.AllowIncrementalSearch; }
            set { View.OptionsBehavior.AllowIncrementalSearch = value; }
        }

        public bool MultiSelect
        {
            get { return View.OptionsSelection.MultiSelect; }
            set { View.OptionsSelection.MultiSelect = value; }
        }

        
        public bool ShowAutoFilterRow
        {
            get { return View.OptionsView.ShowAutoFilterRow; }
            set { View.OptionsView.ShowAutoFilterRow = value; }
        }

        public bool ShowFooter
        {
            get { return View.OptionsView.ShowFooter; }
            set { View.OptionsView.ShowFooter = value; }
        }

        public bool ColumnAutoWidth
        {
            get { return View.OptionsView.ColumnAutoWidth; }
            set { View.OptionsView.ColumnAutoWidth = value; }
        }

        public bool ShowIndicator
        {
            get { return View.OptionsView.ShowIndicator; }
            set { View.OptionsView.ShowIndicator = value; }
        }

        public int BestFitMaxRowCount
        {
            get { return View.BestFitMaxRowCount; }
            set { View.BestFitMaxRowCount = value; }
        }

        /// <summary>
        /// Only columns with VisibleIndex 0 or more are sized; hidden columns have -1.
        /// BestFitMaxRowCount limits how many rows BestFit measures.
        /// </summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in View.Columns)
            {
                if (column.VisibleIndex >= 0)
                    column.BestFit();
            }
        }

        

        public bool AllowRowSizing
        {
            get { return View.OptionsCustomization.AllowRowSizing; }
            set { View.OptionsCustomization.AllowRowSizing = value; }
        }

        public bool EnableColumnMenu
        {
            get { return View.OptionsMenu.EnableColumnMenu; }
            set { View.OptionsMenu.EnableColumnMenu = value; }
        }

        public bool EnableFooterMenu
        {
            get { return View.OptionsMenu.EnableFooterMenu; }
            set { View.OptionsMenu.EnableFooterMenu = value; }
        }

        public bool EnableGroupPanelMenu
        {
            get { return View.OptionsMenu.EnableGroupPanelMenu; }
            set { View.OptionsMenu.EnableGroupPanelMenu = value; }
        }

        public DrawFocusRectStyle FocusRectStyle
        {
            get { return View.FocusRectStyle; }
            set { View.FocusRectStyle = value; }
        }

        public GroupFooterShowMode GroupFooterShowMode
        {
            get { return View.GroupFooterShowMode; }
            set { View.GroupFooterShowMode = value; }
        }

        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Reading and writing both sync with the grid: the getter pulls the column state into the
        /// items, and the setter pushes the items into columns.
        /// </summary>
        public List<AgendaPrvekItem> Items
        {
            get
            {
                // Copies each matching column's VisibleIndex, SortIndex and SortOrder into its
                // item, so the caller sees what the user changed in the grid.
                SetItemsByColumns();
                return items;
            }
            set
            {
                items = value;
                // Enumerates the new list directly, so it must not be null; existing columns are
                // found by Alias and updated instead of added twice.
                SetColumnsByItems();
            }
        }

        /// <summary>
        /// Adds a hidden id column, unless a column with the given field name exists already. The column
        /// isn't visible in the settings menu nor shown in the view
        /// </summary>
        /// <param name="FieldName"></param>
        public void SetBoundedIdColumn(string FieldName)
        {
            if (View.Columns.ColumnByFieldName(FieldName) != null)
                return; // exists already
            // The new column always gets FieldName and Caption "IdRecord", whatever FieldName was
            // passed.
            GridColumn column = new GridColumn();
            // set it properly
            column.Caption = column.FieldName = "IdRecord";
            column.VisibleIndex = -1;
            column.OptionsColumn.ShowInCustomizationForm = false;
            this.View.Columns.Add(column);
        }

        public bool AllowSort 
        { 
            get { return View.OptionsCustomization.AllowSort ; }
            set { View.OptionsCustomization.AllowSort = value; }
        }

        public bool AllowGroup
        {
            get { return View.OptionsCustomization.AllowGroup; }
            set { View.OptionsCustomization.AllowGroup = value; }
        }

        public bool AllowFilter
        {
            get { return View.OptionsCustomization.AllowFilter; }
            set { View.OptionsCustomization.AllowFilter = value; }
        }

        /// <summary>
        /// Counts every selected handle; with grouping on, group rows can be selected too, so this
        /// can exceed GetSelectedRecords().Count.
        /// </summary>
        public int RowCountSelection
        {
            get { return View.SelectedRowsCount; }
        }

        public int RowCountAll
        {
            get { return View.RowCount; }
        }

        public bool ShowGroupPanel
        {
            get { return View.OptionsView.ShowGroupPanel; }
            set { View.OptionsView.ShowGroupPanel = value; }
        }

        public bool ShowHorzVertLines
        {
            get { return View.OptionsView.ShowHorzLines; }
            // One value drives both horizontal and vertical lines; the getter reports only the
            // horizontal setting.
            set { View.OptionsView.ShowHorzLines = View.OptionsView.ShowVertLines = value; }
        }
        #endregion
        #region Public methods

        #region Position Info
        // aktualni pozice
        public ListPositionInfo GetPositionInfo(Guid idRecord)
        {
            // index aktivniho
            int indexAct = GetRowHandle(idRecord);
            // index dalsiho
            Guid? idDalsi = null;
            // Neighbours are found by row handle, so next, previous, first and last follow the
            // view's current sort and filter.
            Guid? idPredchozi = null;
            Guid? idPosledni = null;
            Guid? idPrvni = null;
            ListRecord record = null;

            // pokud je vubec nejake aktivni
            if (indexAct != -1)
            {
                // dalsi
                record = this.GetRecord(indexAct + 1);
                // A null id means GetRecord found no record at that handle, as happens past either
                // end of the list.
                if (record != null)
                    idDalsi = record.IdRecord;

                // predchozi
                record = this.GetRecord(indexAct - 1);
                if (record != null)
                    idPredchozi = record.IdRecord;

                // posledni
                record = this.GetRecord(this.View.RowCount - 1);
                if (record != null)
                    idPosledni = record.IdRecord;

                // prvni
                record = this.GetRecord(0);
                if (record != null)
                    idPrvni = record.IdRecord;
            }
            // When idRecord isn't in the view, indexAct is -1 and the result carries idRecord with
            // all four neighbour ids null.
            return new ListPositionInfo(idRecord, idDalsi, idPredchozi, idPosledni, idPrvni);
        }
        #endregion

        #region Get Record

        /// <summary>
        /// Finds the record by id with the linear scan in GetRowHandle; returns null when no
        /// visible row has that id.
        /// </summary>
        public ListRecord GetRecord(Guid idRecord)
        {
            ListRecord record = null;

            // find row handle for id row
            int rowHandle = GetRowHandle(idRecord);
            if (rowHandle >= 0) // we found it
                record = this.GetRecord(rowHandle);

            return record;
        }
        
        public ListRecord GetRecord(int recordHandle)
        {
            // Rows must be ListRecord instances: a different row type makes this cast throw, while
            // a null row gives a null record.
            return (ListRecord)this.View.GetRow(recordHandle);
        }

        #endregion

        /// <summary>
        /// Returns record objects, not handles, so callers can keep them after a sort or filter
        /// moves the rows.
        /// </summary>
        public List<ListRecord> GetSelectedRecords()
        {
            // GetSelectedRows can include group row handles when grouping is on. Those give no
            // record and are skipped.
            int[] rowHandles = this.View.GetSelectedRows();
            List<ListRecord> selected = new List<ListRecord>();
            foreach (int handle in rowHandles)
            {
                ListRecord record = this.GetRecord(handle);
                if (record != null)
                    selected.Add(record);
            }
            return selected;
        }

        /// <summary>
        /// Scans handles 0 to RowCount-1 and returns the first row whose IdRecord matches, or -1.
        /// The cost grows with the row count, and each call in a loop rescans.
        /// </summary>
        int GetRowHandle(Guid idRecord)
        {
            for (int i = 0; i < this.View.RowCount; i++)
            {
                ListRecord record = this.GetRecord(i);
                if (record != null && record.IdRecord == idRecord)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Creates a ListControlGridColumn for each column item that has none yet; for an item
        /// whose column exists, only position and sort are refreshed, and caption, editor and
        /// options stay as they are.
        /// </summary>
        void SetColumnsByItems()
        {
            ListControlGridColumn column;
            foreach (AgendaPrvekItem item in this.items)
            {
                // Items that aren't columns get no grid column and are also skipped when the
                // language changes.
                if (!item.IsColumn)
                    continue;

                // Columns are looked up by Name, which is set to the item's Alias when created, so
                // a second pass finds the column made by the first.
                column = (ListControlGridColumn)View.Columns.ColumnByName(item.Alias);
                if (column == null)
                {
                    column = new ListControlGridColumn(item);
                    column.Name = item.Alias;
                    column.Caption = item.GetCaption();
                    column.ToolTip = item.GetToolTip();
                    column.VisibleIndex = item.VisibleIndex;
                    column.SortIndex = item.SortIndex;
                    // The item's int SortOrder is cast straight to the DevExpress enum;
                    // SetItemsByColumns casts it back, so both sides use the same numbering.
                    column.SortOrder = (DevExpress.Data.ColumnSortOrder)item.SortOrder;
                    column.FieldName = item.Alias;
                    // Type is nullable and must hold a value here; the converted grid type keys
                    // TypeConvert.GridTypes.
                    column.UnboundType = (DevExpress.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
                    column.OptionsColumn.AllowSort = item.AllowSort() == true ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                    // One item flag turns on incremental search, the auto-filter cell and the
                    // column filter together.
                    column.OptionsColumn.AllowIncrementalSearch = column.OptionsFilter.AllowAutoFilter = column.OptionsFilter.AllowFilter = item.AllowFilter();
                    column.OptionsColumn.AllowEdit = false;
                    column.OptionsColumn.ReadOnly = true;
                    column.OptionsColumn.AllowGroup = item.AllowGroup() == true ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                    // The editor is set here at creation and replaced again by
                    // AppManager_LanguageChanged.
                    column.ColumnEdit = item.ColumnEdit();
                    // Format() is called up to three times, and the format is copied only when it
                    // returns non-null.
                    if (item.Format() != null)
                    {
                        column.DisplayFormat.FormatString = item.Format().FormatString;
                        column.DisplayFormat.FormatType = item.Format().FormatType;
                    }
                    View.Columns.Add(column);

                }
                else
                {
                    if (column.VisibleIndex != item.VisibleIndex)
                        column.VisibleIndex = item.VisibleIndex;

                    if (column.SortIndex != item.SortIndex)
                        column.SortIndex = item.SortIndex;

                    if (column.SortOrder != item.GetSortOrder())
                        column.SortOrder = item.GetSortOrder();
                }
            }
        }

        /// <summary>
        /// Pulls the user's column arrangement back into items; items with no matching column, such
        /// as non-column items, keep their values.
        /// </summary>
        void SetItemsByColumns()
        {
            // windows layout changes, we need to check
            if (this.items == null)
                return;
            GridColumn column;
            foreach (AgendaPrvekItem item in this.items)
            {
                column = View.Columns.ColumnByName(item.Alias);
                if (column != null)
                {
                    item.VisibleIndex = column.VisibleIndex;
                    item.SortIndex = column.SortIndex;
                    // Reverse of the cast in SetColumnsByItems: the enum is stored back as an int.
                    item.SortOrder = (int)column.SortOrder;
                }
            }
        }
        #region Layouts
        /// <summary>
        /// Expects bytes written by GetLayout; restoring can move or re-sort columns, which
        /// SetItemsByColumns picks up the next time Items is read.
        /// </summary>
        public void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            System.IO.MemoryStream streamMem = new System.IO.MemoryStream(layoutDefinition.Value);
            this.View.RestoreLayoutFromStream(streamMem);
        }

        public FormLayoutDefinition GetLayout()
        {
            System.IO.MemoryStream streamMem = new System.IO.MemoryStream();
            this.View.SaveLayoutToStream(streamMem);

            // ToArray returns only the written bytes, without the unused part of the internal
            // buffer.
            byte[] bytes = streamMem.ToArray();

            // The layout is stored under this control's Name, so controls with the same Name would
            // share a saved layout.
            return new FormLayoutDefinition(this.Name, bytes, null);
        }
        #endregion

        /// <summary>
        /// Exports the data and columns to the provided location
        /// </summary>
        /// <param name="exportType"></param>
        /// <param name="fileName"></param>
        public void ExportTo(ControlExportType exportType, string fileName)
        {
            // Each case calls the matching export method of the DevExpress grid control with the
            // given path.
            switch (exportType)
            {
                case ControlExportType.HTML:
                    this.ExportToHtml(fileName);
                    break;
                case ControlExportType.MHT:
                    this.ExportToMht(fileName);
                    break;
                case ControlExportType.PDF:
                    this.ExportToPdf(fileName);
                    break;
                case ControlExportType.RTF:
                    this.ExportToRtf(fileName);
                    break;
                case ControlExportType.TXT:
                    this.ExportToText(fileName);
                    break;
                case ControlExportType.XLS:
                    this.ExportToXls(fileName);
                    break;

                default:
                    // Any other value throws a plain Exception naming the type, not an
                    // ArgumentException.
                    throw new Exception(String.Format("I don't know how to export to {0}", exportType.ToString()));
                    
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Rebuilds caption, tooltip and editor from each column's item. Only ListControlGridColumn
        /// instances are touched, so the id column from SetBoundedIdColumn keeps its caption.
        /// </summary>
        void AppManager_LanguageChanged(object sender, EventArgs e)
        {
            ListControlGridColumn column = null;
            foreach (GridColumn wrk in this.View.Columns)
            {
                if (wrk is ListControlGridColumn)
                {
                    column = (ListControlGridColumn)wrk;
                    column.Caption = column.Prvek.GetCaption();
                    column.ToolTip = column.Prvek.GetToolTip();
                    column.ColumnEdit = column.Prvek.ColumnEdit();
                }
            }
        }

        void View_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (CustomUnboundColumnData != null)
                CustomUnboundColumnData.Invoke(sender, e);
        }

        void View_RowCountChanged(object sender, EventArgs e)
        {
            if (Row_CountSelectionFilter_Changed != null)
                Row_CountSelectionFilter_Changed.Invoke(sender, e);
        }

        /// <summary>
        /// Ending a sort raises SortChanged, as starting one does below.
        /// </summary>
        void View_EndSorting(object sender, EventArgs e)
        {
            if (this.SortChanged != null)
                SortChanged.Invoke(sender, e);
        }

        void View_StartSorting(object sender, EventArgs e)
        {
            if (this.SortChanged != null)
                SortChanged.Invoke(sender, e);
        }

        /// <summary>
        /// DoubleClick supplies no position, so the screen mouse position is converted to client
        /// coordinates for the hit test. Double-clicks on headers, the group panel or empty space
        /// are ignored.
        /// </summary>
        void View_DoubleClick(object sender, EventArgs e)
        {
            // Returning before the hit test skips that work when no one listens.
            if (DoubleClickInRow == null)
                return;
            // now we have to check if we have double clicked in the menu
            if (!View.CalcHitInfo(this.PointToClient(Control.MousePosition)).InRow)
                return;

            DoubleClickInRow.Invoke(sender, e);
        }

        /// <summary>
        /// Forwards right-button releases only when they land on a row, using the event's own
        /// location for the hit test.
        /// </summary>
        void View_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            if (!View.CalcHitInfo(e.Location).InRow)
                return;

            if (MouseRightButtonUpInRow != null)
                MouseRightButtonUpInRow.Invoke(sender, e);
        }

        /// <summary>
        /// The menu is passed as GridViewColumnMenu so subscribers can change its items before it
        /// is shown.
        /// </summary>
        void View_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // we only want to show column menu (not for group or other)
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
                return;

            if (ShowColumnMenu != null)
                ShowColumnMenu.Invoke(sender, new ListControlColumnMenuEventArgs((DevExpress.XtraGrid.Menu.GridViewColumnMenu)e.Menu));
        }
        void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            if (Row_CountSelectionFilter_Changed != null)
                Row_CountSelectionFilter_Changed.Invoke(sender, e);
        }

        /// <summary>
        /// Selection changes share the combined count/selection/filter event.
        /// </summary>
        void View_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (Row_CountSelectionFilter_Changed != null)
                Row_CountSelectionFilter_Changed.Invoke(sender, e);
        }

        /// <summary>
        /// The DevExpress arguments, with previous and new row handles, are passed through
        /// unchanged.
        /// </summary>
        void View_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (FocusedRecordChanged != null)
                FocusedRecordChanged(this, e); // pass sender as control (for other than View_...)
        }
        #endregion

        #region Select records with FocusRow
        /// <summary>
        /// Adds one handle to the selection without clearing others or moving focus.
        /// </summary>
        public void SelectRecord(int recordHandle)
        {
            View.SelectRow(recordHandle);
        }

        public void ClearSelection()
        {
            View.ClearSelection();
        }

        public int FocusedRowHandle
        {
            get { return View.FocusedRowHandle; }
            set { View.FocusedRowHandle = value; }
        }

        /// <summary>
        /// Clears the selection, then focuses the record's row and selects the handle the view
        /// accepted as focused.
        /// </summary>
        public void SelectRecord(Guid idRecord)
        {
            this.ClearSelection();
            this.FocusedRowHandle = GetRowHandle(idRecord);
            this.View.SelectRow(this.FocusedRowHandle);
        }

        public void SelectAll()
        {
            this.View.SelectAll();
        }

        #endregion

        #region State save/restore

        /// <summary>
        /// Stores record objects, not handles, so StateRestore can find them again by IdRecord
        /// after rows move.
        /// </summary>
        public void StateSave()
        {
            this.selectionSaveRestore = this.GetSelectedRecords();
        }

        public void StateRestore()
        {
            // odselektujeme vse
            this.ClearSelection();
            if (selectionSaveRestore == null)
                return;
            // Each pass moves focus, so after the loop focus is on the last saved record
            // processed.
            foreach (ListRecord record in selectionSaveRestore)
            {
                this.FocusedRowHandle = GetRowHandle(record.IdRecord);
                this.View.SelectRow(this.FocusedRowHandle);
            }
        }
        #endregion

        #region Designer stuff
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created view; the constructor removes it from ViewCollection and replaces it as
        /// MainView.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in the constructor.
                AppManager.ObjectAM.LanguageChanged -= new EventHandler(AppManager_LanguageChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this;
            this.gridView1.Name = "gridView1";
            this.MainView = this.gridView1;
            this.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region IListControl Members

        /// <summary>
        /// Explicit interface members map to the base Control, so IListControl callers see the same
        /// Visible and FindForm as the control.
        /// </summary>
        bool IListControl.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        Form IListControl.FindForm()
        {
            return base.FindForm();
        }

        #endregion
    }
}
