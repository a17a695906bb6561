// Stand-in for the DevExpress control library, written from the calling code: the table view of a grid control,
// its options, appearances, menus and hit test.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the table view of a grid by carrying its options and appearances onto a WinForms
    /// DataGridView, which the DevExpress grid does not use, since it draws itself:
    /// ApplyViewOptions copies settings to the table, ApplyConditions and DrawRowIndicator colour
    /// and paint cells, CalcHitInfo maps the table's hit test, and a right click on a header builds
    /// the column menu, whose sort items reorder the view.
    /// </summary>
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum DetailExpandButtonMode { Default, AlwaysEnabled, CheckDefaultDetail, CheckAllDetails }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public class GridOptionsView
    {
        internal ColumnView view;
        private bool showIndicator = true, showColumnHeaders = true, showHorzLines = true, showVertLines = true;

        public GridOptionsView() { ShowGroupPanel = true; ColumnAutoWidth = true; ShowGroupExpandCollapseButtons = true; ShowDetailButtons = true; }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Changed(); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; Changed(); } }
        public bool ShowVertLines { get { return showVertLines; } set { showVertLines = value; Changed(); } }
        /// <summary>
        /// Unlike the four options above and unlike DevExpress, setting this or any later option
        /// here does not make the view redo its layout.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public bool ShowDetailButtons { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ColumnAutoWidth { get; set; }
        private void Changed() { if (view != null) view.LayoutChanged(); }
    }

    public class GridOptionsCustomization
    {
        public GridOptionsCustomization() { AllowSort = AllowFilter = AllowGroup = true; }
        public bool AllowSort { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowRowSizing { get; set; }
    }

    public class GridOptionsMenu
    {
        public GridOptionsMenu() { EnableColumnMenu = EnableFooterMenu = EnableGroupPanelMenu = true; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridOptionsDetail
    {
        public GridOptionsDetail() { EnableMasterViewMode = true; }
        public bool EnableMasterViewMode { get; set; }
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool AllowZoomDetail { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailExpand { get; set; }
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            Row = new AppearanceObject(); SelectedRow = new AppearanceObject(); FocusedRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject(); GroupRow = new AppearanceObject(); GroupPanel = new AppearanceObject();
            GroupFooter = new AppearanceObject(); FooterPanel = new AppearanceObject();
        }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
        public AppearanceObject FooterPanel { get; private set; }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridMenuType menuType, GridViewMenu menu, Point point) { MenuType = menuType; Menu = menu; Point = point; Allow = true; }
        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : RowCellCustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle)
            : base(graphics, bounds, appearance, rowHandle, null, null, string.Empty)
        {
            Info = new IndicatorObjectInfoArgs();
        }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    /// <summary>What the row indicator (row header) shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        public IndicatorObjectInfoArgs() { ImageIndex = -1; }
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    /// <summary>Lets the handler set the colours of one cell before it is shown.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A table of rows and columns.</summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsView.view = this;
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsDetail = new GridOptionsDetail();
            base.OptionsSelection = new GridOptionsSelection();
            Appearance = new GridViewAppearances();
            FormatConditions = new StyleFormatConditionCollection(this);
            GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
        }

        /// <summary>Where the tabs of detail views would stand; kept only (the stand-in shows no detail views).</summary>
        public DevExpress.XtraTab.TabHeaderLocation DetailTabHeaderLocation { get; set; }

        public GridView(GridControl gridControl) : this() { GridControl = gridControl; }

        public GridOptionsView OptionsView { get; private set; }
        /// <summary>The width of the row indicator; a banded view gives it to its row headers.</summary>
        public int IndicatorWidth { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public GridViewAppearances Appearance { get; private set; }
        public StyleFormatConditionCollection FormatConditions { get; private set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        /// <summary>Text of the empty group panel; kept only (the group panel is not drawn).</summary>
        public string GroupPanelText { get; set; }
        /// <summary>Number of grouped columns set by the designer (this grid shows rows ungrouped).</summary>
        public int GroupCount { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int BestFitMaxRowCount { get; set; }
        public int RowHeight { get; set; }

        public event GridMenuEventHandler ShowGridMenu;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowFilterEventHandler CustomRowFilter;
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>Whether the row has a cell in a group footer: only grouped rows do, and this view groups none.</summary>
        public virtual bool IsExistAnyRowFooterCell(int RowHandle) { return false; }

        internal override List<int> ApplyCustomFilter(List<int> sourceRows)
        {
            if (CustomRowFilter == null) return sourceRows;
            List<int> result = new List<int>();
            foreach (int r in sourceRows)
            {
                RowFilterEventArgs e = new RowFilterEventArgs(r);
                CustomRowFilter(this, e);
                if (!e.Handled || e.Visible) result.Add(r);
            }
            return result;
        }

        internal override void ApplyViewOptions(DataGridView t)
        {
            base.ApplyViewOptions(t);
            t.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            t.RowHeadersVisible = OptionsView.ShowIndicator;
            t.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            // Columns are sized by their headers; without them (where Mono's table sizes them by their cells' borders) a drag selects.
            t.AllowUserToResizeColumns = OptionsView.ShowColumnHeaders;
            t.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            t.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (OptionsView.ColumnAutoWidth) foreach (DataGridViewColumn dc in t.Columns) dc.FillWeight = Math.Max(1, dc.Width);
            t.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
            if (!Appearance.Row.BackColor.IsEmpty) t.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
            if (Appearance.Row.Options.UseFont) t.DefaultCellStyle.Font = Appearance.Row.Font;
            if (!Appearance.SelectedRow.BackColor.IsEmpty) t.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            if (!Appearance.FocusedRow.BackColor.IsEmpty) t.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (!Appearance.FocusedRow.ForeColor.IsEmpty) t.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
        }

        /// <summary>Colours a cell by the format conditions its row (or the cell) meets, then by the RowCellStyle handler.</summary>
        internal void ApplyConditions(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            foreach (StyleFormatCondition c in FormatConditions)
            {
                if (!c.ApplyToRow && c.Column != column) continue;
                if (!ConditionMet(c, rowHandle)) continue;
                if (c.Appearance.Options.UseForeColor) style.ForeColor = c.Appearance.ForeColor;
                if (c.Appearance.Options.UseBackColor) style.BackColor = c.Appearance.BackColor;
                if (c.Appearance.Options.UseFont) style.Font = c.Appearance.Font;
            }
            if (RowCellStyle == null) return;
            // The handler gets a new, empty appearance rather than the cell's current appearance
            // as in DevExpress, so only what the handler sets is copied onto the cell style.
            RowCellStyleEventArgs e = new RowCellStyleEventArgs(rowHandle, column, new AppearanceObject());
            RowCellStyle(this, e);
            if (e.Appearance.Options.UseForeColor) style.ForeColor = e.Appearance.ForeColor;
            if (e.Appearance.Options.UseBackColor) style.BackColor = e.Appearance.BackColor;
            if (e.Appearance.Options.UseFont) style.Font = e.Appearance.Font;
        }

        private bool ConditionMet(StyleFormatCondition c, int rowHandle)
        {
            // Only Equal, NotEqual and Expression are evaluated in this stub; every other
            // condition, such as Between or Greater, gives false, whereas DevExpress evaluates
            // them.
            switch (c.Condition)
            {
                case FormatConditionEnum.Equal: return c.Column != null && Equals(GetRowCellValue(rowHandle, c.Column), c.Value1);
                case FormatConditionEnum.NotEqual: return c.Column != null && !Equals(GetRowCellValue(rowHandle, c.Column), c.Value1);
                case FormatConditionEnum.Expression: return !string.IsNullOrEmpty(c.Expression) && RowMeets(rowHandle, c.Expression);
            }
            return false;
        }

        internal bool DrawRowIndicator(DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawRowIndicator == null) return false;
            AppearanceObject appearance = new AppearanceObject();
            appearance.Font = e.CellStyle.Font;
            RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, e.RowIndex);
            CustomDrawRowIndicator(this, args);
            if (args.Handled) return true;
            // When the handler leaves the indicator unhandled, this stub draws only the background
            // and left-aligned text and ignores Info.ImageIndex, while DevExpress also draws the
            // indicator image.
            e.PaintBackground(e.CellBounds, false);
            if (!string.IsNullOrEmpty(args.Info.DisplayText))
                TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, appearance.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            return true;
        }

        /// <summary>Where a point of the grid control lies: in which row and column.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            DataGridView t = Table;
            if (t == null) return info;
            DataGridView.HitTestInfo hit = t.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            if (hit.ColumnIndex >= 0) info.Column = t.Columns[hit.ColumnIndex].Tag as GridColumn;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                // Every other table area, including space below the last row, becomes EmptyRow
                // here; DevExpress tells many more areas apart.
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }

        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            List<GridColumn> result = new List<GridColumn>();
            DataGridView t = Table;
            if (t == null) return result.ToArray();
            foreach (DataGridViewCell cell in t.SelectedCells)
                if (cell.RowIndex == rowHandle && t.Columns[cell.ColumnIndex].Tag is GridColumn) result.Add((GridColumn)t.Columns[cell.ColumnIndex].Tag);
            return result.ToArray();
        }

        public GridCell[] GetSelectedCells()
        {
            List<GridCell> result = new List<GridCell>();
            DataGridView t = Table;
            if (t == null) return result.ToArray();
            foreach (DataGridViewCell cell in t.SelectedCells)
                if (t.Columns[cell.ColumnIndex].Tag is GridColumn) result.Add(new GridCell(cell.RowIndex, (GridColumn)t.Columns[cell.ColumnIndex].Tag));
            return result.ToArray();
        }

        /// <summary>Right click: the column menu on a header (with the built-in sort and best-fit items), the row menu elsewhere.</summary>
        internal void RaiseShowGridMenu(Point point)
        {
            GridHitInfo hit = CalcHitInfo(point);
            GridViewMenu menu = null;
            GridMenuType type = GridMenuType.Row;
            if (hit.HitTest == GridHitTest.Column && hit.Column != null)
            {
                if (!OptionsMenu.EnableColumnMenu) return;
                type = GridMenuType.Column;
                menu = new GridViewColumnMenu(this, hit.Column);
            }
            GridMenuEventArgs e = new GridMenuEventArgs(type, menu, point);
            if (ShowGridMenu != null) ShowGridMenu(this, e);
            if (menu != null && e.Allow && Table != null) menu.ShowPopup(Table, point);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    public enum GridHitTest { None, EmptyRow, RowCell, RowIndicator, Column }

    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = ColumnView.InvalidRowHandle; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public bool InRow { get { return RowHandle >= 0 && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator); } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    using DevExpress.Data;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraGrid.Views.Grid;

    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; private set; }
    }

    /// <summary>The menu of a column header: sorting, group panel, column chooser, filter editor, best fit.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view)
        {
            Column = column;
            bool sortable = view.OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DevExpress.Utils.DefaultBoolean.False;
            Add(GridStringId.MenuColumnSortAscending, sortable, (s, e) => Sort(ColumnSortOrder.Ascending));
            Add(GridStringId.MenuColumnSortDescending, sortable, (s, e) => Sort(ColumnSortOrder.Descending));
            Add(GridStringId.MenuColumnClearSorting, sortable && column.SortOrder != ColumnSortOrder.None, (s, e) => Sort(ColumnSortOrder.None));
            Add(GridStringId.MenuColumnGroupBox, view.OptionsMenu.EnableGroupPanelMenu, (s, e) => view.OptionsView.ShowGroupPanel = !view.OptionsView.ShowGroupPanel).BeginGroup = true;
            // Column Chooser and Filter Editor get no click handler, so choosing them does nothing
            // in this stub, unlike DevExpress, which opens the column chooser and the filter
            // editor.
            Add(GridStringId.MenuColumnColumnCustomization, true, null);
            Add(GridStringId.MenuColumnFilterEditor, view.OptionsFilter.AllowFilterEditor, null);
            Add(GridStringId.MenuColumnBestFit, true, (s, e) => column.BestFit());
        }

        public GridColumn Column { get; private set; }

        private DXMenuItem Add(GridStringId id, bool enabled, EventHandler click)
        {
            DXMenuItem item = new DXMenuItem(GridLocalizer.Active.GetLocalizedString(id), click);
            item.Tag = id;
            item.Enabled = enabled;
            Items.Add(item);
            return item;
        }

        private void Sort(ColumnSortOrder order)
        {
            View.BeginSort();
            foreach (GridColumn c in View.Columns) if (c != Column) c.SortOrder = ColumnSortOrder.None;
            Column.SortOrder = order;
            View.EndSort();
            View.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroupBox,
        MenuColumnColumnCustomization, MenuColumnFilterEditor, MenuColumnBestFit
    }

    /// <summary>The texts of the grid's own menu items.</summary>
    public class GridLocalizer
    {
        private static GridLocalizer active = new GridLocalizer();
        public static GridLocalizer Active { get { return active; } set { active = value ?? new GridLocalizer(); } }

        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending: return "Sort Descending";
                case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
                case GridStringId.MenuColumnGroupBox: return "Group By Box";
                case GridStringId.MenuColumnColumnCustomization: return "Column Chooser";
                case GridStringId.MenuColumnFilterEditor: return "Filter Editor...";
                case GridStringId.MenuColumnBestFit: return "Best Fit";
            }
            return id.ToString();
        }
    }
}
