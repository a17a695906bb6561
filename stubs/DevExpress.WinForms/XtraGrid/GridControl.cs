// Stand-in for the DevExpress control library, written from the calling code: the grid control, which shows its main
// view's rows in a DataGridView, plus the style conditions and enums of the XtraGrid namespace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Expression }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>Gives a row (or cell) its appearance when its value meets the condition.</summary>
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }
        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Value1 { get; set; }
        public string Expression { get; set; }
        public bool ApplyToRow { get; set; }
    }

    public class StyleFormatConditionCollection : CollectionBase
    {
        private readonly ColumnView view;
        internal StyleFormatConditionCollection(ColumnView view) { this.view = view; }
        public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
        public int Add(StyleFormatCondition condition) { return List.Add(condition); }
        public void AddRange(StyleFormatCondition[] conditions) { foreach (StyleFormatCondition c in conditions) Add(c); }
        protected override void OnInsertComplete(int index, object value) { view.RefreshData(); }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        private readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
        /// <summary>The views of the stand-in are all table views (GridView or BandedGridView).</summary>
        public GridView this[int index] { get { return (GridView)List[index]; } }
        public int Add(BaseView view) { return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) if (!List.Contains(v)) Add(v); }
        public bool Contains(BaseView view) { return List.Contains(view); }
        protected override void OnInsertComplete(int index, object value) { ((BaseView)value).GridControl = owner; }
    }

    /// <summary>Shows the rows of its DataSource through its main view.</summary>
    public class GridControl : UserControl, ISupportInitialize, IPrintable
    {
        private readonly DataGridView table;
        private object dataSource;
        private string dataMember = string.Empty;
        private BaseView mainView;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new ControlNavigator();
            table = new DataGridView();
            table.Dock = DockStyle.Fill;
            table.VirtualMode = true;
            table.AllowUserToAddRows = false;
            table.AllowUserToDeleteRows = false;
            table.AllowUserToResizeRows = false;
            table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            table.BackgroundColor = SystemColors.Window;
            table.RowHeadersWidth = 24;
            table.CellValueNeeded += Table_CellValueNeeded;
            table.CellValuePushed += Table_CellValuePushed;
            table.CellValidating += Table_CellValidating;
            table.CellFormatting += Table_CellFormatting;
            table.CellPainting += Table_CellPainting;
            table.CurrentCellChanged += Table_CurrentCellChanged;
            table.SelectionChanged += Table_SelectionChanged;
            table.ColumnHeaderMouseClick += Table_ColumnHeaderMouseClick;
            table.CellBeginEdit += Table_CellBeginEdit;
            table.CellMouseClick += (s, e) => { ColumnView v = View; GridColumn c = ColumnAt(e.ColumnIndex); if (v != null && c != null && e.RowIndex >= 0 && e.Button == MouseButtons.Left) v.CellClicked(e.RowIndex, c); };
            table.EditingControlShowing += (s, e) => { ColumnView v = View; if (v != null && table.CurrentCell != null) v.TableEditorShown(table.CurrentCell.RowIndex, ColumnAt(table.CurrentCell.ColumnIndex)); };
            table.CellEndEdit += (s, e) => { ColumnView v = View; if (v != null) v.TableEditorClosed(); };
            table.CurrentCellDirtyStateChanged += (s, e) => { if (table.CurrentCell is DataGridViewCheckBoxCell) table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            table.DataError += (s, e) => { e.ThrowException = false; };
            table.ColumnWidthChanged += (s, e) => { GridColumn c = e.Column.Tag as GridColumn; if (c != null && View != null && !View.Syncing) c.Width = e.Column.Width; };
            table.Click += (s, e) => { OnClick(e); if (mainView != null) mainView.RaiseClick(e); };
            table.DoubleClick += (s, e) => { OnDoubleClick(e); if (mainView != null) mainView.RaiseDoubleClick(e); };
            table.MouseDown += (s, e) => OnMouseDown(e);
            table.MouseMove += (s, e) => OnMouseMove(e);
            table.MouseUp += Table_MouseUp;
            table.CellMouseDown += (s, e) => { dragAnchor = e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0 ? new Point(e.ColumnIndex, e.RowIndex) : NoCell; dragEnd = dragAnchor; };
            table.CellMouseMove += Table_CellMouseMove;
            table.MouseWheel += (s, e) => { OnMouseWheel(e); if (mainView != null) mainView.RaiseMouseWheel(e); };
            table.DragOver += (s, e) => OnDragOver(e);
            table.DragDrop += (s, e) => OnDragDrop(e);
            table.DragEnter += (s, e) => OnDragEnter(e);
            table.GiveFeedback += (s, e) => OnGiveFeedback(e);
            Controls.Add(table);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ColumnView v = View;
            if (v != null) v.RaiseLoadedFocus();
        }

        internal DataGridView Table { get { return table; } }
        private ColumnView View { get { return mainView as ColumnView; } }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public ControlNavigator EmbeddedNavigator { get; private set; }
        public bool UseEmbeddedNavigator { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(this)); } }
        private DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;

        /// <summary>
        /// FocusedView here is always the main view, while in the DevExpress grid it is whichever
        /// view holds focus, which can be a detail view of a master-detail grid.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } }
        public BaseView DefaultView { get { return mainView; } }

        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; table.AllowDrop = value; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) { table.Columns.Clear(); return; }
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
                ColumnView cv = value as ColumnView;
                if (cv != null) { cv.DataSourceChanged(); cv.LayoutChanged(); cv.RefreshData(); }
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; DataBind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; DataBind(); }
        }

        private void DataBind()
        {
            foreach (BaseView v in ViewCollection) { ColumnView cv = v as ColumnView; if (cv != null) cv.DataSourceChanged(); }
            if (View != null) View.LayoutChanged();
        }

        public void RefreshDataSource() { if (View != null) View.RefreshData(); }
        public void ForceInitialize() { if (View != null) { View.LayoutChanged(); View.RefreshData(); } }
        public void BeginUpdate() { if (View != null) View.BeginUpdate(); }
        public void EndUpdate() { if (View != null) View.EndUpdate(); }

        /// <summary>
        /// BeginInit does nothing in this stub, so settings made before EndInit take effect at
        /// once. The DevExpress grid defers them until EndInit. EndInit here only lays out and
        /// refreshes the main view.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { if (View != null) { View.LayoutChanged(); View.RefreshData(); } }

        #region export and print
        /// <summary>The shown columns' captions and the rows' display texts, one line per row, tab separated.</summary>
        internal List<string> TextLines()
        {
            List<string> lines = new List<string>();
            ColumnView v = View;
            if (v == null) return lines;
            List<GridColumn> shown = v.VisibleColumns;
            List<string> cells = new List<string>();
            foreach (GridColumn c in shown) cells.Add(c.Caption);
            lines.Add(string.Join("\t", cells.ToArray()));
            for (int r = 0; r < v.RowCount; r++)
            {
                cells.Clear();
                foreach (GridColumn c in shown) cells.Add(v.GetRowCellDisplayText(r, c));
                lines.Add(string.Join("\t", cells.ToArray()));
            }
            return lines;
        }

        /// <summary>
        /// Every ExportTo method writes the same UTF-8 text, whatever format its name gives. That
        /// text is a tab-separated line of the visible column captions, then one line of display
        /// texts per row. The DevExpress grid writes a real HTML, MHT, PDF, RTF or XLS file for
        /// each.
        /// </summary>
        private void Export(string fileName) { File.WriteAllLines(fileName, TextLines().ToArray(), Encoding.UTF8); }

        public void ExportToText(string fileName) { Export(fileName); }
        public void ExportToHtml(string fileName) { Export(fileName); }
        public void ExportToMht(string fileName) { Export(fileName); }
        public void ExportToPdf(string fileName) { Export(fileName); }
        public void ExportToRtf(string fileName) { Export(fileName); }
        public void ExportToXls(string fileName) { Export(fileName); }

        void IPrintable.AddToDocument(PrintingSystem printingSystem)
        {
            foreach (string line in TextLines()) printingSystem.AddLine(line);
        }
        #endregion

        #region table events
        private void Table_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView v = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null) return;
            object value = v.GetRowCellValue(e.RowIndex, c);
            // a check box is ticked for true or a stored 1
            if (table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) value = value is bool ? value : DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection.ValuesEqual(value, true);
            e.Value = value;
        }

        private void Table_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            ColumnView v = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            object value = typedCell == new Point(e.ColumnIndex, e.RowIndex) ? typedValue : e.Value;
            typedCell = NoCell;
            // Mono's table pushes the value of every cell whose editor was open; an editor left unchanged changes no cell.
            if (v != null && c != null && !Equals(v.GetRowCellValue(e.RowIndex, c), value)) v.SetRowCellValue(e.RowIndex, c, value);
        }

        private static readonly Point NoCell = new Point(-1, -1);
        private object typedValue;
        private Point typedCell = NoCell;

        /// <summary>A typed cell text is read by the column's editor, which keeps what the text does not tell (a time keeps
        /// its date); that value is pushed to the row (Mono's table raises no CellParsing).</summary>
        private void Table_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            typedCell = NoCell;
            ColumnView v = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            // The column's open editor (its settings as ShownEditor left them) reads the text.
            DevExpress.XtraEditors.TextEdit editor = v == null || c == null || c.ColumnEdit == null || !table.IsCurrentCellInEditMode ? null : v.ColumnEditor as DevExpress.XtraEditors.TextEdit;
            if (editor == null) return;
            editor.Text = Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture);
            typedValue = editor.EditValue;
            typedCell = new Point(e.ColumnIndex, e.RowIndex);
        }

        private void Table_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ColumnView v = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null || e.RowIndex < 0) return;
            if (!(table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = ColumnView.FormatValue(c, e.Value);
                e.FormattingApplied = true;
            }
            GridView gv = v as GridView;
            if (gv != null) gv.ApplyConditions(e.RowIndex, c, e.CellStyle);
        }

        private void Table_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            ColumnView v = View;
            if (v == null || e.RowIndex < 0) return;
            if (e.ColumnIndex < 0)
            {
                GridView gv = v as GridView;
                if (gv != null) e.Handled = gv.DrawRowIndicator(e);
                return;
            }
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || !v.HasCustomDrawCell) return;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            appearance.ForeColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex, c, v.GetRowCellValue(e.RowIndex, c), Convert.ToString(e.FormattedValue));
            v.RaiseCustomDrawCell(args);
            if (args.Handled) { e.Handled = true; return; }
            // a check box cell keeps its box
            if (table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            e.PaintBackground(e.CellBounds, true);
            // Mono paints no selection background there; the text's colour is the selection's.
            using (SolidBrush back = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(back, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            Rectangle text = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.Font ?? table.Font, text, appearance.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        private void Table_CurrentCellChanged(object sender, EventArgs e)
        {
            ColumnView v = View;
            if (v == null || v.Syncing || table.CurrentCell == null) return;
            int row = table.CurrentCell.RowIndex;
            v.FocusedColumn = ColumnAt(table.CurrentCell.ColumnIndex);
            v.FocusedRowHandle = row;
        }

        private void Table_SelectionChanged(object sender, EventArgs e)
        {
            ColumnView v = View;
            if (v == null || v.Syncing) return;
            List<int> rows = new List<int>();
            foreach (DataGridViewRow r in table.SelectedRows) rows.Add(r.Index);
            foreach (DataGridViewCell cell in table.SelectedCells) if (!rows.Contains(cell.RowIndex)) rows.Add(cell.RowIndex);
            v.SelectionFromControl(rows);
        }

        private void Table_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView v = View as GridView;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (v == null || c == null || e.Button != MouseButtons.Left || !v.OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DevExpress.Utils.DefaultBoolean.False) return;
            ColumnSortOrder order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            v.BeginSort();
            // Holding Ctrl keeps the other columns' sort, so a Ctrl-click adds this column to the
            // sort. In the DevExpress grid, Shift-click does that, and Ctrl-click clears the
            // column's sort.
            if ((ModifierKeys & Keys.Control) == 0) foreach (GridColumn other in v.Columns) if (other != c) other.SortOrder = ColumnSortOrder.None;
            c.SortOrder = order;
            v.EndSort();
            v.LayoutChanged();
        }

        private void Table_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ColumnView v = View;
            // An image combo cell is no text: its editor opens on a click (ColumnView.CellClicked).
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c != null && c.ColumnEdit is RepositoryItemImageComboBox) { e.Cancel = true; return; }
            if (v != null && !v.RaiseShowingEditor()) e.Cancel = true;
        }

        private Point dragAnchor = NoCell, dragEnd = NoCell;

        /// <summary>A drag with the left button from a cell selects the cells (or rows) from that cell to the one under the mouse.</summary>
        private void Table_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            Point cell = new Point(e.ColumnIndex, e.RowIndex);
            if (e.Button != MouseButtons.Left || dragAnchor == NoCell || !table.MultiSelect || e.RowIndex < 0 || e.ColumnIndex < 0 || cell == dragEnd) return;
            dragEnd = cell;
            table.ClearSelection();
            for (int r = Math.Min(dragAnchor.Y, cell.Y); r <= Math.Max(dragAnchor.Y, cell.Y); r++)
            {
                if (table.SelectionMode != DataGridViewSelectionMode.CellSelect) { table.Rows[r].Selected = true; continue; }
                for (int c = Math.Min(dragAnchor.X, cell.X); c <= Math.Max(dragAnchor.X, cell.X); c++) table.Rows[r].Cells[c].Selected = true;
            }
        }

        private void Table_MouseUp(object sender, MouseEventArgs e)
        {
            dragAnchor = dragEnd = NoCell;
            OnMouseUp(e);
            if (mainView != null) mainView.RaiseMouseUp(e);
            GridView gv = View as GridView;
            if (gv != null && e.Button == MouseButtons.Right) gv.RaiseShowGridMenu(e.Location);
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < table.Columns.Count ? table.Columns[index].Tag as GridColumn : null;
        }
        #endregion
    }

    /// <summary>The record navigator under the grid; the stand-in does not show one.</summary>
    public class ControlNavigator
    {
        public string Name { get; set; }
    }
}
