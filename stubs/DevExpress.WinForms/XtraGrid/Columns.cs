// Stand-in for the DevExpress control library, written from the calling code: the columns of a grid view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Each column learns its view through the internal view field, which GridColumnCollection sets
    /// when the column is inserted and clears when it is removed. Most setters then call the view
    /// to redo the layout (Changed) or refresh the data (DataChanged), and they skip that call
    /// while the column has no view. A column made visible before it joins a view gets VisibleIndex
    /// 0 and the placeOnAdd flag, so that on insert the collection moves it to the view's next
    /// visible place. SortIndex and SortOrder are set together on each column to stay consistent.
    /// The sort-info collection stores no list of its own: it rebuilds the ordered list from the
    /// columns each time it is read.
    /// </summary>
    public enum FixedStyle { None, Left, Right }

    /// <summary>A column of a grid view: a field of the data source or an unbound column.</summary>
    public class GridColumn : Component
    {
        private string name = string.Empty;
        private string fieldName = string.Empty;
        private string caption;
        private int visibleIndex = -1;
        private int width = 75;
        private int sortIndex = -1;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        private UnboundColumnType unboundType = UnboundColumnType.Bound;
        internal ColumnView view;
        internal bool placeOnAdd;

        /// <summary>Position of the column in its view's columns; -1 when it is in none.</summary>
        public int ColumnHandle { get { return view == null ? -1 : view.Columns.IndexOf(this); } }

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            DisplayFormat = new FormatInfo();
            GroupFormat = new FormatInfo();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
        }

        public string Name { get { return name; } set { name = value ?? string.Empty; } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public string ToolTip { get; set; }
        public string CustomizationCaption { get; set; }
        public object Tag { get; set; }
        private RepositoryItem columnEdit;
        /// <summary>The column's editor; the shown table takes it again (an image combo's cell changes only by its click).</summary>
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo GroupFormat { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public int MinWidth { get; set; }
        public ColumnView View { get { return view; } }
        public int AbsoluteIndex { get { return view == null ? -1 : view.Columns.IndexOf(this); } }

        public UnboundColumnType UnboundType { get { return unboundType; } set { unboundType = value; Changed(); } }

        public int Width { get { return width; } set { width = value; Changed(); } }
        private FixedStyle fixedStyle;
        /// <summary>A column fixed to the left stays in place when the table scrolls sideways.</summary>
        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; Changed(); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value && visibleIndex < 0)
                {
                    VisibleIndex = view == null ? 0 : view.NextVisibleIndex();
                    placeOnAdd = view == null;
                }
                else if (!value) VisibleIndex = -1;
            }
        }

        /// <summary>Place among the shown columns; below zero hides the column.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; placeOnAdd = false; Changed(); }
        }

        public int SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; if (value < 0) sortOrder = ColumnSortOrder.None; else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending; DataChanged(); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                if (value == ColumnSortOrder.None) sortIndex = -1;
                else if (sortIndex < 0) sortIndex = view == null ? 0 : view.NextSortIndex();
                DataChanged();
            }
        }

        /// <summary>Filter set on the column; the view shows only the rows that pass it.</summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value ?? ColumnFilterInfo.Empty; DataChanged(); if (view != null) view.RaiseColumnFilterChanged(); }
        }

        public void ClearFilter() { FilterInfo = ColumnFilterInfo.Empty; }

        public void BestFit() { if (view != null) view.BestFitColumn(this); }

        private void Changed() { if (view != null) view.LayoutChanged(); }
        private void DataChanged() { if (view != null) view.RefreshData(); }

        public override string ToString() { return Caption; }
    }

    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = AllowFocus = AllowMove = AllowSize = AllowIncrementalSearch = true;
            AllowSort = AllowGroup = DevExpress.Utils.DefaultBoolean.Default;
            AllowMoveToCustomizationForm = ShowInCustomizationForm = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        /// <summary>False forbids; True and Default allow (as the view's options do).</summary>
        public DevExpress.Utils.DefaultBoolean AllowSort { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    public class OptionsColumnFilter
    {
        public OptionsColumnFilter() { AllowFilter = AllowAutoFilter = true; }
        public bool AllowFilter { get; set; }
        public bool AllowAutoFilter { get; set; }
    }

    /// <summary>A column's filter, written as a criteria string ("[Field] == 0", "[Field] Like 'a%'").</summary>
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

        private readonly CriteriaOperator criteria;

        public ColumnFilterInfo() { }

        public ColumnFilterInfo(string filterString)
        {
            criteria = CriteriaOperator.Parse(filterString);
        }

        public CriteriaOperator FilterCriteria { get { return criteria; } }
        public string FilterString { get { return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString(); } }
    }

    /// <summary>A sort of a view: which column, which way.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The sorted columns of a view, in their sort order.</summary>
    public class GridColumnSortInfoCollection : IEnumerable
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        private List<GridColumn> Sorted()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in view.Columns) if (c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None) list.Add(c);
            list.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
            return list;
        }

        public int Count { get { return Sorted().Count; } }

        public GridColumnSortInfo this[int index]
        {
            get { GridColumn c = Sorted()[index]; return new GridColumnSortInfo(c, c.SortOrder); }
        }

        public void Clear()
        {
            view.BeginSort();
            foreach (GridColumn c in view.Columns) c.SortIndex = -1;
            view.EndSort();
        }

        public void Add(GridColumnSortInfo info)
        {
            int next = Count;
            view.BeginSort();
            info.Column.SortOrder = info.SortOrder;
            info.Column.SortIndex = next;
            view.EndSort();
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            view.BeginSort();
            foreach (GridColumnSortInfo info in infos) Add(info);
            view.EndSort();
        }

        public IEnumerator GetEnumerator()
        {
            List<GridColumnSortInfo> list = new List<GridColumnSortInfo>();
            foreach (GridColumn c in Sorted()) list.Add(new GridColumnSortInfo(c, c.SortOrder));
            return list.GetEnumerator();
        }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn Add() { GridColumn c = view.CreateColumn(); Add(c); return c; }

        public int Add(GridColumn column) { return List.Add(column); }

        public GridColumn AddField(string fieldName)
        {
            GridColumn c = view.CreateColumn();
            c.FieldName = fieldName;
            c.Name = "col" + fieldName;
            Add(c);
            c.Visible = true;
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        public void Remove(GridColumn column) { List.Remove(column); }

        public int IndexOf(GridColumn column) { return List.IndexOf(column); }

        public bool Contains(GridColumn column) { return List.Contains(column); }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (c.Name == name) return c;
            return null;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            GridColumn c = (GridColumn)value;
            c.view = view;
            if (c.placeOnAdd) c.VisibleIndex = view.NextVisibleIndex();
            view.ColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).view = null;
            view.ColumnsChanged();
        }

        protected override void OnClearComplete() { view.ColumnsChanged(); }
    }
}
