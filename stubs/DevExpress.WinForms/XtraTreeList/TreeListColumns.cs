// Stand-in for the DevExpress control library, written from the calling code: the columns of a tree list.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>Value type of an unbound tree column; the project's type codes are cast to it.</summary>
    public enum UnboundColumnType { Bound = 0, Integer = 1, Decimal = 2, DateTime = 3, String = 4, Boolean = 5, Object = 6 }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = AllowFocus = AllowMove = AllowSize = AllowSort = AllowMoveToCustomizationForm = ShowInCustomizationForm = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>A column of a tree list: a field of the data source or an unbound column.</summary>
    public class TreeListColumn : Component
    {
        private int visibleIndex = -1;
        private bool placeOnAdd;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;
        internal TreeList treeList;

        public TreeListColumn()
        {
            Name = string.Empty;
            FieldName = string.Empty;
            Width = 75;
            SortIndex = -1;
            OptionsColumn = new OptionsColumn();
            Format = new FormatInfo();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get { return caption ?? FieldName; } set { caption = value; } }
        private string caption;
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public FormatInfo Format { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FixedStyle Fixed { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public TreeList TreeList { get { return treeList; } }
        public int AbsoluteIndex { get { return treeList == null ? -1 : treeList.Columns.IndexOf(this); } }
        public int SortIndex { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; if (value != ColumnSortOrder.None && SortIndex < 0) SortIndex = 0; if (treeList != null) treeList.RefreshView(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value && visibleIndex < 0) { VisibleIndex = treeList == null ? 0 : treeList.Columns.NextVisibleIndex(); placeOnAdd = treeList == null; }
                else if (!value) VisibleIndex = -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; placeOnAdd = false; if (treeList != null) treeList.RefreshView(); }
        }

        internal void Added() { if (placeOnAdd) VisibleIndex = treeList.Columns.NextVisibleIndex(); }

        /// <summary>
        /// BestFit has an empty body in this stub and leaves Width unchanged. The DevExpress tree
        /// list column resizes itself to fit its header and cell contents.
        /// </summary>
        public void BestFit() { }

        public override string ToString() { return Caption; }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }

        public TreeListColumn this[string fieldName]
        {
            get { foreach (TreeListColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }

        public TreeListColumn Add() { TreeListColumn c = new TreeListColumn(); Add(c); return c; }
        public int Add(TreeListColumn column) { return List.Add(column); }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        public void Remove(TreeListColumn column) { List.Remove(column); }
        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }

        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn c = new TreeListColumn();
            c.FieldName = fieldName;
            c.Name = "col" + fieldName;
            Add(c);
            c.Visible = true;
            return c;
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (TreeListColumn c in List) max = Math.Max(max, c.VisibleIndex);
            return max + 1;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            TreeListColumn c = (TreeListColumn)value;
            c.treeList = treeList;
            c.Added();
            treeList.RefreshView();
        }

        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).treeList = null; treeList.RefreshView(); }
        protected override void OnClearComplete() { treeList.RefreshView(); }
    }
}
