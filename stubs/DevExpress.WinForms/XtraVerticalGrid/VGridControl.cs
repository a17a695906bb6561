// Stand-in for the DevExpress control library, written from the calling code: the vertical grid, which shows its
// rows top to bottom and one column per record of its DataSource, in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public RowProperties() { Format = new FormatInfo(); ImageIndex = -1; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo Format { get; private set; }
        public RepositoryItem RowEdit { get; set; }
        public int ImageIndex { get; set; }
    }

    public class VGridOptionsRow
    {
        public VGridOptionsRow() { AllowFocus = AllowMove = AllowSize = ShowInCustomizationForm = true; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    /// <summary>A row of the vertical grid; it may hold child rows.</summary>
    public class BaseRow
    {
        /// <summary>
        /// ChildRows gets a collection with no grid behind it, so rows added there never re-lay out
        /// the table in this stub. They show only at the next RowsChanged, while the library grid
        /// shows them at once.
        /// </summary>
        public BaseRow() { Properties = new RowProperties(); OptionsRow = new VGridOptionsRow(); ChildRows = new VGridRows(null); Expanded = true; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Expanded is a bare flag here, so changing it moves no rows until RowsChanged runs again.
        /// The library row expands or collapses on the spot.
        /// </summary>
        public bool Expanded { get; set; }
        public RowProperties Properties { get; private set; }
        public VGridOptionsRow OptionsRow { get; private set; }
        public VGridRows ChildRows { get; private set; }
    }

    public class EditorRow : BaseRow
    {
    }

    public class VGridRows : CollectionBase
    {
        private readonly VGridControl grid;
        internal VGridRows(VGridControl grid) { this.grid = grid; }
        public BaseRow this[int index] { get { return (BaseRow)List[index]; } }
        public int Add(BaseRow row) { return List.Add(row); }
        /// <summary>
        /// Only inserts re-lay out the table here. Removing or clearing rows leaves it as it was
        /// until RowsChanged runs, while the library grid updates on both.
        /// </summary>
        protected override void OnInsertComplete(int index, object value) { if (grid != null) grid.RowsChanged(); }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDataEventHandler(object sender, CustomDataEventArgs e);
    /// <summary>Asks for (IsGetData) or hands on the value of an unbound row in a record.</summary>
    public class CustomDataEventArgs : EventArgs
    {
        public CustomDataEventArgs(BaseRow row, int listSourceRowIndex, object value, bool isGetData) { Row = row; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGetData; }
        public BaseRow Row { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
    }

    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);
    public class CustomDrawRowHeaderCellEventArgs : EventArgs
    {
        public CustomDrawRowHeaderCellEventArgs(BaseRow row, AppearanceObject appearance, string caption) { Row = row; Appearance = appearance; Caption = caption; }
        public BaseRow Row { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string Caption { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, int recordIndex, int cellIndex, AppearanceObject appearance, string cellText)
        {
            Row = row; RecordIndex = recordIndex; CellIndex = cellIndex; Appearance = appearance; CellText = cellText;
        }
        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public int CellIndex { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }
    public enum TreeButtonStyle { Default, TreeView, ExplorerBar }

    public class VGridOptionsView
    {
        public VGridOptionsView() { ShowHorzLines = ShowVertLines = true; }
        public bool AutoScaleBands { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class VGridOptionsBehavior
    {
        public VGridOptionsBehavior() { Editable = true; }
        public bool Editable { get; set; }
    }

    /// <summary>Rows top to bottom, records left to right; values come from the record's field or the unbound-data handler.</summary>
    public class VGridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView table;
        private readonly List<BaseRow> shown = new List<BaseRow>();
        private readonly Dictionary<BaseRow, Dictionary<int, object>> values = new Dictionary<BaseRow, Dictionary<int, object>>();
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection properties;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            OptionsView = new VGridOptionsView();
            OptionsBehavior = new VGridOptionsBehavior();
            RepositoryItems = new RepositoryItemCollection();
            RowHeaderWidth = 100;
            RecordWidth = 100;
            table = new DataGridView();
            table.Dock = DockStyle.Fill;
            table.VirtualMode = true;
            table.AllowUserToAddRows = false;
            table.AllowUserToDeleteRows = false;
            table.ColumnHeadersVisible = false;
            table.BackgroundColor = SystemColors.Window;
            table.CellValueNeeded += (s, e) => { e.Value = e.RowIndex < shown.Count ? GetCellValue(shown[e.RowIndex], e.ColumnIndex) : null; };
            table.CellValuePushed += (s, e) => { if (e.RowIndex < shown.Count) SetCellValue(shown[e.RowIndex], e.ColumnIndex, e.Value); };
            table.CellFormatting += Table_CellFormatting;
            table.RowPrePaint += (s, e) => PaintHeader(e.RowIndex);
            table.DataError += (s, e) => { e.ThrowException = false; };
            Controls.Add(table);
        }

        public VGridRows Rows { get; private set; }
        public VGridOptionsView OptionsView { get; private set; }
        public VGridOptionsBehavior OptionsBehavior { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        /// <summary>
        /// LayoutStyle, TreeButtonStyle and ImageList are only kept in this stub, which always
        /// shows one column per record. The library grid's layout and row images follow them.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; }
        public TreeButtonStyle TreeButtonStyle { get; set; }
        public object ImageList { get; set; }
        public int RecordWidth { get; set; }
        public int RowHeaderWidth { get; set; }

        public event CustomDataEventHandler CustomUnboundData;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                list = value == null ? null : ListBindingHelper.GetList(value) as IList;
                properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
                values.Clear();
                RowsChanged();
            }
        }

        /// <summary>
        /// BeginInit does nothing here, so each row inserted before EndInit already re-lays out the
        /// table. The library control holds such updates back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { RowsChanged(); }

        public BaseRow GetRowByFieldName(string fieldName)
        {
            foreach (BaseRow r in AllRows(Rows)) if (r.Properties.FieldName == fieldName) return r;
            return null;
        }

        private static IEnumerable<BaseRow> AllRows(VGridRows rows)
        {
            foreach (BaseRow r in rows)
            {
                yield return r;
                foreach (BaseRow c in AllRows(r.ChildRows)) yield return c;
            }
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            if (list == null || recordIndex < 0 || recordIndex >= list.Count) return null;
            if (row.Properties.UnboundType != UnboundColumnType.Bound)
            {
                Dictionary<int, object> store;
                object stored = null;
                if (values.TryGetValue(row, out store)) store.TryGetValue(recordIndex, out stored);
                CustomDataEventArgs e = new CustomDataEventArgs(row, recordIndex, stored, true);
                if (CustomUnboundData != null) CustomUnboundData(this, e);
                return e.Value;
            }
            PropertyDescriptor pd = row.Properties.FieldName == null ? null : properties.Find(row.Properties.FieldName, true);
            return pd == null ? null : pd.GetValue(list[recordIndex]);
        }

        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (list == null || recordIndex < 0 || recordIndex >= list.Count) return;
            if (row.Properties.UnboundType != UnboundColumnType.Bound)
            {
                Dictionary<int, object> store;
                if (!values.TryGetValue(row, out store)) values[row] = store = new Dictionary<int, object>();
                store[recordIndex] = value;
                if (CustomUnboundData != null) CustomUnboundData(this, new CustomDataEventArgs(row, recordIndex, value, false));
            }
            else
            {
                PropertyDescriptor pd = row.Properties.FieldName == null ? null : properties.Find(row.Properties.FieldName, true);
                if (pd != null && !pd.IsReadOnly) pd.SetValue(list[recordIndex], value);
            }
            table.Invalidate();
        }

        /// <summary>Lays out the rows (children under expanded parents) and one column per record.</summary>
        internal void RowsChanged()
        {
            shown.Clear();
            AddShown(Rows);
            table.Columns.Clear();
            int records = list == null ? 0 : list.Count;
            for (int i = 0; i < records; i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Width = RecordWidth;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                table.Columns.Add(c);
            }
            table.ReadOnly = !OptionsBehavior.Editable;
            table.RowHeadersWidth = Math.Max(RowHeaderWidth, 4);
            // With no records the table gets no rows, so not even the row captions appear. The
            // library grid shows its row headers without data.
            table.RowCount = records == 0 ? 0 : shown.Count;
            for (int r = 0; r < table.RowCount; r++)
            {
                table.Rows[r].ReadOnly = shown[r].Properties.ReadOnly;
                table.Rows[r].HeaderCell.Value = shown[r].Properties.Caption;
            }
        }

        private void AddShown(VGridRows rows)
        {
            foreach (BaseRow r in rows)
            {
                shown.Add(r);
                if (r.Expanded) AddShown(r.ChildRows);
            }
        }

        private void Table_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count) return;
            BaseRow row = shown[e.RowIndex];
            string text = row.Properties.Format.GetDisplayText(e.Value);
            AppearanceObject appearance = new AppearanceObject();
            CustomDrawRowValueCellEventArgs args = new CustomDrawRowValueCellEventArgs(row, e.ColumnIndex, 0, appearance, text);
            if (CustomDrawRowValueCell != null) CustomDrawRowValueCell(this, args);
            // Handled is never read here: the cell still takes the handler's CellText and
            // appearance and the table draws it. The library skips its own drawing once a handler
            // sets Handled, and PaintHeader treats headers the same way.
            e.Value = args.CellText;
            e.FormattingApplied = true;
            ApplyAppearance(appearance, e.CellStyle);
        }

        private void PaintHeader(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= shown.Count || CustomDrawRowHeaderCell == null) return;
            BaseRow row = shown[rowIndex];
            AppearanceObject appearance = new AppearanceObject();
            CustomDrawRowHeaderCellEventArgs args = new CustomDrawRowHeaderCellEventArgs(row, appearance, row.Properties.Caption);
            CustomDrawRowHeaderCell(this, args);
            DataGridViewRowHeaderCell header = table.Rows[rowIndex].HeaderCell;
            if (!Equals(header.Value, args.Caption)) header.Value = args.Caption;
            ApplyAppearance(appearance, header.Style);
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Options.UseBackColor) style.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) style.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) style.Font = appearance.Font;
        }
    }
}
