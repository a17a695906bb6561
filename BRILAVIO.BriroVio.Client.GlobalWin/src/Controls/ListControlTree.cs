/*
 * A DevExpress TreeList that implements IListControl, so the client can drive a hierarchical list
 * of ListRecord items through the same interface as its other lists. Column definitions come in
 * through the Items setter as AgendaPrvekItem objects, and user changes to order and sorting go
 * back out through the Items getter. Tree events are turned into the interface's own events: row
 * double-click, right-click on a row, column menu, focus change, sort change and Ctrl+wheel zoom.
 * Nodes can be found by Guid key or by a pre-order handle built on GetNodeNext. Expansion and
 * selection come back after a reload only if StateSave ran before StateRestore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using System.IO;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Utils.Drawing;
using BRILAVIO.BriroVio.Client.Global;
using System.Drawing;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Menu;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Data;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Group panel, auto filter row, row sizing, focus-rect style, group footer mode,
    /// sort/group/filter flags and best-fit row count are plain stored auto-properties here and do
    /// not touch the TreeList options. FilterControlSource always returns null.
    /// </summary>
    public class ListControlTree : TreeList, IListControl
    {
        #region public ListControlTree()

        public ListControlTree()
        {
            InitializeComponent();
            // AppManager.ObjectAM holds a reference to this control through this handler until
            // Dispose removes it again.
            AppManager.ObjectAM.LanguageChanged += new EventHandler(AppManager_LanguageChanged);
            // Records in the data source need an IdRecord key and an IdParent field. A record
            // becomes a child of the node whose IdRecord equals its IdParent, and FindNodeByKeyID
            // searches by IdRecord.
            this.KeyFieldName = "IdRecord";
            this.ParentFieldName = "IdParent";
            this.SelectionChanged += new EventHandler(ListControlTree_SelectionChanged);
            this.DoubleClick += new EventHandler(ListControlTree_DoubleClick);
            this.MouseUp += new MouseEventHandler(ListControlTree_MouseUp);
            this.ShowTreeListMenu += new TreeListMenuEventHandler(ListControlTree_ShowTreeListMenu);
            this.FocusedNodeChanged += new FocusedNodeChangedEventHandler(ListControlTree_FocusedNodeChanged);
            this.EndSorting += new EventHandler(ListControlTree_EndSorting);
            this.StartSorting += new EventHandler(ListControlTree_StartSorting);
            // Custom comparison makes sorting use the values read from each ListRecord, typed by
            // the column's UnboundType.
            this.CompareNodeValues += new CompareNodeValuesEventHandler(ListControlTree_CompareNodeValues);
            this.MouseDown += new MouseEventHandler(ListControlTree_MouseDown);
            this.MouseWheel += new MouseEventHandler(ListControlTree_MouseWheel);
        }

        #endregion public ListControlTree()

        #region vlastnosti

        #region public event CustomUnboundColumnDataEventHandler CustomUnboundColumnData

        private DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler _CustomUnboundColumnData;
        public event DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler CustomUnboundColumnData
        {
            add
            {
                _CustomUnboundColumnData += value;
            }
            remove
            {
                _CustomUnboundColumnData -= value;
            }
        }
        #endregion public event CustomUnboundColumnDataEventHandler CustomUnboundColumnData

        #region public event Row_CountSelectionFilter_Changed 

        /// <summary>
        /// Raised from SelectionChanged with the tree's sender and arguments, so subscribers can
        /// re-read RowCountSelection.
        /// </summary>
        private EventHandler _Row_CountSelectionFilter_Changed;
        public event EventHandler Row_CountSelectionFilter_Changed
        {
            add
            {
                _Row_CountSelectionFilter_Changed += value;
            }
            remove
            {
                _Row_CountSelectionFilter_Changed -= value;
            }
        }

        #endregion public event Row_CountSelectionFilter_Changed

        #region public event DoubleClickInRow

        /// <summary>
        /// Raised only when the double-click lands on a cell, an edit value or a column button.
        /// </summary>
        private EventHandler _DoubleClickInRow;
        public event EventHandler DoubleClickInRow
        {
            add
            {
                _DoubleClickInRow += value;
            }
            remove
            {
                _DoubleClickInRow -= value;
            }
        }

        #endregion public event DoubleClickInRow

        #region public event MouseRightButtonUpInRow

        /// <summary>
        /// Raised on right-button release over a node. MouseDown has already moved focus to that
        /// node, so FocusedRecord is the clicked row.
        /// </summary>
        private MouseEventHandler _MouseRightButtonUpInRow;
        public event MouseEventHandler MouseRightButtonUpInRow
        {
            add
            {
                _MouseRightButtonUpInRow += value;
            }
            remove
            {
                _MouseRightButtonUpInRow -= value;
            }
        }

        #endregion public event MouseRightButtonUpInRow

        #region public event ShowColumnMenu 

        /// <summary>
        /// Raised only for column header menus, with the DevExpress column menu wrapped in
        /// ListControlColumnMenuEventArgs.
        /// </summary>
        private ListControlColumnMenuEventHandler _ShowColumnMenu;
        public event ListControlColumnMenuEventHandler ShowColumnMenu
        {
            add
            {
                _ShowColumnMenu += value;
            }
            remove
            {
                _ShowColumnMenu -= value;
            }
        }

        #endregion public event ShowColumnMenu

        #region public event FocusedRecordChanged

        /// <summary>
        /// Raised with this control as sender on every focus change, including a change to no node,
        /// before any select-all selection is reduced.
        /// </summary>
        private EventHandler _FocusedRecordChanged;
        public event EventHandler FocusedRecordChanged
        {
            add
            {
                _FocusedRecordChanged += value;
            }
            remove
            {
                _FocusedRecordChanged -= value;
            }
        }

        #endregion public event FocusedRecordChanged 

        #region public event SortChanged

        /// <summary>
        /// Raised after the TreeList finishes sorting, which also covers sorts the user starts from
        /// a header.
        /// </summary>
        private EventHandler _SortChanged;
        public event EventHandler SortChanged
        {
            add
            {
                _SortChanged += value;
            }
            remove
            {
                _SortChanged -= value;
            }
        }

        #endregion public event SortChanged 

        #region public event MouseWheelZoom

        /// <summary>
        /// Raised only while Ctrl is the sole modifier key held; Ctrl+Shift+wheel does not raise
        /// it.
        /// </summary>
        private MouseWheelZoomEventHandler _MouseWheelZoom;
        public event MouseWheelZoomEventHandler MouseWheelZoom
        {
            add
            {
                _MouseWheelZoom += value;
            }
            remove
            {
                _MouseWheelZoom -= value;
            }
        }

        #endregion public event MouseWheelZoom

        #region public System.Drawing.Font AppearanceFont

        /// <summary>
        /// The getter reads only the row font. The setter writes the same font to six appearances,
        /// so rows, focus, selection, header and footers all match.
        /// </summary>
        public Font AppearanceFont
        {
            get
            {
                return this.Appearance.Row.Font;
            }
            set
            {
                this.Appearance.Row.Font = value;
                this.Appearance.FocusedRow.Font = value;
                this.Appearance.SelectedRow.Font = value;
                this.Appearance.HeaderPanel.Font = value;
                this.Appearance.FooterPanel.Font = value;
                this.Appearance.GroupFooter.Font = value;
            }
        }

        #endregion public System.Drawing.Font AppearanceFont

        #region public void BestFitColumns() 

        /// <summary>
        /// Columns with VisibleIndex -1, such as those from SetBoundedIdColumn, are skipped and
        /// keep their width.
        /// </summary>
        public void BestFitColumns()
        {
            foreach (TreeListColumn treeListColumn in this.Columns)
            {
                if (treeListColumn.VisibleIndex >= 0)
                    treeListColumn.BestFit();
            }
        }

        #endregion public void BestFitColumns() 

        #region public ListRecord FocusedRecord

        /// <summary>
        /// The focused node's data record is cast to ListRecord, so a data source whose items are
        /// not ListRecord throws InvalidCastException here.
        /// </summary>
        public ListRecord FocusedRecord
        {
            get
            {
                return this.GetRecord(this.FocusedNode);
            }
        }
        #endregion public ListRecord FocusedRecord

        #region public object FilterControlSource

        public object FilterControlSource
        {
            get
            {
                return null;
            }
        }
        #endregion public object FilterControlSource

        #region public string FilterString

        public string FilterString
        {
            get; set;
        }

        #endregion public string FilterString

        #region public object Images

        /// <summary>
        /// SelectImageList is typed object, so any image list or image collection the TreeList
        /// accepts passes through unchanged.
        /// </summary>
        public object Images
        {
            get
            {
                return this.SelectImageList;
            }
            set
            {
                this.SelectImageList = value;
            }
        }

        #endregion public object Images

        #region public bool Editable 

        public bool Editable
        {
            get
            {
                return this.OptionsBehavior.Editable;
            }
            set
            {
                this.OptionsBehavior.Editable = value;
            }
        }

        #endregion public bool Editable

        #region public bool AllowIncrementalSearch 

        public bool AllowIncrementalSearch
        {
            get
            {
                return this.OptionsBehavior.AllowIncrementalSearch;
            }
            set
            {
                this.OptionsBehavior.AllowIncrementalSearch = value;
            }

        }

        #endregion public bool AllowIncrementalSearch 

        #region public bool MultiSelect

        public bool MultiSelect
        {
            get
            {
                return this.OptionsSelection.MultiSelect;
            }
            set
            {
                this.OptionsSelection.MultiSelect = value;
            }
        }
        #endregion public bool MultiSelect

        #region public bool ShowAutoFilterRow 

        public bool ShowAutoFilterRow
        {
            get; set;
        }

        #endregion public bool ShowAutoFilterRow

        #region public bool ShowFooter 

        /// <summary>
        /// Maps to the summary footer; the TreeList has no grid-style group footers.
        /// </summary>
        public bool ShowFooter
        {
            get
            {
                return this.OptionsView.ShowSummaryFooter;
            }
            set
            {
                this.OptionsView.ShowSummaryFooter = value;
            }
        }

        #endregion public bool ShowFooter 

        #region public bool ColumnAutoWidth 

        public bool ColumnAutoWidth
        {
            get
            {
                return this.OptionsView.AutoWidth;
            }
            set
            {
                this.OptionsView.AutoWidth = value;
            }
        }
        #endregion public bool ColumnAutoWidth

        #region public bool ShowIndicator 

        public bool ShowIndicator
        {
            get
            {
                return this.OptionsView.ShowIndicator;
            }
            set
            {
                this.OptionsView.ShowIndicator = value;
            }
        }

        #endregion public bool ShowIndicator

        #region public bool AllowRowSizing

        public bool AllowRowSizing
        {
            get;set;
        }

        #endregion public bool AllowRowSizing 

        #region public bool EnableColumnMenu 

        public bool EnableColumnMenu
        {
            get
            {
                return this.OptionsMenu.EnableColumnMenu;
            }
            set
            {
                this.OptionsMenu.EnableColumnMenu = value;
            }
        }
        #endregion public bool EnableColumnMenu

        #region public bool EnableFooterMenu 

        public bool EnableFooterMenu
        {
            get
            {
                return this.OptionsMenu.EnableFooterMenu;
            }
            set
            {
                this.OptionsMenu.EnableFooterMenu = value;
            }
        }

        #endregion public bool EnableFooterMenu

        #region public bool EnableGroupPanelMenu 

        public bool EnableGroupPanelMenu
        {
            get;set;
        }

        #endregion public bool EnableGroupPanelMenu

        #region public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle 

        public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle
        {
            get;set;
        }

        #endregion public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle

        #region public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode 

        public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode
        {
            get;set;
        }

        #endregion public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode

        #region public bool AllowSort 

        public bool AllowSort
        {
            get;
            set;
        }

        #endregion public bool AllowSort

        #region public bool AllowGroup 

        public bool AllowGroup
        {
            get;
            set;
        }

        #endregion public bool AllowGroup

        #region public bool AllowFilter



        public bool AllowFilter
        {
            get;
            set;
        }

        #endregion public bool AllowFilter

        #region public int BestFitMaxRowCount

        public int BestFitMaxRowCount
        {
            get;
            set;
        }
        #endregion public int BestFitMaxRowCount

        #region public System.Windows.Forms.Control Control

        public System.Windows.Forms.Control Control
        {
            get
            {
                return this;
            }
        }
        #endregion public System.Windows.Forms.Control Control

        #region public List<AgendaPrvekItem> Items

        /// <summary>
        /// Getter and setter both have side effects. The getter first copies the live column order
        /// and sorting back into the items, so callers see what the user changed. The setter
        /// creates or updates columns at once. Setting null makes SetColumnsByItems throw
        /// NullReferenceException, while the getter returns null without work.
        /// </summary>
        private List<AgendaPrvekItem> _Items;
        public List<AgendaPrvekItem> Items
        {
            get
            {
                this.SetItemsByColumns();
                return _Items;
            }
            set
            {
                _Items = value;
                this.SetColumnsByItems();
            }
        }
        #endregion public List<AgendaPrvekItem> Items

        #region public void SetBoundedIdColumn(string FieldName)

        /// <summary>
        /// Adds a hidden column bound to FieldName, so the field's value is in the tree data
        /// without being shown or listed in the customization form. If a column with that field
        /// already exists, nothing happens.
        /// </summary>
        public void SetBoundedIdColumn(string FieldName)
        {
            if (this.Columns.ColumnByFieldName(FieldName) != null)
                return;
            var column = new TreeListColumn();
            column.Caption = column.FieldName = FieldName;
            column.VisibleIndex = -1;
            column.OptionsColumn.ShowInCustomizationForm = false;
            this.Columns.AddRange(new TreeListColumn[] { column });
        }

        #endregion public void SetBoundedIdColumn(string FieldName)

        #region public int RowCountSelection

        /// <summary>
        /// Counts selected nodes. RowCountAll counts every node in the tree, collapsed children
        /// included.
        /// </summary>
        public int RowCountSelection
        {
            get
            {
                return this.Selection.Count;
            }
        }

        #endregion public int RowCountSelection

        #region public int RowCountAll


        public int RowCountAll
        {
            get
            {
                return this.AllNodesCount;
            }
        }

        #endregion public int RowCountAll

        #region ShowGroupPanel

        public bool ShowGroupPanel
        {
            get; set;
        }

        #endregion ShowGroupPanel

        #region showHorzVertLines

        /// <summary>
        /// The getter reports only horizontal lines. The setter switches horizontal and vertical
        /// lines together.
        /// </summary>
        public bool ShowHorzVertLines
        {
            get
            {
                return this.OptionsView.ShowHorzLines;
            }
            set
            {
                this.OptionsView.ShowHorzLines = this.OptionsView.ShowVertLines = value;
            }
        }

        #endregion showHorzVertLines 
        #endregion vlastnosti

        #region metody

        #region public ListPositionInfo GetPositionInfo(Guid idRecord)

        /// <summary>
        /// Finds the record's node by key and its index among visible rows, then reads the records
        /// next to it, the last one and the first one. When visibleIndex is -1, all four neighbour
        /// ids stay null.
        /// </summary>
        public ListPositionInfo GetPositionInfo(Guid idRecord)
        {
            var nodeCurrent = this.FindNodeByKeyID(idRecord);
            var visibleIndex = this.GetVisibleIndexByNode(nodeCurrent);

            Guid? idPositionNext = null;
            Guid? idPositionPrevious = null;
            Guid? idPositionLast = null;
            Guid? idPositionFirst = null;

            ListRecord record = null;
            if (visibleIndex != -1)
            {
                // Example: visible rows A, B, C and idRecord is B at index 1. Next is C at 2,
                // previous is A at 0, last is C at VisibleNodesCount - 1 = 2, and first is A at 0.
                record = this.GetRecord(this.GetNodeByVisibleIndex(visibleIndex + 1));
                if (record != null)
                    idPositionNext = record.IdRecord;

                record = this.GetRecord(this.GetNodeByVisibleIndex(visibleIndex - 1));
                if (record != null)
                    idPositionPrevious = record.IdRecord;

                record = this.GetRecord(this.GetNodeByVisibleIndex(this.VisibleNodesCount - 1));
                if (record != null)
                    idPositionLast = record.IdRecord;

                record = this.GetRecord(this.GetNodeByVisibleIndex(0));
                if (record != null)
                    idPositionFirst = record.IdRecord;
            }
            return new ListPositionInfo(idRecord, idPositionNext, idPositionPrevious, idPositionLast, idPositionFirst);
        }
       
        #endregion public ListPositionInfo GetPositionInfo(Guid idRecord)

        #region public void SetLayout(FormLayoutDefinition layoutDefinition)

        /// <summary>
        /// Value must hold bytes written by SaveLayoutToStream, as GetLayout produces them.
        /// Otherwise RestoreLayoutFromStream receives data it cannot read.
        /// </summary>
        public void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            System.IO.MemoryStream layoutStream = new System.IO.MemoryStream(layoutDefinition.Value);
            this.RestoreLayoutFromStream(layoutStream);
        }
        #endregion public void SetLayout(FormLayoutDefinition layoutDefinition)

        #region public FormLayoutDefinition GetLayout()

        /// <summary>
        /// The layout is stored under this control's Name, so Name identifies which saved
        /// definition belongs to this tree. The third argument is always null.
        /// </summary>
        public FormLayoutDefinition GetLayout()
        {
            var layoutStream = new System.IO.MemoryStream();
            this.SaveLayoutToStream(layoutStream);
            // ToArray copies only the bytes written, up to the stream length.
            byte[] value = layoutStream.ToArray();
            return new FormLayoutDefinition(this.Name, value,null);
        }
        #endregion public FormLayoutDefinition GetLayout()

        #region public ListRecord GetRecord(Guid idRecord)

        /// <summary>
        /// Returns null when no node has this key.
        /// </summary>
        public ListRecord GetRecord(Guid idRecord)
        {
            ListRecord listRecord = null;
            var nodeRecord = this.FindNodeByKeyID(idRecord);
            if (nodeRecord != null)
                listRecord = this.GetRecord(nodeRecord);
            return listRecord;
        }
        #endregion public ListRecord GetRecord(Guid idRecord)

        #region private ListRecord GetRecord(TreeListNode Node)

        /// <summary>
        /// All record lookups go through this cast of the node's bound data object.
        /// </summary>
        private ListRecord GetRecord(TreeListNode Node)
        {
            return (ListRecord)this.GetDataRecordByNode(Node);
        }

        #endregion private ListRecord GetRecord(TreeListNode Node)

        #region public List<ListRecord> GetSelectedRecords()

        /// <summary>
        /// Records come back in the order of the Selection collection, one entry per selected node.
        /// </summary>
        public List<ListRecord> GetSelectedRecords()
        {
            List<ListRecord> listRecords = new List<ListRecord>();
            foreach(TreeListNode node in this.Selection)
            {
                listRecords.Add(this.GetRecord(node));
            }
            return listRecords;
        }
        #endregion public List<ListRecord> GetSelectedRecords()

        #region private List<Guid> GetExpandedRecords()

        /// <summary>
        /// OperationSaveExpanded visits every node and collects the key values of expanded nodes
        /// that have children. The foreach unboxes each value to Guid, so an IdRecord of another
        /// type throws InvalidCastException.
        /// </summary>
        private List<Guid> GetExpandedRecords()
        {
            List<Guid> listRecords = new List<Guid>();
            var treeListOperationAccumulateNode = new OperationSaveExpanded();
            this.NodesIterator.DoOperation(treeListOperationAccumulateNode);
            foreach (Guid node in treeListOperationAccumulateNode.Nodes)
            {
                listRecords.Add(node);
            }
            return listRecords;
        }

        #endregion private List<Guid> GetExpandedRecords()


        #region private void SetColumnsByItems()

        /// <summary>
        /// Only items flagged IsColumn are used. When no column has the item's Alias as its name, a
        /// read-only ListControlTreeColumn is built from the item. When the column already exists,
        /// only visible index, sort index and sort order are synced. Caption and editor change
        /// afterwards only through AppManager_LanguageChanged.
        /// </summary>
        private void SetColumnsByItems()
        {
            TreeListColumn column;
            foreach (var item in _Items)
            {
                if (item.IsColumn)
                {
                    column = this.Columns.ColumnByName(item.Alias);
                    if (column == null)
                    {
                        column = new ListControlTreeColumn(item);
                        column.Name = item.Alias;
                        column.Caption = item.GetCaption();
                        column.VisibleIndex = item.VisibleIndex;
                        column.SortIndex = item.SortIndex;
                        // The item keeps SortOrder as an int, and SetItemsByColumns writes it back
                        // as an int, so the value round-trips through the enum cast.
                        column.SortOrder = (DevExpress.Data.ColumnSortOrder)item.SortOrder;
                        // The field name equals the name and alias. CompareNodeValues reads values
                        // by column Name, so both must stay the same string.
                        column.FieldName = item.Alias;
                        // TypeConvert.GridTypes maps the item's type to the column's UnboundType,
                        // and CompareNodeValues picks its comparison from that type.
                        column.UnboundType = (DevExpress.XtraTreeList.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
                        column.OptionsColumn.AllowSort = item.AllowSort();
                        column.OptionsColumn.AllowEdit = false;
                        column.OptionsColumn.ReadOnly = true;

                        column.ColumnEdit = item.ColumnEdit();
                        if (item.Format() != null)
                        {
                            column.Format.FormatString = item.Format().FormatString;
                            column.Format.FormatType = item.Format().FormatType;
                        }

                        this.Columns.AddRange(new TreeListColumn[] { column });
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
        }
        #endregion private void SetColumnsByItems()

        #region private void SetItemsByColumns()

        /// <summary>
        /// Reverse of SetColumnsByItems. Items with no column of the same name keep their values,
        /// and a null item list is left alone.
        /// </summary>
        private void SetItemsByColumns()
        {
            if (_Items == null)
                return;
            TreeListColumn column;
            foreach (var item in _Items)
            {
                column = null;
                column = this.Columns.ColumnByName(item.Alias);
                if (column != null)
                {
                    item.VisibleIndex = column.VisibleIndex;
                    item.SortIndex = column.SortIndex;
                    item.SortOrder = (int)column.SortOrder;
                }
            }
        }
        #endregion private void SetItemsByColumns()

        #region private List<Guid> GetSequence(TreeListNode Node)


        /// <summary>
        /// Pre-order list of ids: the node, then each child's subtree in turn. For A(B, C) the
        /// result is A, B, C.
        /// </summary>
        private List<Guid> GetSequence(TreeListNode Node)
        {
            var Guids = new List<Guid>();
            Guids.Add(GetRecord(Node).IdRecord);
            foreach (TreeListNode treeListNode in Node.Nodes)
            {
                Guids.AddRange(GetSequence(treeListNode));
            }
            return Guids;
        }

        #endregion private List<Guid> GetSequence(TreeListNode Node)

        #region public void ExportTo(ControlExportType exportType, string fileName)

        /// <summary>
        /// Each format uses the TreeList exporter with default settings; MHT gets a new default
        /// MhtExportOptions. Any other value throws.
        /// </summary>
        public void ExportTo(ControlExportType exportType, string fileName)
        {
            switch (exportType)
            {
                case ControlExportType.HTML:
                    this.ExportToHtml(fileName);
                    break;
                case ControlExportType.MHT:
                    this.ExportToMht(fileName, new DevExpress.XtraPrinting.MhtExportOptions());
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
                    throw new Exception(string.Format("I don't know how to export to {0}", exportType.ToString()));

            }
        }
        #endregion public void ExportTo(ControlExportType exportType, string fileName)


        #region public TreeListNode GetNodeNext(TreeListNode node)

        /// <summary>
        /// Pre-order successor. It goes to the first child if there is one, else to the next
        /// sibling, else to the next sibling of the nearest ancestor that has one. Children are
        /// reached whether or not their parent is expanded. For A(B, C), D: A gives B, B gives C, C
        /// gives D through A, and D gives null.
        /// </summary>
        public TreeListNode GetNodeNext(TreeListNode node)
        {
            if (node == null)
                return null;
            var nodeNext = node.FirstNode == null ? node.NextNode: node.FirstNode;
            for (var parentNode = node.ParentNode; nodeNext == null && parentNode != null; parentNode = parentNode.ParentNode)
                nodeNext = parentNode.NextNode;
            return nodeNext;
        }
        #endregion public TreeListNode GetNodeNext(TreeListNode node)

        #region public TreeListNode GetNodeByNodeHandle(int nodeHandle)

        /// <summary>
        /// A handle is the node's position in that pre-order walk: 0 is the first root, and for
        /// A(B, C), D the node D has handle 3. Returns null for a negative handle or one past the
        /// end. Returns null when the tree has no nodes.
        /// </summary>
        public TreeListNode GetNodeByNodeHandle(int nodeHandle)
        {
            if (nodeHandle < 0)
                return null;
            TreeListNode node = this.Nodes.Count > 0 ? this.Nodes[0] : null;
            int i = 0;
            // Each step calls GetNodeNext, so finding handle n walks n nodes from the first root.
            for (; node != null; node = this.GetNodeNext(node))
            {
                if (i == nodeHandle)
                    break;
                i++;
            }
            return node;
        }
        #endregion public TreeListNode GetNodeByNodeHandle(int nodeHandle)

        /// <summary>
        /// Recomputes caption and editor from each ListControlTreeColumn's item. Plain
        /// TreeListColumns, such as those from SetBoundedIdColumn, keep their captions.
        /// </summary>
        private void AppManager_LanguageChanged(object sender, EventArgs e)
        {
            ListControlTreeColumn column = null;
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn item in this.Columns)
            {
                if(item is ListControlTreeColumn)
                {
                    column = (ListControlTreeColumn)item;
                    column.Caption = column.Prvek.GetCaption();
                    column.ColumnEdit = column.Prvek.ColumnEdit();
                }
            }
        }

        #region private void ListControlTree_MouseWheel(object sender, MouseEventArgs e)

        /// <summary>
        /// Invoke runs the zoom handlers synchronously on the control's thread with the original
        /// sender and arguments.
        /// </summary>
        private void ListControlTree_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && _MouseWheelZoom != null)
                this.Invoke(_MouseWheelZoom, new object[] { sender, e });
        }

        #endregion private void ListControlTree_MouseWheel(object sender, MouseEventArgs e)

        #region private void ListControlTree_SelectionChanged(object sender, EventArgs e)

        private void ListControlTree_SelectionChanged(System.Object sender, EventArgs e)
        {
            if (_Row_CountSelectionFilter_Changed != null) _Row_CountSelectionFilter_Changed(sender, e);
        }

        #endregion private void ListControlTree_SelectionChanged(object sender, EventArgs e)

        #region private void ListControlTree_DoubleClick(object sender, EventArgs e)

        /// <summary>
        /// With no subscribers, the hit test is skipped. DoubleClick carries no location, so the
        /// current cursor position is converted to client coordinates instead.
        /// </summary>
        private void ListControlTree_DoubleClick(object sender, EventArgs e)
        {
            if (_DoubleClickInRow == null)
                return;
            TreeListHitInfo info = CalcHitInfo(this.PointToClient(Control.MousePosition));
            if (info.HitInfoType != HitInfoType.Cell &&
                info.HitInfoType != HitInfoType.EditValue &&
                info.HitInfoType != HitInfoType.ColumnButton)
                return;
            this._DoubleClickInRow(sender, e);
        }
        #endregion private void ListControlTree_DoubleClick(object sender, EventArgs e)

        #region private void ListControlTree_MouseUp(object sender, MouseEventArgs e)


        private void ListControlTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // A right-click below the last row or on a header has no node, so nothing is raised.
            TreeListNode node = this.CalcHitInfo(e.Location).Node;
            if (node == null)
                return;
            if (_MouseRightButtonUpInRow != null) _MouseRightButtonUpInRow(sender, e);
        }
        #endregion private void ListControlTree_MouseUp(object sender, MouseEventArgs e)

        #region private void ListControlTree_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)

        private void ListControlTree_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            // Node, footer and other menus pass through unchanged. Only column menus reach
            // subscribers.
            if (e.Menu.MenuType != TreeListMenuType.Column)
                return;
            // The cast is valid because MenuType was checked to be Column.
            if (_ShowColumnMenu != null) _ShowColumnMenu(sender,new ListControlColumnMenuEventArgs((TreeListColumnMenu)e.Menu));
        }

        #endregion private void ListControlTree_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)

        #region private void ListControlTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)

        /// <summary>
        /// After SelectAll, the first focus change to a real node reduces the selection to just
        /// that node and clears the flag. A change to no node keeps the full selection and the
        /// flag.
        /// </summary>
        private void ListControlTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (_FocusedRecordChanged != null) _FocusedRecordChanged(this, e);
            if (this.selectedAll && e.Node != null)
            {
                base.Selection.Clear();
                // The focused node itself is added, so the selection matches focus in any order.
                this.Selection.Add(e.Node);
                this.selectedAll = false;
            }
        }
        #endregion private void ListControlTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)

        #region private void ListControlTree_EndSorting(object sender, EventArgs e)

        private void ListControlTree_EndSorting(object sender, EventArgs e)
        {
            if (_SortChanged != null) _SortChanged(this, e);
        }
        #endregion private void ListControlTree_EndSorting(object sender, EventArgs e)

        #region private void ListControlTree_StartSorting(object sender, EventArgs e)


        private void ListControlTree_StartSorting(object sender, EventArgs e)
        {
            // The value returned by GetSortColumn is not used.
            this.GetSortColumn(0);
        }

        #endregion private void ListControlTree_StartSorting(object sender, EventArgs e)

        #region private void ListControlTree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)

        /// <summary>
        /// Compares the two records' values for the column's Name by the column's UnboundType. Null
        /// values convert to empty string, 0, false or DateTime.MinValue, so they sort like those
        /// values. String and default comparisons are culture-aware text comparisons. For example,
        /// "10" sorts before "9" as a string but after 9 as an Integer.
        /// </summary>
        private void ListControlTree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            ListRecord record1 = GetRecord(e.Node1);
            ListRecord record2 = GetRecord(e.Node2);
            string column = e.Column.Name;
            UnboundColumnType unboundColumnType = e.Column.UnboundType;
            switch (unboundColumnType)
            {
                case UnboundColumnType.String:
                    e.Result = Convert.ToString(record1.GetColValue(column)).CompareTo(Convert.ToString(record2.GetColValue(column)));
                    break;
                case UnboundColumnType.Integer:
                    e.Result = Convert.ToInt32(record1.GetColValue(column)).CompareTo(Convert.ToInt32(record2.GetColValue(column)));
                    break;
                case UnboundColumnType.Decimal:
                    e.Result = Convert.ToDecimal(record1.GetColValue(column)).CompareTo(Convert.ToDecimal(record2.GetColValue(column)));
                    break;
                case UnboundColumnType.DateTime:
                    e.Result = Convert.ToDateTime(record1.GetColValue(column)).CompareTo(Convert.ToDateTime(record2.GetColValue(column)));
                    break;
                case UnboundColumnType.Boolean:
                    e.Result = Convert.ToBoolean(record1.GetColValue(column)).CompareTo(Convert.ToBoolean(record2.GetColValue(column)));
                    break;
                default:
                    e.Result = Convert.ToString(record1.GetColValue(column)).CompareTo(Convert.ToString(record2.GetColValue(column)));
                    break;
            }
        }

        #endregion private void ListControlTree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)

        #region private void ListControlTree_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)

        private void ListControlTree_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (e.Column == null )
                return;
            e.Caption = ((ListControlTreeColumn)e.Column).Prvek.GetCaption();
        }
        #endregion private void ListControlTree_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)

        #region private void ListControlTree_MouseDown(object sender, MouseEventArgs e)

        /// <summary>
        /// Right-click moves focus to the node under the cursor, or to no node over an empty area,
        /// before MouseUp raises MouseRightButtonUpInRow.
        /// </summary>
        private void ListControlTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.FocusedNode = this.CalcHitInfo(e.Location).Node;
        }

        #endregion private void ListControlTree_MouseDown(object sender, MouseEventArgs e)
        #endregion metody




        #region public ListRecord GetRecord(int recordHandle)

        /// <summary>
        /// The handle is the pre-order position from GetNodeByNodeHandle, not a visible row index.
        /// Any exception from the record lookup makes the method return null.
        /// </summary>
        public ListRecord GetRecord(int recordHandle)
        {
            ListRecord record = null;
            var recordNode = GetNodeByNodeHandle(recordHandle);
            try
            {
                record = GetRecord(recordNode);
            }
            catch (Exception)
            {
            }
            return record;
        }
        #endregion public ListRecord GetRecord(int recordHandle)

        #region public SelectRecord(int recordHandle)


        /// <summary>
        /// Expands every ancestor so the node can be seen. The node is then added to the selection
        /// without clearing earlier selected nodes or moving focus.
        /// </summary>
        public void SelectRecord(int recordHandle)
        {
            var recordNode = GetNodeByNodeHandle(recordHandle);

            if (recordNode != null)
            {
                TreeListNode treeListNode = recordNode.ParentNode;
                while (treeListNode != null)
                {
                    treeListNode.Expanded = true;
                    treeListNode = treeListNode.ParentNode;
                }
            }
             this.Selection.Add(recordNode);
        }
        #endregion public SelectRecord(int recordHandle)

        #region public ClearSelection()


        /// <summary>
        /// Clears the selection only; the focused node stays.
        /// </summary>
        public void ClearSelection()
        {
            this.Selection.Clear();
        }
        #endregion public ClearSelection()
        #region public int FocusedRowHandle

        /// <summary>
        /// FocusedRowIndex counts rows as shown. The handle methods count nodes in pre-order,
        /// collapsed children included. Example: for A(B) collapsed, then D, D is handle 2 but row
        /// 1.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                return this.FocusedRowIndex;
            }
            set
            {
                this.FocusedRowIndex = value;
            }
        }
        #endregion public int FocusedRowHandle

        #region public void SelectRecord(Guid idRecord)

        /// <summary>
        /// Replaces the whole selection with this record and focuses it. An unknown id leaves
        /// nothing selected and focus where it was.
        /// </summary>
        public void SelectRecord(Guid idRecord)
        {
            this.ClearSelection();
            var nodeToSet = this.FindNodeByKeyID(idRecord);
            if (nodeToSet != null)
            {
                this.FocusedNode = nodeToSet;
                this.FocusedNode.Selected = true;
            }
        }
        #endregion public void SelectRecord(Guid idRecord)

        #region DevExpress.XtraGrid.GridControl Metody

        #region public void SelectAll()

        /// <summary>
        /// NodesIterator visits every node, collapsed children included, so the whole tree is
        /// selected. BeginUpdate and EndUpdate make the selection swap redraw once, and the finally
        /// block ends the update even if the swap throws. The selectedAll flag is later consumed by
        /// the focus handler.
        /// </summary>
        public void SelectAll()
        {
            TreeListOperationAccumulateNode listOperation = new TreeListOperationAccumulateNode();
            this.NodesIterator.DoOperation(listOperation);
            this.BeginUpdate();
            try
            {
                this.Selection.Clear();
                this.Selection.Add(listOperation.Nodes);
                this.selectedAll = true;
            }
            finally
            {
                this.EndUpdate();
            }
        }
        #endregion public void SelectAll()

        #endregion DevExpress.XtraGrid.GridControl Metody

        #region Save and Restore state

        /// <summary>
        /// Saved by StateSave and read by StateRestore. Records are restored by IdRecord, so they
        /// survive a data reload as long as the ids remain.
        /// </summary>
        private List<ListRecord> selectionSaveRestore;
        /// <summary>
        /// Keys of nodes that were expanded and had children at save time.
        /// </summary>
        private List<Guid> expandedSaveRestore;
        /// <summary>
        /// Set by SelectAll and cleared by the next focus change to a real node.
        /// </summary>
        private bool selectedAll;
        #endregion Save and Restore state

        #region public void StateSave()

        /// <summary>
        /// Call before replacing data. Each call overwrites the previous snapshot.
        /// </summary>
        public void StateSave()
        {
            this.selectionSaveRestore = this.GetSelectedRecords();
            this.expandedSaveRestore = this.GetExpandedRecords();
        }
        #endregion public void StateSave()

        #region public void StateRestore()

        /// <summary>
        /// Collapses everything first, so only the saved nodes end up expanded. Ids no longer in
        /// the tree are skipped.
        /// </summary>
        public void StateRestore()
        {
            this.CollapseAll();
            if (this.expandedSaveRestore != null)
            {
                TreeListNode node = null;
                foreach (var record in this.expandedSaveRestore)
                {
                    node = this.FindNodeByKeyID((Guid)record);
                    if (node != null)
                        node.Expanded = true;
                    node = null;
                }
            }

            this.ClearSelection();
            if (this.selectionSaveRestore != null)
            {
                foreach (var record in this.selectionSaveRestore)
                {
                    // Each saved record is focused in turn, so FocusedRecordChanged is raised once
                    // per record and focus ends on the last lookup's result.
                    this.FocusedNode = FindNodeByKeyID(record.IdRecord);
                    if (this.FocusedNode != null)
                        this.FocusedNode.Selected = true;
                }
            }
        }
        #endregion public void StateRestore()

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method equals the one added in the
                // constructor, so this removes that subscription.
                AppManager.ObjectAM.LanguageChanged -= new EventHandler(AppManager_LanguageChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region public bool Visible

        /// <summary>
        /// Explicit interface members are reachable only through IListControl and forward to the
        /// TreeList's own members.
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

        #endregion public bool Visible

        #region public object DataSource

        object IListControl.DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
            }
        }
        #endregion public object DataSource

        /// <summary>
        /// Subscribing through IListControl attaches directly to the TreeList's GetNodeDisplayValue
        /// event.
        /// </summary>
        event DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler IListControl.GetNodeDisplayValue
        {
            add { this.GetNodeDisplayValue += value; }
            remove { this.GetNodeDisplayValue -= value;}
        }

        #region public Form FindForm()

        Form IListControl.FindForm()
        {
           return base.FindForm();
        }

        #endregion public Form FindForm()
    }
}
