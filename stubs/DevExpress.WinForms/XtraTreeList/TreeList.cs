// Stand-in for the DevExpress control library, written from the calling code: the tree list, which shows its nodes
// (from a self-referencing DataSource or appended in code) in a TreeView, each node's columns side by side under a
// header of their captions; a cell shows its editor (check box, image combo item or text), and a click on an editable
// cell moves its editor on (next image combo item, check box toggled) and posts the value to the node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Only None versus any other value matters in this stub, which turns the tree lines on or off;
    /// DevExpress draws the lines in the chosen style.
    /// </summary>
    public enum LineStyle { None, Percent50, Dark, Solid, Light, Wide, Large }
    public enum FilterConditionEnum { None, Equal, NotEqual }
    public enum TreeListDragNodesMode { Standard, Advanced }
    public enum HitInfoType { None, Empty, Cell, Column, ColumnButton, Button, StateImage, SelectImage, EditValue, RowIndicator }

    /// <summary>Hides, while filtering is on, the nodes whose column value meets the condition.</summary>
    public class FilterCondition
    {
        public FilterConditionEnum Condition { get; set; }
        public TreeListColumn Column { get; set; }
        public object Value1 { get; set; }
    }

    public class FilterConditionCollection : CollectionBase
    {
        private readonly TreeList treeList;
        internal FilterConditionCollection(TreeList treeList) { this.treeList = treeList; }
        public FilterCondition this[int index] { get { return (FilterCondition)List[index]; } }
        public int Add(FilterCondition condition) { int i = List.Add(condition); treeList.RefreshView(); return i; }
        public void AddRange(FilterCondition[] conditions) { foreach (FilterCondition c in conditions) List.Add(c); treeList.RefreshView(); }
    }

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : IEnumerable
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeList treeList;
        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }
        public bool Contains(TreeListNode node) { return nodes.Contains(node); }
        public void Add(IEnumerable nodes) { foreach (TreeListNode node in nodes) Add(node); }
        public void Add(TreeListNode node) { if (node != null && !nodes.Contains(node)) { if (!treeList.OptionsSelection.MultiSelect) nodes.Clear(); nodes.Add(node); treeList.OnSelectionChanged(); } }
        public void Remove(TreeListNode node) { if (nodes.Remove(node)) treeList.OnSelectionChanged(); }
        public void Clear() { if (nodes.Count > 0) { nodes.Clear(); treeList.OnSelectionChanged(); } }
        internal void Set(TreeListNode node) { nodes.Clear(); if (node != null) nodes.Add(node); treeList.OnSelectionChanged(); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class TreeListOptionsView
    {
        public TreeListOptionsView() { ShowIndicator = ShowColumns = ShowHorzLines = ShowVertLines = ShowButtons = AutoWidth = ShowFocusedFrame = ShowRoot = true; }
        /// <summary>
        /// Only ShowColumns, ShowButtons, ShowRoot and ShowCheckBoxes are read in this stub; the
        /// indicator, grid lines, auto width, focus frame and summary footer flags are stored and
        /// ignored, whereas DevExpress draws the view by them.
        /// </summary>
        public bool ShowIndicator { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowButtons { get; set; }
        public bool ShowRoot { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool AutoWidth { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowSummaryFooter { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior() { Editable = true; }
        /// <summary>
        /// Of these flags this stub reads only Editable, DragNodes and EnableFiltering;
        /// ExpandNodeOnDrag, CanCloneNodesOnDrop, AutoChangeParent and AllowIncrementalSearch are
        /// stored and have no effect, unlike DevExpress, where they change dragging and keyboard
        /// search.
        /// </summary>
        public bool Editable { get; set; }
        public bool DragNodes { get; set; }
        public bool EnableFiltering { get; set; }
        public bool ExpandNodeOnDrag { get; set; }
        public bool CanCloneNodesOnDrop { get; set; }
        public bool AutoChangeParent { get; set; }
        public bool AllowIncrementalSearch { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public TreeListOptionsSelection() { EnableAppearanceFocusedCell = EnableAppearanceFocusedRow = true; }
        public bool MultiSelect { get; set; }
        /// <summary>
        /// Both focused-appearance flags are stored and never read in this stub, which always draws
        /// the selected node in the system highlight colours; in DevExpress they decide whether the
        /// focused cell and row get their own appearance.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
    }

    public class TreeListOptionsMenu
    {
        /// <summary>
        /// Both flags are stored and ignored in this stub: a right click only ever offers a node
        /// menu or a user menu through ShowTreeListMenu, and no column or footer menu is built;
        /// DevExpress shows its built-in column and footer menus when these are on.
        /// </summary>
        public TreeListOptionsMenu() { EnableColumnMenu = EnableFooterMenu = true; }
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        /// <summary>
        /// These appearances are created but never read when drawing in this stub, which paints
        /// rows from the tree's colours, the selection highlight and NodeCellStyle only; in
        /// DevExpress they set the colours and fonts of rows, headers and footers.
        /// </summary>
        public TreeListAppearanceCollection()
        {
            FocusedRow = new AppearanceObject(); HideSelectionRow = new AppearanceObject(); Row = new AppearanceObject(); SelectedRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject(); FooterPanel = new AppearanceObject(); GroupFooter = new AppearanceObject();
        }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject FooterPanel { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
    }

    public class TreeListHitInfo
    {
        public TreeListHitInfo() { HitInfoType = HitInfoType.None; }
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    #region events
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    /// <summary>The caption a column header is drawn with (the tree list's column headers are not custom drawn by the stand-in).</summary>
    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public CustomDrawColumnHeaderEventArgs(TreeListColumn column, string caption) { Column = column; Caption = caption; }
        public TreeListColumn Column { get; private set; }
        public string Caption { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
        {
            Graphics = graphics; Bounds = bounds; Appearance = appearance; Node = node; Column = column; CellText = cellText;
        }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) { Node = node; Column = column; RepositoryItem = item; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) { Node = node; Column = column; Appearance = appearance; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; set; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, int imageIndex) : base(node) { NodeImageIndex = imageIndex; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node, int imageIndex, DragEventArgs dragArgs) : base(node) { ImageIndex = imageIndex; DragArgs = dragArgs; }
        public int ImageIndex { get; set; }
        public DragEventArgs DragArgs { get; private set; }
    }

    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, int result)
        {
            Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; Result = result;
        }
        public TreeListNode Node1 { get; private set; }
        public TreeListNode Node2 { get; private set; }
        public object NodeValue1 { get; private set; }
        public object NodeValue2 { get; private set; }
        public TreeListColumn Column { get; private set; }
        public int Result { get; set; }
    }

    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);
    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs(TreeListMenu menu, Point point) { Menu = menu; Point = point; Allow = true; }
        public TreeListMenu Menu { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
    }
    #endregion

    /// <summary>A tree of nodes with columns.</summary>
    public class TreeList : UserControl, ISupportInitialize, IPrintable
    {
        private readonly TreeView tree;
        private object dataSource;
        private string dataMember = string.Empty;
        private IList list;
        private PropertyDescriptorCollection properties;
        private TreeListNode focusedNode;
        private int lastId;
        private int lockUpdate;
        private bool building;
        private bool unboundLoad;
        private readonly Panel header;
        private readonly Dictionary<TreeListColumn, RepositoryItem> defaultEdits = new Dictionary<TreeListColumn, RepositoryItem>();
        private BaseEdit activeEditor;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            FilterConditions = new FilterConditionCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            OptionsView = new TreeListOptionsView();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsMenu = new TreeListOptionsMenu();
            Appearance = new TreeListAppearanceCollection();
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            RootValue = 0;
            tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.FullRowSelect = true;
            tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            tree.DrawNode += Tree_DrawNode;
            tree.AfterSelect += (s, e) => { if (!building) FocusedNode = e.Node == null ? null : (TreeListNode)e.Node.Tag; };
            tree.AfterCheck += Tree_AfterCheck;
            tree.AfterExpand += (s, e) => { if (!building) ((TreeListNode)e.Node.Tag).Expanded = true; };
            tree.AfterCollapse += (s, e) => { if (!building) ((TreeListNode)e.Node.Tag).Expanded = false; };
            tree.NodeMouseClick += Tree_NodeMouseClick;
            tree.Click += (s, e) => OnClick(e);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.MouseDown += (s, e) => OnMouseDown(Posun(e));
            tree.MouseMove += (s, e) => OnMouseMove(Posun(e));
            tree.MouseUp += Tree_MouseUp;
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.ItemDrag += (s, e) => { if (OptionsBehavior.DragNodes) tree.DoDragDrop(((TreeNode)e.Item).Tag, DragDropEffects.Move | DragDropEffects.Copy); };
            tree.DragOver += Tree_DragOver;
            tree.DragDrop += (s, e) => OnDragDrop(e);
            tree.DragEnter += (s, e) => OnDragEnter(e);
            tree.DragLeave += (s, e) => OnDragLeave(e);
            tree.GiveFeedback += (s, e) => OnGiveFeedback(e);
            Controls.Add(tree);
            header = new Panel();
            header.Dock = DockStyle.Top;
            header.Height = 20;
            header.Paint += Header_Paint;
            Controls.Add(header);
        }

        internal bool Building { get { return building; } }

        #region properties
        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        public FilterConditionCollection FilterConditions { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public object RootValue { get; set; }
        public LineStyle TreeLineStyle { get; set; }
        /// <summary>
        /// Stored and never read in this stub, where dragging is the plain TreeView item drag
        /// whenever DragNodes is on; DevExpress changes its drag behaviour by this mode.
        /// </summary>
        public TreeListDragNodesMode DragNodesMode { get; set; }
        public TreeListColumn FocusedColumn { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        /// <summary>
        /// Stored and ignored in this stub; DevExpress uses it to show its menus through the given
        /// bar manager.
        /// </summary>
        public object MenuManager { get; set; }
        public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; tree.AllowDrop = value; } }
        public int AllNodesCount { get { int n = 0; foreach (TreeListNode node in AllNodes()) n++; return n; } }

        /// <summary>The nodes as the tree shows them: shown by the filter, under expanded parents, in order.</summary>
        private List<TreeListNode> VisibleNodes()
        {
            List<TreeListNode> result = new List<TreeListNode>();
            AddVisible(Nodes, result);
            return result;
        }

        private void AddVisible(TreeListNodes nodes, List<TreeListNode> result)
        {
            foreach (TreeListNode node in nodes)
            {
                if (!IsShown(node)) continue;
                result.Add(node);
                if (node.Expanded) AddVisible(node.Nodes, result);
            }
        }

        public int GetVisibleIndexByNode(TreeListNode node) { return node == null ? -1 : VisibleNodes().IndexOf(node); }
        public TreeListNode GetNodeByVisibleIndex(int index) { List<TreeListNode> v = VisibleNodes(); return index >= 0 && index < v.Count ? v[index] : null; }

        /// <summary>The visible index of the focused node; setting it focuses the node shown there.</summary>
        public int FocusedRowIndex
        {
            get { return GetVisibleIndexByNode(FocusedNode); }
            set { TreeListNode node = GetNodeByVisibleIndex(value); if (node != null) FocusedNode = node; }
        }

        /// <summary>The column sorted at the given place of the sort order, or null.</summary>
        public TreeListColumn GetSortColumn(int sortIndex)
        {
            List<TreeListColumn> sorted = new List<TreeListColumn>();
            foreach (TreeListColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) sorted.Add(c);
            sorted.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
            return sortIndex >= 0 && sortIndex < sorted.Count ? sorted[sortIndex] : null;
        }

        public int VisibleNodesCount { get { int n = 0; foreach (TreeListNode node in AllNodes()) if (IsShown(node)) n++; return n; } }
        /// <summary>The editor of the focused cell while it is shown (from ShowEditor to CloseEditor).</summary>
        public BaseEdit ActiveEditor { get { return activeEditor; } }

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
        #endregion

        #region events
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler SelectionChanged;
        public event NodeEventHandler AfterCheckNode;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event GetSelectImageEventHandler GetSelectImage;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        internal void OnSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }
        #endregion

        #region data
        public void BeginInit() { lockUpdate++; }
        public void EndInit() { if (--lockUpdate <= 0) { lockUpdate = 0; DataBind(); } }
        public void BeginUpdate() { lockUpdate++; }
        public void EndUpdate() { if (--lockUpdate <= 0) { lockUpdate = 0; RefreshView(); } }
        public void BeginUnboundLoad() { unboundLoad = true; BeginUpdate(); }
        public void EndUnboundLoad() { unboundLoad = false; EndUpdate(); }

        /// <summary>Builds the nodes from the list again (key and parent fields), keeping the expanded and focused keys.</summary>
        public void RefreshDataSource() { DataBind(); }
        /// <summary>Position of the node among its siblings.</summary>
        public int GetNodeIndex(TreeListNode node) { return node == null ? -1 : node.Owner.IndexOf(node); }
        /// <summary>Moves the node to the given position among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index) { if (node == null || index < 0) return; node.Owner.MoveNode(node, index); RefreshView(); }
        public void ForceInitialize() { if (lockUpdate == 0) RefreshView(); }

        private void DataBind()
        {
            if (lockUpdate > 0 || dataSource == null && list == null) return;
            IBindingList old = list as IBindingList;
            if (old != null) old.ListChanged -= OnListChanged;
            list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            IBindingList bl = list as IBindingList;
            if (bl != null) bl.ListChanged += OnListChanged;
            if (list != null && Columns.Count == 0)
                foreach (PropertyDescriptor pd in properties)
                    if (pd.Name != KeyFieldName && pd.Name != ParentFieldName) Columns.AddField(pd.Name);
            BuildNodes();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // A list filled by a loading thread is shown on the tree's own thread (as the grid view does).
            if (IsHandleCreated && InvokeRequired) { Invoke(new ListChangedEventHandler(OnListChanged), sender, e); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged) { tree.Invalidate(); return; }
            // A BindingSource bound before its DataSource was set has no item fields yet (key and parent).
            properties = ListBindingHelper.GetListItemProperties(list);
            BuildNodes();
        }

        private void BuildNodes()
        {
            object focusedKey = focusedNode == null ? null : focusedNode.GetValue(KeyFieldName);
            HashSet<object> expanded = new HashSet<object>();
            foreach (TreeListNode n in AllNodes()) if (n.Expanded) { object k = n.GetValue(KeyFieldName); if (k != null) expanded.Add(k); }
            focusedNode = null;
            Selection.Clear();
            Nodes = new TreeListNodes(this, null);
            if (list != null)
            {
                PropertyDescriptor key = properties.Find(KeyFieldName, true);
                PropertyDescriptor parent = properties.Find(ParentFieldName, true);
                Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
                List<KeyValuePair<TreeListNode, object>> pending = new List<KeyValuePair<TreeListNode, object>>();
                foreach (object record in list)
                {
                    TreeListNode node = new TreeListNode(pending.Count, this, null, record);
                    object k = key == null ? null : key.GetValue(record);
                    if (k != null && !(k is DBNull) && !byKey.ContainsKey(k)) byKey[k] = node;
                    pending.Add(new KeyValuePair<TreeListNode, object>(node, parent == null ? null : parent.GetValue(record)));
                }
                foreach (KeyValuePair<TreeListNode, object> p in pending)
                {
                    TreeListNode owner;
                    if (p.Value == null || p.Value is DBNull || Equals(p.Value, RootValue) || !byKey.TryGetValue(p.Value, out owner) || owner == p.Key)
                        Nodes.AddNode(p.Key);
                    else { p.Key.parent = owner; owner.Nodes.AddNode(p.Key); }
                }
                foreach (TreeListNode n in AllNodes()) { object k = n.GetValue(KeyFieldName); if (k != null && expanded.Contains(k)) n.Expanded = true; }
                if (focusedKey != null) focusedNode = FindNodeByKeyID(focusedKey);
            }
            RefreshView();
            if (focusedNode == null && Nodes.Count > 0) FocusedNode = Nodes[0];
            else RaiseFocusedNodeChanged(null, focusedNode);
        }

        /// <summary>Appends a node holding the given values (an array, by column index; or one value for the first column).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(lastId++, this, parentNode, null);
            object[] values = nodeData as object[];
            if (values != null) for (int i = 0; i < values.Length; i++) node.values[i] = values[i];
            else if (nodeData != null) node.values[0] = nodeData;
            (parentNode == null ? Nodes : parentNode.Nodes).AddNode(node);
            if (!unboundLoad) RefreshView();
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        public TreeListNode AppendNode(object nodeData) { return AppendNode(nodeData, null); }

        public void DeleteNode(TreeListNode node) { node.Owner.Remove(node); }
        public void ClearNodes() { Nodes.Clear(); }

        internal TreeListColumn ColumnOf(object columnID)
        {
            if (columnID is TreeListColumn) return (TreeListColumn)columnID;
            if (columnID is int) { int i = (int)columnID; return i >= 0 && i < Columns.Count ? Columns[i] : null; }
            if (columnID is string) return Columns[(string)columnID];
            return null;
        }

        /// <summary>The value a cell shows: the node's, or the one GetNodeDisplayValue gives.</summary>
        private object NodeDisplayValue(TreeListNode node, TreeListColumn column)
        {
            object value = GetNodeValue(node, column, null);
            if (GetNodeDisplayValue != null)
            {
                GetNodeDisplayValueEventArgs e = new GetNodeDisplayValueEventArgs(node, column, value);
                GetNodeDisplayValue(this, e);
                value = e.Value;
            }
            return value;
        }

        /// <summary>A column is bound to the record's field of its name, whatever its UnboundType; other columns (also a bound one whose field the record lacks) keep their values in the node.</summary>
        private bool InNode(TreeListNode node, TreeListColumn column)
        {
            return column != null && (node.record == null || properties == null || properties.Find(column.FieldName, true) == null);
        }

        internal object GetNodeValue(TreeListNode node, TreeListColumn column, string fieldName)
        {
            if (InNode(node, column))
            {
                object v;
                return node.values.TryGetValue(column.AbsoluteIndex, out v) ? v : null;
            }
            string field = column != null ? column.FieldName : fieldName;
            PropertyDescriptor pd = node.record == null || properties == null || field == null ? null : properties.Find(field, true);
            return pd == null ? null : pd.GetValue(node.record);
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, string fieldName, object value)
        {
            if (InNode(node, column)) node.values[column.AbsoluteIndex] = value;
            else
            {
                string field = column != null ? column.FieldName : fieldName;
                PropertyDescriptor pd = node.record == null || properties == null || field == null ? null : properties.Find(field, true);
                if (pd == null || pd.IsReadOnly) return;
                if (value == null && node.record is DataRowView) value = DBNull.Value;
                pd.SetValue(node.record, value);
            }
            if (node.view != null) { node.view.Text = NodeText(node); tree.Invalidate(); }
        }

        internal string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            if (column == null) return string.Empty;
            object value = NodeDisplayValue(node, column);
            // A cell with its own editor shows that editor's text (e.g. a combo item's description).
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.Format.GetDisplayText(value);
        }

        /// <summary>The editor a cell shows: the column's, or a check box for a yes/no column and a text editor for others; CustomNodeCellEdit may give another.</summary>
        private RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (item == null && !defaultEdits.TryGetValue(column, out item))
            {
                PropertyDescriptor pd = properties == null ? null : properties.Find(column.FieldName, true);
                Type type = pd == null ? null : Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                bool check = type == typeof(bool) || pd == null && column.UnboundType == Data.UnboundColumnType.Boolean;
                defaultEdits[column] = item = check ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit();
            }
            if (CustomNodeCellEdit != null)
            {
                GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs(node, column, item);
                CustomNodeCellEdit(this, e);
                item = e.RepositoryItem ?? item;
            }
            return item;
        }

        private bool CanEdit(TreeListColumn column)
        {
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.record; }

        public TreeListNode FindNodeByID(int id) { foreach (TreeListNode n in AllNodes()) if (n.Id == id) return n; return null; }
        public TreeListNode FindNodeByKeyID(object keyID) { return FindNodeByFieldValue(KeyFieldName, keyID); }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            foreach (TreeListNode n in AllNodes()) if (Equals(n.GetValue(fieldName), value)) return n;
            return null;
        }

        internal IEnumerable<TreeListNode> AllNodes() { return Flatten(Nodes); }

        private static IEnumerable<TreeListNode> Flatten(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in Flatten(n.Nodes)) yield return c;
            }
        }

        internal TreeListNode VisibleNeighbour(TreeListNode node, int step)
        {
            if (node.view == null) return null;
            TreeNode t = step > 0 ? node.view.NextVisibleNode : node.view.PrevVisibleNode;
            return t == null ? null : (TreeListNode)t.Tag;
        }
        #endregion

        #region focus, selection, expansion
        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (focusedNode == value) return;
                TreeListNode old = focusedNode;
                focusedNode = value;
                if (value != null && value.view != null && tree.SelectedNode != value.view) { building = true; tree.SelectedNode = value.view; building = false; }
                if (!OptionsSelection.MultiSelect || (ModifierKeys & Keys.Control) == 0) Selection.Set(value);
                else Selection.Add(value);
                RaiseFocusedNodeChanged(old, value);
            }
        }

        private void RaiseFocusedNodeChanged(TreeListNode old, TreeListNode node)
        {
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public void ExpandAll() { foreach (TreeListNode n in AllNodes()) n.Expanded = true; if (lockUpdate == 0) { building = true; tree.ExpandAll(); building = false; } }
        public void CollapseAll() { foreach (TreeListNode n in AllNodes()) n.Expanded = false; if (lockUpdate == 0) { building = true; tree.CollapseAll(); building = false; } }

        internal void ShowCheck(TreeListNode node) { building = true; node.view.Checked = node.Checked; building = false; }

        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (building) return;
            TreeListNode node = (TreeListNode)e.Node.Tag;
            node.Checked = e.Node.Checked;
            if (AfterCheckNode != null) AfterCheckNode(this, new NodeEventArgs(node));
        }
        #endregion

        #region editing
        /// <summary>Opens the focused cell's editor (the cell's repository item) with the cell's value.</summary>
        public void ShowEditor()
        {
            if (focusedNode == null || FocusedColumn == null || !CanEdit(FocusedColumn)) return;
            Control shown = activeEditor != null && activeEditor.Parent == tree ? activeEditor : null;
            activeEditor = CellEdit(focusedNode, FocusedColumn).CreateEditor();
            activeEditor.ShowValue(focusedNode.GetValue(FocusedColumn));
            if (ShownEditor != null) ShownEditor(this, EventArgs.Empty);
            // Reopened while its box is shown (a unit button of a period's cell): the new editor takes the box's place;
            // one reopened on the value that the box's typing posted keeps the typed text and its caret (read before the
            // box is removed, which shows its value again).
            TextEdit text = activeEditor as TextEdit, typed = shown as TextEdit;
            if (typed == null || text == null) return;
            text.Bounds = shown.Bounds;
            string typing = typed.Text;
            int start = typed.SelectionStart, length = typed.SelectionLength;
            tree.Controls.Remove(shown);
            shown.BeginInvoke((Action)shown.Dispose);
            ShowBox(text);
            if (Equals(typed.EditValue, text.EditValue)) { text.Text = typing; text.Select(start, length); }
        }

        /// <summary>Writes the open editor's value into the focused cell.</summary>
        public void PostEditor()
        {
            if (activeEditor != null && focusedNode != null && FocusedColumn != null && !Equals(focusedNode.GetValue(FocusedColumn), activeEditor.EditValue))
                focusedNode.SetValue(FocusedColumn, activeEditor.EditValue);
        }

        public void CloseEditor()
        {
            if (activeEditor == null) return;
            PostEditor();
            activeEditor = null;
            if (HiddenEditor != null) HiddenEditor(this, EventArgs.Empty);
        }
        #endregion

        #region showing
        private bool IsShown(TreeListNode node)
        {
            if (node.hidden) return false;
            if (!OptionsBehavior.EnableFiltering) return true;
            foreach (FilterCondition c in FilterConditions)
            {
                if (c.Column == null) continue;
                bool equal = Equals(node.GetValue(c.Column), c.Value1);
                if (c.Condition == FilterConditionEnum.Equal && equal || c.Condition == FilterConditionEnum.NotEqual && !equal) return false;
            }
            return true;
        }

        internal List<TreeListColumn> VisibleColumns
        {
            get
            {
                List<TreeListColumn> shown = new List<TreeListColumn>();
                foreach (TreeListColumn c in Columns) if (c.Visible) shown.Add(c);
                shown.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
                return shown;
            }
        }

        internal string NodeText(TreeListNode node)
        {
            List<string> cells = new List<string>();
            foreach (TreeListColumn c in VisibleColumns) cells.Add(GetNodeDisplayText(node, c));
            return string.Join("   ", cells.ToArray());
        }

        /// <summary>Sorts the nodes by the sorted columns and shows the nodes that pass the filter conditions.</summary>
        internal void RefreshView()
        {
            if (lockUpdate > 0 || building) return;
            List<TreeListColumn> sorted = new List<TreeListColumn>();
            foreach (TreeListColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) sorted.Add(c);
            sorted.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
            if (sorted.Count > 0)
            {
                if (StartSorting != null) StartSorting(this, EventArgs.Empty);
                Nodes.Sort(CompareNodes(sorted));
                if (EndSorting != null) EndSorting(this, EventArgs.Empty);
            }
            building = true;
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                tree.CheckBoxes = OptionsView.ShowCheckBoxes;
                header.Visible = OptionsView.ShowColumns;
                header.Invalidate();
                tree.ShowLines = TreeLineStyle != LineStyle.None;
                tree.ShowPlusMinus = OptionsView.ShowButtons;
                tree.ShowRootLines = OptionsView.ShowRoot;
                // Only a WinForms ImageList takes effect in this stub, where the cast yields null
                // for anything else; DevExpress also accepts its own image collections for the
                // select and state images.
                tree.ImageList = SelectImageList as ImageList;
                tree.StateImageList = StateImageList as ImageList;
                AddViews(tree.Nodes, Nodes);
                if (focusedNode != null && focusedNode.view != null) tree.SelectedNode = focusedNode.view;
            }
            finally { tree.EndUpdate(); building = false; }
            // The focused node stays in sight (without expanding its parents).
            TreeNode shown = focusedNode == null ? null : focusedNode.view;
            for (TreeNode p = shown == null ? null : shown.Parent; p != null && shown != null; p = p.Parent) if (!p.IsExpanded) shown = null;
            if (shown != null) shown.EnsureVisible();
        }

        private Comparison<TreeListNode> CompareNodes(List<TreeListColumn> sorted)
        {
            return (a, b) =>
            {
                foreach (TreeListColumn c in sorted)
                {
                    object va = a.GetValue(c), vb = b.GetValue(c);
                    int r = DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(va, vb);
                    if (CompareNodeValues != null)
                    {
                        CompareNodeValuesEventArgs e = new CompareNodeValuesEventArgs(a, b, va, vb, c, r);
                        CompareNodeValues(this, e);
                        r = e.Result;
                    }
                    if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return a.Id.CompareTo(b.Id);
            };
        }

        private void AddViews(TreeNodeCollection target, TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                node.view = null;
                if (!IsShown(node)) continue;
                TreeNode t = new TreeNode(NodeText(node));
                t.Tag = node;
                node.view = t;
                t.Checked = node.Checked;
                int image = node.ImageIndex;
                if (GetSelectImage != null)
                {
                    GetSelectImageEventArgs e = new GetSelectImageEventArgs(node, node.SelectImageIndex);
                    GetSelectImage(this, e);
                    image = e.NodeImageIndex;
                }
                if (image >= 0) { t.ImageIndex = image; t.SelectedImageIndex = image; }
                if (node.StateImageIndex >= 0) t.StateImageIndex = node.StateImageIndex;
                if (NodeCellStyle != null && VisibleColumns.Count > 0)
                {
                    GetCustomNodeCellStyleEventArgs e = new GetCustomNodeCellStyleEventArgs(node, VisibleColumns[0], new AppearanceObject());
                    NodeCellStyle(this, e);
                    if (e.Appearance.Options.UseForeColor) t.ForeColor = e.Appearance.ForeColor;
                    if (e.Appearance.Options.UseBackColor) t.BackColor = e.Appearance.BackColor;
                    if (e.Appearance.Options.UseFont) t.NodeFont = e.Appearance.Font;
                }
                target.Add(t);
                AddViews(t.Nodes, node.Nodes);
                if (node.Expanded) t.Expand();
            }
        }

        /// <summary>
        /// The cells of a row that starts at x: each column ends where its width puts it (counted from the tree's left
        /// edge, so the columns line up at every level), the first keeps room for the node, the last fills the rest.
        /// </summary>
        private List<KeyValuePair<TreeListColumn, Rectangle>> Cells(int x, int y, int height)
        {
            List<KeyValuePair<TreeListColumn, Rectangle>> cells = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            List<TreeListColumn> shown = VisibleColumns;
            int right = 0;
            for (int i = 0; i < shown.Count; i++)
            {
                right += shown[i].Width;
                int end = i == shown.Count - 1 ? Math.Max(right, tree.ClientSize.Width) : Math.Max(right, x + 20);
                cells.Add(new KeyValuePair<TreeListColumn, Rectangle>(shown[i], new Rectangle(x, y, end - x, height)));
                x = end;
            }
            return cells;
        }

        /// <summary>Draws a node's cells side by side; each cell may be drawn by the CustomDrawNodeCell handler, else it shows its editor.</summary>
        private void Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null || e.Bounds.IsEmpty) { e.DrawDefault = true; return; }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color back = selected ? SystemColors.Highlight : (e.Node.BackColor.IsEmpty ? tree.BackColor : e.Node.BackColor);
            Color fore = selected ? SystemColors.HighlightText : (e.Node.ForeColor.IsEmpty ? tree.ForeColor : e.Node.ForeColor);
            foreach (KeyValuePair<TreeListColumn, Rectangle> cell in Cells(e.Bounds.X, e.Bounds.Y, e.Bounds.Height))
            {
                TreeListColumn c = cell.Key;
                AppearanceObject appearance = new AppearanceObject();
                appearance.BackColor = back;
                appearance.ForeColor = fore;
                appearance.Font = e.Node.NodeFont ?? tree.Font;
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(e.Graphics, cell.Value, appearance, node, c, GetNodeDisplayText(node, c));
                if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, args);
                if (args.Handled) continue;
                // A handler may assign an appearance without colours: the node's own colours stay.
                using (Brush b = new SolidBrush(appearance.BackColor.IsEmpty ? back : appearance.BackColor)) e.Graphics.FillRectangle(b, cell.Value);
                DrawCell(e.Graphics, cell.Value, CellEdit(node, c), NodeDisplayValue(node, c), args.CellText, appearance.Font, appearance.ForeColor.IsEmpty ? fore : appearance.ForeColor);
            }
        }

        /// <summary>
        /// A check box (grayed for a third value) with the editor's caption; an image combo item's image, with its
        /// description, or where the image stands alone (centred glyph) with the item's value, since the stand-in's
        /// images are blank placeholders; else the text.
        /// </summary>
        private static void DrawCell(Graphics g, Rectangle cell, RepositoryItem item, object value, string text, Font font, Color fore)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            RepositoryItemCheckEdit check = item as RepositoryItemCheckEdit;
            RepositoryItemImageComboBox combo = item as RepositoryItemImageComboBox;
            int glyph = Math.Min(13, cell.Height - 2);
            if (check != null)
            {
                bool alone = check.GlyphAlignment == HorzAlignment.Center && string.IsNullOrEmpty(check.Caption);
                Rectangle box = new Rectangle(alone ? cell.X + (cell.Width - glyph) / 2 : cell.X + 2, cell.Y + (cell.Height - glyph) / 2, glyph, glyph);
                CheckState state = check.GetCheckState(value);
                ControlPaint.DrawCheckBox(g, box, state == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                if (state == CheckState.Indeterminate) { box.Inflate(-3, -3); g.FillRectangle(SystemBrushes.ControlDark, box); }
                TextRenderer.DrawText(g, check.Caption, font, Rectangle.FromLTRB(box.Right + 4, cell.Y, cell.Right, cell.Bottom), fore, flags);
            }
            else if (combo != null)
            {
                ImageComboBoxItem i = combo.Items.GetItem(value);
                Image image = i == null ? null : ImageCollection.GetImageListImage(combo.SmallImages, i.ImageIndex);
                bool alone = combo.GlyphAlignment == HorzAlignment.Center;
                int x = cell.X + 2;
                if (image != null)
                {
                    int w = Math.Min(image.Width, 16), h = Math.Min(image.Height, cell.Height);
                    if (alone) x = cell.X + (cell.Width - w) / 2;
                    g.DrawImage(image, new Rectangle(x, cell.Y + (cell.Height - h) / 2, w, h));
                    x += w + 2;
                }
                if (alone && i != null) TextRenderer.DrawText(g, Convert.ToString(i.Value, CultureInfo.CurrentCulture), font, cell, fore, flags | TextFormatFlags.HorizontalCenter);
                else TextRenderer.DrawText(g, text, font, Rectangle.FromLTRB(x, cell.Y, cell.Right, cell.Bottom), fore, flags);
            }
            else TextRenderer.DrawText(g, text, font, cell, fore, flags);
        }

        /// <summary>The captions of the shown columns, over their cells.</summary>
        private void Header_Paint(object sender, PaintEventArgs e)
        {
            foreach (KeyValuePair<TreeListColumn, Rectangle> cell in Cells(0, 0, header.Height))
            {
                ControlPaint.DrawBorder3D(e.Graphics, cell.Value, Border3DStyle.Etched);
                TextRenderer.DrawText(e.Graphics, cell.Key.Caption, header.Font, cell.Value, header.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>A right click focuses the node; a left click on an editable cell moves its editor on, or opens a text cell's editor over it.</summary>
        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right) { tree.SelectedNode = e.Node; return; }
            // a click on the focused node selects it (a reload keeps the focus but may clear the selection)
            if (e.Button == MouseButtons.Left && e.Node.Tag == focusedNode && !Selection.Contains(focusedNode) && (ModifierKeys & Keys.Control) == 0) Selection.Set(focusedNode);
            TreeListHitInfo hit = CalcHitInfo(Posun(e).Location);
            if (e.Button != MouseButtons.Left || hit.HitInfoType != HitInfoType.Cell || hit.Column == null || !CanEdit(hit.Column)) return;
            FocusedNode = hit.Node;
            FocusedColumn = hit.Column;
            ShowEditor();
            ImageComboBoxEdit combo = activeEditor as ImageComboBoxEdit;
            RepositoryItemImageComboBox comboItem = CellEdit(hit.Node, hit.Column) as RepositoryItemImageComboBox;
            if (combo != null && comboItem != null && !comboItem.CycleOnSingleClick)
            {
                // A drop-down combo opens its list over the cell; the chosen item is posted when the list closes.
                foreach (KeyValuePair<TreeListColumn, Rectangle> cell in Cells(hit.Node.view.Bounds.X, hit.Node.view.Bounds.Y, hit.Node.view.Bounds.Height))
                    if (cell.Key == hit.Column) combo.Bounds = cell.Value;
                tree.Controls.Add(combo);
                combo.Closed += (s, a) => { if (activeEditor == combo) CloseEditor(); combo.BeginInvoke((Action)combo.Dispose); };
                combo.ShowPopup();
                if (combo.IsPopupOpen) return;
                combo.Dispose();
            }
            if (combo != null && comboItem != null && comboItem.CycleOnSingleClick) combo.SelectNextItem();
            CheckEdit check = activeEditor as CheckEdit;
            if (check != null) check.Checked = !check.Checked;
            // A text or number editor opens over its cell for typing; its value is posted when it is left (Enter leaves it).
            // A ShownEditor handler that posts the value may have reloaded the nodes: the box goes over the focused node's cell.
            TextEdit text = combo == null ? activeEditor as TextEdit : null;
            if (text != null && !text.Properties.ReadOnly)
            {
                foreach (KeyValuePair<TreeListColumn, Rectangle> cell in Cells(focusedNode.view.Bounds.X, focusedNode.view.Bounds.Y, focusedNode.view.Bounds.Height))
                    if (cell.Key == hit.Column) text.Bounds = cell.Value;
                ShowBox(text);
                return;
            }
            CloseEditor();
        }

        private void ShowBox(TextEdit text)
        {
            text.KeyDown += (s, a) => { if (a.KeyCode == Keys.Enter) tree.Focus(); };
            text.Leave += (s, a) => { if (activeEditor == text) CloseEditor(); tree.Controls.Remove(text); text.BeginInvoke((Action)text.Dispose); };
            tree.Controls.Add(text);
            text.Focus();
            text.SelectAll();
        }

        private void Tree_DragOver(object sender, DragEventArgs e)
        {
            OnDragOver(e);
            if (CalcNodeDragImageIndex == null) return;
            TreeNode target = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
            CalcNodeDragImageIndexEventArgs args = new CalcNodeDragImageIndexEventArgs(target == null ? null : (TreeListNode)target.Tag, -1, e);
            CalcNodeDragImageIndex(this, args);
        }

        private void Tree_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(Posun(e));
            if (e.Button != MouseButtons.Right) return;
            TreeListHitInfo hit = CalcHitInfo(Posun(e).Location);
            TreeListMenu menu = new TreeListMenu(this, hit.Node == null ? TreeListMenuType.User : TreeListMenuType.Node);
            TreeListMenuEventArgs args = new TreeListMenuEventArgs(menu, e.Location);
            if (ShowTreeListMenu != null) ShowTreeListMenu(this, args);
            if (args.Allow && menu.Items.Count > 0) menu.ShowPopup(tree, e.Location);
        }

        /// <summary>
        /// A drag runs only while a mouse button is down; without one it ends at once (Mono's drag would
        /// otherwise wait for the next click and swallow it).
        /// </summary>
        public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            return MouseButtons == MouseButtons.None ? DragDropEffects.None : base.DoDragDrop(data, allowedEffects);
        }

        /// <summary>A mouse event of the inner tree in the tree list's coordinates (the column header lies above the tree).</summary>
        private MouseEventArgs Posun(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + tree.Left, e.Y + tree.Top, e.Delta);
        }

        /// <summary>Where a point of the control (in the tree list's coordinates) lies: on which node and column.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            TreeViewHitTestInfo hit = tree.HitTest(point.X - tree.Left, point.Y - tree.Top);
            if (hit.Node == null) { info.HitInfoType = HitInfoType.Empty; return info; }
            info.Node = (TreeListNode)hit.Node.Tag;
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
                case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
                case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
                default: info.HitInfoType = HitInfoType.Cell; break;
            }
            foreach (KeyValuePair<TreeListColumn, Rectangle> cell in Cells(hit.Node.Bounds.X, 0, 1))
            {
                info.Column = cell.Key;
                if (point.X < cell.Value.Right) break;
            }
            return info;
        }

        public void InvalidateNode(TreeListNode node) { if (node != null && node.view != null) node.view.Text = NodeText(node); tree.Invalidate(); }
        public override void Refresh() { RefreshView(); base.Refresh(); }

        /// <summary>
        /// The body is empty in this stub, so column widths stay as they are; DevExpress resizes
        /// the columns to fit their content.
        /// </summary>
        public void BestFitColumns() { }
        #endregion

        #region layout, export, print
        /// <summary>Writes the columns' place, width and sort.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("TreeList");
                foreach (TreeListColumn c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            BeginUpdate();
            try
            {
                foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
                {
                    TreeListColumn c = Columns.ColumnByName(e.GetAttribute("Name"));
                    if (c == null) continue;
                    c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                    c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                    c.SortIndex = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                }
            }
            finally { EndUpdate(); }
        }

        /// <summary>The column captions, then one line per shown node, indented by level, columns tab separated.</summary>
        private List<string> TextLines()
        {
            List<string> lines = new List<string>();
            List<string> cells = new List<string>();
            foreach (TreeListColumn c in VisibleColumns) cells.Add(c.Caption);
            lines.Add(string.Join("\t", cells.ToArray()));
            foreach (TreeListNode n in AllNodes())
            {
                if (n.view == null) continue;
                cells.Clear();
                foreach (TreeListColumn c in VisibleColumns) cells.Add(GetNodeDisplayText(n, c));
                lines.Add(new string(' ', 2 * n.Level) + string.Join("\t", cells.ToArray()));
            }
            return lines;
        }

        /// <summary>
        /// Every export in this stub writes the same tab-separated UTF-8 text, whatever format its
        /// name gives; DevExpress writes real HTML, MHT, PDF, RTF and XLS files.
        /// </summary>
        private void Export(string fileName) { File.WriteAllLines(fileName, TextLines().ToArray(), Encoding.UTF8); }
        public void ExportToText(string fileName) { Export(fileName); }
        public void ExportToHtml(string fileName) { Export(fileName); }
        /// <summary>
        /// The options are ignored in this stub, which writes the plain text lines as the other
        /// exports do.
        /// </summary>
        public void ExportToMht(string fileName, MhtExportOptions options) { Export(fileName); }
        public void ExportToPdf(string fileName) { Export(fileName); }
        public void ExportToRtf(string fileName) { Export(fileName); }
        public void ExportToXls(string fileName) { Export(fileName); }

        /// <summary>
        /// Printing in this stub adds only the same text lines as the exports, one per line;
        /// DevExpress prints the tree list as it is drawn.
        /// </summary>
        void IPrintable.AddToDocument(PrintingSystem printingSystem) { foreach (string line in TextLines()) printingSystem.AddLine(line); }
        #endregion
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    using DevExpress.Utils.Menu;

    public enum TreeListMenuType { User, Column, Footer, RowFooter, Node }

    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList, TreeListMenuType menuType) { TreeList = treeList; MenuType = menuType; }
        public TreeList TreeList { get; private set; }
        public TreeListMenuType MenuType { get; private set; }
    }

    public class TreeListColumnMenu : TreeListMenu
    {
        public TreeListColumnMenu(TreeList treeList) : base(treeList, TreeListMenuType.Column) { }
        /// <summary>The column whose header was clicked.</summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { TreeListMenuColumnChooser }

    public class TreeListLocalizer
    {
        private static TreeListLocalizer active = new TreeListLocalizer();
        public static TreeListLocalizer Active { get { return active; } set { active = value ?? new TreeListLocalizer(); } }

        public virtual string GetLocalizedString(TreeListStringId id)
        {
            // Only the column chooser caption is given as text in this stub; any other id gives
            // its enum name, unlike DevExpress, whose localizer returns a caption for each of its
            // many string ids.
            return id == TreeListStringId.TreeListMenuColumnChooser ? "Column Chooser" : id.ToString();
        }
    }
}
