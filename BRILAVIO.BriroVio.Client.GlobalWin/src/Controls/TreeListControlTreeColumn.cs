/*
 * Support types for ListControlTree: a column that keeps the AgendaPrvekItem it was built from,
 * and two TreeListOperation visitors that gather data while NodesIterator walks every node.
 */
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    public class ListControlTreeColumn : TreeListColumn
    {
        /// <summary>
        /// Set only by the constructor, so language changes can recompute caption and editor from
        /// it.
        /// </summary>
        AgendaPrvekItem prvek;
        public AgendaPrvekItem Prvek
        {
            get
            {
                return this.prvek;
            }
        }

        public ListControlTreeColumn(AgendaPrvekItem prvek):base()
        {
            this.prvek = prvek;
        }

    }


    internal class OperationSaveExpanded : TreeListOperation
    {
        private System.Collections.ArrayList al=new System.Collections.ArrayList();

        public override void Execute(TreeListNode node)
        {
            // Stores key-field values rather than nodes, and only for expanded nodes with
            // children.
            if (node.HasChildren && node.Expanded)
                al.Add(node.GetValue(node.TreeList.KeyFieldName));
        }
        public System.Collections.ArrayList Nodes
        {
            get { return al; }
        }
    

    }

    internal class TreeListOperationAccumulateNode : TreeListOperation
    {
        private System.Collections.ArrayList al = new System.Collections.ArrayList();

        public override void Execute(TreeListNode node)
        {
            // Collects every visited node in walk order, for a bulk Selection.Add.
            al.Add(node);
        }
        public System.Collections.ArrayList Nodes
        {
            get { return al; }
        }

    }
}
