// Stand-in for the DevExpress control library, written from the calling code: the data side of a grid view
// (rows of the DataSource, unbound columns, sorting, filtering, focus and selection) shown through a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public object Tag { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (gridControl != null && !gridControl.ViewCollection.Contains(this)) gridControl.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        internal virtual void OnGridControlChanged() { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;

        internal void RaiseClick(EventArgs e) { if (Click != null) Click(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        internal void RaiseMouseWheel(MouseEventArgs e) { if (MouseWheel != null) MouseWheel(this, e); }
    }

    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    /// <summary>Asks for (IsGetData) or hands on (IsSetData) the value of an unbound column in a source row.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData;
        }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Graphics = graphics; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
        }
        public Graphics Graphics { get; private set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    /// <summary>Lets the handler decide whether a source row is shown (Visible with Handled).</summary>
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
        public int ListSourceRow { get; private set; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public class ColumnViewOptionsBehavior
    {
        public ColumnViewOptionsBehavior() { Editable = true; AllowIncrementalSearch = false; }
        public bool Editable { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public ColumnViewOptionsSelection() { EnableAppearanceFocusedCell = true; }
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class ColumnViewOptionsFilter
    {
        public ColumnViewOptionsFilter() { AllowFilterEditor = AllowMRUFilterList = AllowColumnMRUFilterList = true; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowColumnMRUFilterList { get; set; }
    }

    /// <summary>A view with columns over the rows of the grid control's DataSource.</summary>
    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridColumnCollection columns;
        private IList list;
        private PropertyDescriptorCollection properties;
        private List<int> rows = new List<int>();
        private readonly List<int> selected = new List<int>();
        private readonly Dictionary<GridColumn, Dictionary<int, object>> unboundValues = new Dictionary<GridColumn, Dictionary<int, object>>();
        private int focusedRowHandle = InvalidRowHandle;
        private GridColumn focusedColumn;
        private string activeFilterString = string.Empty;
        private int lockUpdate;
        private int lockSort;
        internal bool loading;

        public ColumnView()
        {
            columns = new GridColumnCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior();
            OptionsSelection = new ColumnViewOptionsSelection();
            OptionsFilter = new ColumnViewOptionsFilter();
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }
        public ColumnViewOptionsSelection OptionsSelection { get; protected set; }
        public ColumnViewOptionsFilter OptionsFilter { get; private set; }
        public object Images { get; set; }
        public bool Editable { get { return OptionsBehavior.Editable; } }

        /// <summary>The list the view shows: the grid control's DataSource (and DataMember).</summary>
        public object DataSource { get { return list; } }

        internal virtual GridColumn CreateColumn() { return new GridColumn(); }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (GridColumn c in columns) max = Math.Max(max, c.VisibleIndex);
            return max + 1;
        }

        internal int NextSortIndex()
        {
            int max = -1;
            foreach (GridColumn c in columns) max = Math.Max(max, c.SortIndex);
            return max + 1;
        }

        #region events
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler RowCountChanged;
        public event EventHandler ShownEditor;
        public event CancelEventHandler ShowingEditor;
        /// <summary>Raised when a filter editor is built for the view; the stand-in's column menu offers none.</summary>
        public event DevExpress.XtraEditors.FilterControlEventHandler FilterEditorCreated;

        internal void RaiseColumnFilterChanged() { if (ColumnFilterChanged != null) ColumnFilterChanged(this, EventArgs.Empty); }
        internal bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
        internal void RaiseShownEditor() { if (ShownEditor != null) ShownEditor(this, EventArgs.Empty); }
        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, e);
            return !e.Cancel;
        }
        /// <summary>The grid's first showing: its focused row counts as newly focused, as when the grid loads its data.</summary>
        internal void RaiseLoadedFocus() { if (IsValidRowHandle(focusedRowHandle) && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(InvalidRowHandle, focusedRowHandle)); }
        internal void RaiseSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); }
        #endregion

        #region data
        internal override void OnGridControlChanged() { DataSourceChanged(); }

        /// <summary>Takes the list from the grid control again and rebuilds the rows.</summary>
        internal void DataSourceChanged()
        {
            IBindingList old = list as IBindingList;
            if (old != null) old.ListChanged -= OnListChanged;
            list = null;
            properties = null;
            unboundValues.Clear();
            if (GridControl != null && GridControl.DataSource != null)
            {
                list = ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember ?? string.Empty) as IList;
                if (list != null) properties = ListBindingHelper.GetListItemProperties(list);
            }
            IBindingList bl = list as IBindingList;
            if (bl != null) bl.ListChanged += OnListChanged;
            if (list != null && columns.Count == 0 && GridControl != null && GridControl.MainView == this) PopulateColumns();
            RefreshData();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // A list filled by a loading thread is shown on the grid's own thread; the loader waits
            // (Invoke), so the rows are rebuilt before it changes the list again.
            if (GridControl != null && GridControl.IsHandleCreated && GridControl.InvokeRequired) { GridControl.Invoke(new ListChangedEventHandler(OnListChanged), sender, e); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged) { InvalidateRows(); return; }
            if (e.ListChangedType == ListChangedType.Reset)
            {
                unboundValues.Clear();
                // A BindingSource bound before its DataSource was set gets its item fields only now.
                PropertyDescriptorCollection now = ListBindingHelper.GetListItemProperties(list);
                if (properties == null || now.Count != properties.Count) { properties = now; RefreshData(); LayoutChanged(); return; }
            }
            RefreshData();
        }

        /// <summary>One shown column per field of the list.</summary>
        public void PopulateColumns()
        {
            if (properties == null) return;
            BeginUpdate();
            columns.Clear();
            foreach (PropertyDescriptor pd in properties)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                columns.AddField(pd.Name);
            }
            EndUpdate();
        }

        /// <summary>
        /// Both counts are the same in this stub because it has no group rows; in DevExpress
        /// RowCount also counts group rows and DataRowCount does not.
        /// </summary>
        public int RowCount { get { return rows.Count; } }
        public int DataRowCount { get { return rows.Count; } }

        public void BeginUpdate() { lockUpdate++; }
        public void EndUpdate() { if (--lockUpdate <= 0) { lockUpdate = 0; RefreshData(); } }
        public void BeginSort() { lockSort++; }
        public void EndSort() { if (--lockSort <= 0) { lockSort = 0; RefreshData(); } }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }

        /// <summary>Filters and sorts the source rows again and keeps focus on the same source row where it can.</summary>
        public void RefreshData()
        {
            if (lockUpdate > 0 || lockSort > 0) return;
            int oldCount = rows.Count;
            int focusedSource = IsValidRowHandle(focusedRowHandle) ? rows[focusedRowHandle] : -1;
            bool sorting = HasSort();
            if (sorting && StartSorting != null) StartSorting(this, EventArgs.Empty);
            rows = BuildRows();
            criteriaRows.Clear();
            if (sorting && EndSorting != null) EndSorting(this, EventArgs.Empty);
            bool hadSelection = selected.Count > 0;
            selected.Clear();
            int newFocus = focusedSource >= 0 ? rows.IndexOf(focusedSource) : -1;
            if (newFocus < 0 && rows.Count > 0) newFocus = 0;
            if (newFocus >= 0 && !OptionsSelection.MultiSelect) selected.Add(newFocus);
            SyncControl();
            SetFocusedRowHandleCore(newFocus < 0 ? InvalidRowHandle : newFocus, true);
            if (hadSelection || selected.Count > 0) RaiseSelectionChanged();
            if (oldCount != rows.Count && RowCountChanged != null) RowCountChanged(this, EventArgs.Empty);
        }

        private bool HasSort()
        {
            foreach (GridColumn c in columns) if (c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None) return true;
            return false;
        }

        private List<int> BuildRows()
        {
            List<int> result = new List<int>();
            if (list == null) return result;
            for (int i = 0; i < list.Count; i++) result.Add(i);
            string filter = FilterExpression();
            if (filter.Length > 0) result = ApplyFilter(result, filter);
            result = ApplyCustomFilter(result);
            List<GridColumn> sortColumns = new List<GridColumn>();
            foreach (GridColumn c in columns) if (c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None) sortColumns.Add(c);
            sortColumns.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
            if (sortColumns.Count > 0)
            {
                Dictionary<int, int> order = new Dictionary<int, int>();
                for (int i = 0; i < result.Count; i++) order[result[i]] = i;
                result.Sort((a, b) =>
                {
                    foreach (GridColumn c in sortColumns)
                    {
                        int r = CompareValues(GetListSourceRowCellValue(a, c), GetListSourceRowCellValue(b, c));
                        if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                    return order[a].CompareTo(order[b]);
                });
            }
            return result;
        }

        internal virtual List<int> ApplyCustomFilter(List<int> sourceRows) { return sourceRows; }

        internal static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        /// <summary>The active filter and the columns' filters, joined by AND, in DataTable expression syntax.</summary>
        private string FilterExpression()
        {
            List<string> parts = new List<string>();
            if (activeFilterString.Length > 0) parts.Add(activeFilterString);
            foreach (GridColumn c in columns) if (c.FilterInfo.FilterString.Length > 0) parts.Add(c.FilterInfo.FilterString);
            if (parts.Count == 0) return string.Empty;
            for (int i = 0; i < parts.Count; i++) parts[i] = "(" + ToTableExpression(parts[i]) + ")";
            return string.Join(" AND ", parts.ToArray());
        }

        /// <summary>
        /// Only == and != are rewritten, so the rest of a criteria must already read as a DataTable
        /// expression; DevExpress parses its own criteria language, whose functions the table's
        /// Select does not know.
        /// </summary>
        private static string ToTableExpression(string criteria) { return criteria.Replace("==", "=").Replace("!=", "<>"); }

        private readonly Dictionary<string, HashSet<int>> criteriaRows = new Dictionary<string, HashSet<int>>();

        /// <summary>Whether a row meets a criteria; the rows meeting each criteria are kept until the data changes.</summary>
        internal bool RowMeets(int rowHandle, string criteria)
        {
            HashSet<int> meeting;
            if (!criteriaRows.TryGetValue(criteria, out meeting))
            {
                try { meeting = new HashSet<int>(ApplyFilter(new List<int>(rows), ToTableExpression(criteria))); }
                catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { meeting = new HashSet<int>(); }
                criteriaRows[criteria] = meeting;
            }
            return IsValidRowHandle(rowHandle) && meeting.Contains(rows[rowHandle]);
        }

        /// <summary>Evaluates the filter on a table of the columns' values, so bound and unbound columns filter alike.</summary>
        private List<int> ApplyFilter(List<int> sourceRows, string filter)
        {
            DataTable table = new DataTable();
            table.Locale = CultureInfo.CurrentCulture;
            table.Columns.Add("\u0001row", typeof(int));
            List<GridColumn> used = new List<GridColumn>();
            foreach (GridColumn c in columns)
            {
                if (c.FieldName.Length == 0 || table.Columns.Contains(c.FieldName)) continue;
                table.Columns.Add(c.FieldName, ColumnValueType(c));
                used.Add(c);
            }
            foreach (int r in sourceRows)
            {
                DataRow dr = table.NewRow();
                dr[0] = r;
                foreach (GridColumn c in used)
                {
                    object v = GetListSourceRowCellValue(r, c);
                    try { dr[c.FieldName] = v ?? DBNull.Value; }
                    catch (ArgumentException) { dr[c.FieldName] = DBNull.Value; }
                }
                table.Rows.Add(dr);
            }
            List<int> result = new List<int>();
            foreach (DataRow dr in table.Select(filter)) result.Add((int)dr[0]);
            return result;
        }

        /// <summary>A column is unbound only when the list has no field of its FieldName; a field of that name binds it.</summary>
        private bool IsUnbound(GridColumn c)
        {
            return c.UnboundType != UnboundColumnType.Bound && (properties == null || properties.Find(c.FieldName, true) == null);
        }

        private Type ColumnValueType(GridColumn c)
        {
            if (!IsUnbound(c)) c = TempColumn(c.FieldName);
            switch (c.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.Object: return typeof(object);
            }
            PropertyDescriptor pd = properties == null ? null : properties.Find(c.FieldName, true);
            if (pd == null) return typeof(object);
            return Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
        }

        /// <summary>Filter in criteria syntax ("[Field] == 1"), applied with the columns' filters.</summary>
        public string ActiveFilterString
        {
            // Gives back only the string set here; the columns' filters stay apart and are joined
            // to it only in FilterExpression, while DevExpress's ActiveFilterString also holds the
            // columns' filters.
            get { return activeFilterString; }
            set { activeFilterString = (value ?? string.Empty).Trim(); RefreshData(); }
        }

        public void ClearColumnsFilter()
        {
            BeginUpdate();
            foreach (GridColumn c in columns) c.FilterInfo = ColumnFilterInfo.Empty;
            activeFilterString = string.Empty;
            EndUpdate();
        }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
        /// <summary>
        /// Always false, and the next method returns its argument unchanged, because this stub
        /// never groups rows; in a grouped DevExpress view, group rows have negative handles.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle) { return groupRowHandle; }

        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1; }
        public int GetRowHandle(int dataSourceIndex) { int i = rows.IndexOf(dataSourceIndex); return i < 0 ? InvalidRowHandle : i; }

        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null; }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView drv = GetRow(rowHandle) as DataRowView;
            return drv == null ? null : drv.Row;
        }

        public object GetFocusedRow() { return GetRow(focusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(focusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return null;
            return GetListSourceRowCellValue(rows[rowHandle], column);
        }

        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, columns.ColumnByFieldName(fieldName) ?? TempColumn(fieldName)); }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

        private GridColumn TempColumn(string fieldName) { GridColumn c = new GridColumn(); c.FieldName = fieldName; return c; }

        /// <summary>The value of a column in a source row: from the list's field, or asked of the unbound-data handler.</summary>
        public object GetListSourceRowCellValue(int listSourceRow, GridColumn column)
        {
            if (list == null || listSourceRow < 0 || listSourceRow >= list.Count) return null;
            object row = list[listSourceRow];
            if (IsUnbound(column))
            {
                Dictionary<int, object> store;
                object stored = null;
                if (unboundValues.TryGetValue(column, out store)) store.TryGetValue(listSourceRow, out stored);
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, listSourceRow, row, stored, true);
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, e);
                return e.Value;
            }
            PropertyDescriptor pd = properties == null ? null : properties.Find(column.FieldName, true);
            if (pd == null && column.FieldName.Contains("."))
            {
                // a nested field ("Record.Nazev"): the field of the row's field, empty where a link is empty
                object value = row;
                foreach (string field in column.FieldName.Split('.'))
                {
                    pd = value == null ? null : TypeDescriptor.GetProperties(value).Find(field, true);
                    value = pd == null ? null : pd.GetValue(value);
                }
                return value;
            }
            return pd == null ? null : pd.GetValue(row);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return;
            int source = rows[rowHandle];
            object row = list[source];
            if (IsUnbound(column))
            {
                Dictionary<int, object> store;
                if (!unboundValues.TryGetValue(column, out store)) unboundValues[column] = store = new Dictionary<int, object>();
                store[source] = value;
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, source, row, value, false));
            }
            else
            {
                PropertyDescriptor pd = properties == null ? null : properties.Find(column.FieldName, true);
                if (pd == null || pd.IsReadOnly) return;
                Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                if (value == null && row is DataRowView) value = DBNull.Value;
                else if (value != null && !(value is DBNull) && !t.IsInstanceOfType(value)) value = Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
                pd.SetValue(row, value);
                DataRowView drv = row as DataRowView;
                if (drv != null && drv.IsEdit) drv.EndEdit();
            }
            InvalidateRows();
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, columns.ColumnByFieldName(fieldName), value); }

        /// <summary>The text a cell shows: its value through the column's display format.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return FormatValue(column, GetRowCellValue(rowHandle, column)); }

        internal static string FormatValue(GridColumn column, object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            string format = column == null ? null : column.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format) && format.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, format, value);
            // An image standing alone (centred glyph from an image list) shows its item's value: the stand-in's images are
            // blank placeholders. With no image list there is no glyph, so the item's text is shown.
            RepositoryItemImageComboBox combo = column == null ? null : column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null && combo.SmallImages != null && combo.GlyphAlignment == HorzAlignment.Center && combo.Items.GetItem(value) != null) return Convert.ToString(value, CultureInfo.CurrentCulture);
            // A cell with its own editor shows that editor's text (e.g. a combo item's description).
            if (column != null && column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(string.IsNullOrEmpty(format) ? null : column.DisplayFormat, value);
            if (column != null && !string.IsNullOrEmpty(format) && column.DisplayFormat.FormatType == FormatType.None && value is IFormattable)
                return ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture);
            return column == null ? Convert.ToString(value, CultureInfo.CurrentCulture) : column.DisplayFormat.GetDisplayText(value);
        }
        #endregion

        #region focus and selection
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRowHandleCore(IsValidRowHandle(value) ? value : (rows.Count == 0 ? InvalidRowHandle : focusedRowHandle), false); }
        }

        private void SetFocusedRowHandleCore(int handle, bool force)
        {
            int prev = focusedRowHandle;
            focusedRowHandle = handle;
            if (!OptionsSelection.MultiSelect && handle >= 0 && (selected.Count != 1 || selected[0] != handle))
            {
                selected.Clear();
                selected.Add(handle);
                SyncSelection();
                RaiseSelectionChanged();
            }
            SyncFocus();
            // The bound list's position follows the main view's focus, so editors bound to the same list show the focused row;
            // a manager that still stands beyond a list that became shorter (the grid heard the list's reset first) is left
            // to its own reset, since Mono's manager fails to leave its old row ("list position").
            BindingManagerBase manager = GridControl == null || GridControl.DataSource == null || GridControl.MainView != this ? null : GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember];
            if (manager != null && handle >= 0 && rows[handle] < manager.Count && manager.Position < manager.Count && manager.Position != rows[handle]) manager.Position = rows[handle];
            if ((prev != handle || force) && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { focusedColumn = value; SyncFocus(); }
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = rows.Count - 1; }

        public int[] GetSelectedRows()
        {
            List<int> r = new List<int>(selected);
            r.Sort();
            return r.ToArray();
        }

        public int SelectedRowsCount { get { return selected.Count; } }

        public bool IsRowSelected(int rowHandle) { return selected.Contains(rowHandle); }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle) || selected.Contains(rowHandle)) return;
            if (!OptionsSelection.MultiSelect) selected.Clear();
            selected.Add(rowHandle);
            SyncSelection();
            RaiseSelectionChanged();
        }

        public void UnselectRow(int rowHandle)
        {
            if (selected.Remove(rowHandle)) { SyncSelection(); RaiseSelectionChanged(); }
        }

        public void ClearSelection()
        {
            if (selected.Count == 0) return;
            selected.Clear();
            SyncSelection();
            RaiseSelectionChanged();
        }

        public void SelectAll()
        {
            if (!OptionsSelection.MultiSelect) return;
            selected.Clear();
            for (int i = 0; i < rows.Count; i++) selected.Add(i);
            SyncSelection();
            RaiseSelectionChanged();
        }

        /// <summary>Takes the selection the user made in the shown table.</summary>
        internal void SelectionFromControl(IEnumerable<int> handles)
        {
            List<int> now = new List<int>(handles);
            now.Sort();
            if (now.Count == selected.Count && new HashSet<int>(now).SetEquals(selected)) return;
            selected.Clear();
            selected.AddRange(now);
            RaiseSelectionChanged();
        }
        #endregion

        #region editing
        private BaseEdit cellEditor;

        private BaseEdit columnEditor;

        /// <summary>The open editor: an image combo opened by a click on its cell, the column's own editor (its repository
        /// item's) while its cell is edited, else the table's editing control.</summary>
        public Control ActiveEditor { get { return cellEditor ?? columnEditor ?? (Table == null ? null : Table.EditingControl); } }

        /// <summary>The editor of a column with its own repository item, open while the table edits its cell; it reads the typed text.</summary>
        internal BaseEdit ColumnEditor { get { return columnEditor; } }

        /// <summary>The table opened a cell for editing: a column with its own repository item gets that item's editor
        /// holding the cell's value; ShownEditor sees it as the active editor.</summary>
        internal void TableEditorShown(int rowHandle, GridColumn column)
        {
            TableEditorClosed();
            if (column != null && column.ColumnEdit != null) { columnEditor = column.ColumnEdit.CreateEditor(); columnEditor.ShowValue(GetRowCellValue(rowHandle, column)); }
            RaiseShownEditor();
        }

        internal void TableEditorClosed() { if (columnEditor != null) { columnEditor.Dispose(); columnEditor = null; } }
        public bool PostEditor()
        {
            if (cellEditor != null)
            {
                if (!Equals(GetFocusedRowCellValue(focusedColumn), cellEditor.EditValue)) SetRowCellValue(focusedRowHandle, focusedColumn, cellEditor.EditValue);
                return true;
            }
            if (Table != null && Table.IsCurrentCellInEditMode) return Table.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }
        public void CloseEditor() { PostEditor(); cellEditor = null; if (Table != null) Table.EndEdit(); }

        /// <summary>
        /// A click on an editable image combo cell: its editor opens with the cell's value (ShowingEditor may cancel,
        /// ShownEditor may change its items); one that cycles on a click moves to the next item and closes, another drops
        /// its list down over the cell; the value is posted to the row (at once where the editor's change handler posts
        /// it, else on closing).
        /// </summary>
        internal void CellClicked(int rowHandle, GridColumn column)
        {
            RepositoryItemImageComboBox combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            FocusedRowHandle = rowHandle;
            FocusedColumn = column;
            if (focusedRowHandle != rowHandle || !RaiseShowingEditor()) return;
            ImageComboBoxEdit editor = (ImageComboBoxEdit)combo.CreateEditor();
            editor.ShowValue(GetRowCellValue(rowHandle, column));
            cellEditor = editor;
            RaiseShownEditor();
            if (!combo.CycleOnSingleClick)
            {
                // A drop-down combo opens its list over the cell; the chosen item is posted when the list closes, and the
                // editor goes at once: a click after it (a double click's second) is the grid's, not a closed editor's.
                DataGridViewColumn dc = Table == null ? null : Table.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
                if (dc == null) { cellEditor = null; editor.Dispose(); return; }
                editor.Bounds = Table.GetCellDisplayRectangle(dc.Index, rowHandle, false);
                Table.Controls.Add(editor);
                editor.Closed += (s, e) => { if (cellEditor == editor) CloseEditor(); editor.Dispose(); };
                editor.ShowPopup();
                return;
            }
            editor.SelectNextItem();
            CloseEditor();
        }
        public void HideEditor() { if (Table != null) Table.CancelEdit(); }
        public void ShowEditor() { if (Table != null) Table.BeginEdit(true); }
        /// <summary>
        /// No row validation runs here, so this always returns true; DevExpress returns false when
        /// the focused row fails validation.
        /// </summary>
        public bool UpdateCurrentRow()
        {
            CloseEditor();
            DataRowView drv = GetFocusedRow() as DataRowView;
            if (drv != null && drv.IsEdit) drv.EndEdit();
            return true;
        }
        /// <summary>
        /// updateEditorValue is ignored: the table's RefreshEdit always reloads the cell's value
        /// into its editing control, which DevExpress does only when the argument is true.
        /// </summary>
        public void RefreshEditor(bool updateEditorValue) { if (Table != null) Table.RefreshEdit(); }
        /// <summary>
        /// Both methods ignore their arguments, drop the cached criteria results and repaint the
        /// whole table, where DevExpress repaints only the named row or cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) { InvalidateRows(); }
        public void RefreshRow(int rowHandle) { InvalidateRows(); }
        #endregion

        #region layout
        /// <summary>Writes the columns' place, width, sort and filter.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The XML written here has this stub's own shape, holding only the active filter and
            // each column's place, width, sort and filter; a layout saved by DevExpress holds far
            // more in another form, and RestoreLayoutFromStream reads only this shape.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("View");
                w.WriteAttributeString("Filter", activeFilterString);
                foreach (GridColumn c in columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                    w.WriteAttributeString("Filter", c.FilterInfo.FilterString);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Reads what SaveLayoutToStream wrote; columns are matched by Name, unknown ones are skipped.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            BeginUpdate();
            try
            {
                activeFilterString = doc.DocumentElement.GetAttribute("Filter");
                foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
                {
                    GridColumn c = columns.ColumnByName(e.GetAttribute("Name"));
                    if (c == null) continue;
                    c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                    c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                    c.SortIndex = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                    c.FilterInfo = new ColumnFilterInfo(e.GetAttribute("Filter"));
                }
            }
            finally { EndUpdate(); }
        }

        public void BestFitColumns() { foreach (GridColumn c in columns) if (c.Visible) BestFitColumn(c); }

        internal void BestFitColumn(GridColumn column)
        {
            if (Table == null) return;
            DataGridViewColumn dc = FindTableColumn(column);
            if (dc != null) { dc.Width = dc.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true); }
        }
        #endregion

        #region the shown table
        /// <summary>The grid control's table while this view is its main view.</summary>
        internal DataGridView Table { get { return GridControl != null && GridControl.MainView == this ? GridControl.Table : null; } }

        internal void ColumnsChanged() { LayoutChanged(); RefreshData(); }

        public override void BeginInit() { loading = true; }
        public override void EndInit() { loading = false; LayoutChanged(); RefreshData(); }

        /// <summary>Builds the table's columns from the shown columns, in VisibleIndex order.</summary>
        public virtual void LayoutChanged()
        {
            DataGridView t = Table;
            if (t == null || loading) return;
            // The table's own width changes while its columns are rebuilt (fill mode) are not
            // written back to the columns, or each would rebuild the table again.
            syncing = true;
            try { RebuildTableColumns(t); }
            finally { syncing = false; }
            ApplyViewOptions(t);
            SyncControl();
        }

        private void RebuildTableColumns(DataGridView t)
        {
            t.Columns.Clear();
            List<GridColumn> shown = VisibleColumns;
            foreach (GridColumn c in shown)
            {
                DataGridViewColumn dc = ColumnValueType(c) == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.Name = c.Name.Length > 0 ? c.Name : c.FieldName;
                dc.HeaderText = c.Caption;
                dc.ToolTipText = c.ToolTip;
                dc.Width = Math.Max(c.Width, Math.Max(c.MinWidth, 5));
                dc.Tag = c;
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                // an image combo's cell changes by its click (CellClicked), not by the table's own check box
                dc.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || c.ColumnEdit is RepositoryItemImageComboBox;
                dc.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (c.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                t.Columns.Add(dc);
                // Only a column fixed to the left is frozen; a column with FixedStyle.Right
                // scrolls with the others here, while DevExpress keeps it at the right edge.
                dc.Frozen = c.Fixed == FixedStyle.Left;
            }
        }

        internal virtual void ApplyViewOptions(DataGridView t)
        {
            t.MultiSelect = OptionsSelection.MultiSelect;
            t.ReadOnly = !OptionsBehavior.Editable;
        }

        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> shown = new List<GridColumn>();
                foreach (GridColumn c in columns) if (c.Visible) shown.Add(c);
                shown.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : columns.IndexOf(a).CompareTo(columns.IndexOf(b)));
                return shown;
            }
        }

        internal DataGridViewColumn FindTableColumn(GridColumn column)
        {
            if (Table == null) return null;
            foreach (DataGridViewColumn dc in Table.Columns) if (dc.Tag == column) return dc;
            return null;
        }

        private bool syncing;
        internal bool Syncing { get { return syncing; } }

        private void SyncControl()
        {
            DataGridView t = Table;
            if (t == null || loading) return;
            syncing = true;
            try
            {
                // A table without columns takes no rows (Mono throws); they come with its columns.
                if (t.RowCount != rows.Count && t.ColumnCount > 0) t.RowCount = rows.Count;
                t.Invalidate();
            }
            finally { syncing = false; }
            SyncSelection();
            SyncFocus();
        }

        private void SyncSelection()
        {
            DataGridView t = Table;
            if (t == null || loading || t.RowCount != rows.Count) return;
            syncing = true;
            try
            {
                // Mono's table can keep a row marked selected that its selected-rows list lost while the
                // binding reset its rows; clearing it then fails (ArgumentOutOfRangeException), so the row is
                // left as it is
                try { t.ClearSelection(); }
                catch (ArgumentOutOfRangeException) { }
                foreach (int h in selected) if (h < t.RowCount) t.Rows[h].Selected = true;
            }
            finally { syncing = false; }
        }

        private void SyncFocus()
        {
            DataGridView t = Table;
            if (t == null || loading || t.ColumnCount == 0 || !IsValidRowHandle(focusedRowHandle) || focusedRowHandle >= t.RowCount) return;
            DataGridViewColumn dc = focusedColumn == null ? null : FindTableColumn(focusedColumn);
            int col = dc != null ? dc.Index : (t.CurrentCell != null ? t.CurrentCell.ColumnIndex : 0);
            if (t.CurrentCell != null && t.CurrentCell.RowIndex == focusedRowHandle && t.CurrentCell.ColumnIndex == col) return;
            syncing = true;
            try { t.CurrentCell = t.Rows[focusedRowHandle].Cells[col]; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
            SyncSelection();
        }

        internal void InvalidateRows() { criteriaRows.Clear(); if (Table != null) Table.Invalidate(); }
        #endregion
    }
}
