// Stand-in for the DevExpress control library, written from the calling code: the nodes of a tree list and the
// operations run over them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: a row of the data source (bound) or an appended array of values.</summary>
    public class TreeListNode
    {
        private readonly TreeList treeList;
        internal readonly object record;
        internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
        internal TreeListNode parent;
        private bool expanded;
        private CheckState checkState;
        internal TreeNode view;
        internal bool hidden;

        internal TreeListNode(int id, TreeList treeList, TreeListNode parent, object record)
        {
            Id = id;
            this.treeList = treeList;
            this.parent = parent;
            this.record = record;
            Nodes = new TreeListNodes(treeList, this);
            ImageIndex = SelectImageIndex = StateImageIndex = -1;
        }

        public int Id { get; private set; }
        public TreeList TreeList { get { return treeList; } }
        public TreeListNode ParentNode { get { return parent; } }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNodes Owner { get { return parent == null ? treeList.Nodes : parent.Nodes; } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return parent == null ? 0 : parent.Level + 1; } }
        public bool Visible { get { return !hidden; } set { hidden = !value; treeList.RefreshView(); } }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; if (view != null && !treeList.Building) { if (value) view.Expand(); else view.Collapse(); } }
        }

        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; if (view != null && !treeList.Building) treeList.ShowCheck(this); }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public bool Selected
        {
            get { return treeList.Selection.Contains(this); }
            set { if (value) treeList.Selection.Add(this); else treeList.Selection.Remove(this); }
        }

        public bool Focused { get { return treeList.FocusedNode == this; } }

        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        public TreeListNode NextNode { get { TreeListNodes o = Owner; int i = o.IndexOf(this); return i + 1 < o.Count ? o[i + 1] : null; } }
        public TreeListNode PrevNode { get { TreeListNodes o = Owner; int i = o.IndexOf(this); return i > 0 ? o[i - 1] : null; } }
        public TreeListNode NextVisibleNode { get { return treeList.VisibleNeighbour(this, 1); } }
        public TreeListNode PrevVisibleNode { get { return treeList.VisibleNeighbour(this, -1); } }

        /// <summary>The value of a column given by TreeListColumn, field name or column index.</summary>
        public object GetValue(object columnID) { return treeList.GetNodeValue(this, treeList.ColumnOf(columnID), columnID as string); }

        public void SetValue(object columnID, object value) { treeList.SetNodeValue(this, treeList.ColumnOf(columnID), columnID as string, value); }

        public string GetDisplayText(object columnID) { return treeList.GetNodeDisplayText(this, treeList.ColumnOf(columnID)); }

        public override string ToString() { return treeList.NodeText(this); }
    }

    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList treeList;

        internal TreeListNodes(TreeList treeList, TreeListNode owner) { this.treeList = treeList; ParentNode = owner; }

        public TreeListNode ParentNode { get; private set; }
        public TreeList TreeList { get { return treeList; } }
        public int Count { get { return list.Count; } }
        /// <summary>The object to lock while the nodes are walked from another thread.</summary>
        public object SyncRoot { get { return list; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.Count > 0 ? list[0] : null; } }
        public TreeListNode LastNode { get { return list.Count > 0 ? list[list.Count - 1] : null; } }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public void Clear() { list.Clear(); treeList.RefreshView(); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) treeList.RefreshView(); }
        internal void AddNode(TreeListNode node) { list.Add(node); }
        internal void MoveNode(TreeListNode node, int index) { if (list.Remove(node)) list.Insert(Math.Max(0, Math.Min(index, list.Count)), node); }
        internal void Sort(Comparison<TreeListNode> comparison) { list.Sort(comparison); foreach (TreeListNode n in list) n.Nodes.Sort(comparison); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node by the nodes iterator.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
    }

    /// <summary>Visits the nodes of a tree list depth first, parents before children.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList treeList;
        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public void DoOperation(TreeListOperation operation) { DoOperation(treeList.Nodes, operation); }

        public void DoOperation(TreeListNodes nodes, TreeListOperation operation)
        {
            // The walk always covers every node in this stub, and only NeedsVisitChildren can skip
            // a subtree. The library's TreeListOperation can also end the walk early through
            // CanContinueIteration, which is not present here.
            foreach (TreeListNode node in nodes)
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node)) DoOperation(node.Nodes, operation);
            }
        }
    }
}
