using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Strom uvnitř editačních formulářů a dialogů: editovatelnost se přepíná spolu s ostatními
    /// prvky formuláře (IEditAble).
    /// </summary>
    public class EditControlTree : BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList, IEditAble
    {
        public event System.EventHandler FocusedRecordChanged;

        public EditControlTree()
        {
            FocusedNodeChanged += delegate { if (FocusedRecordChanged != null) FocusedRecordChanged(this, System.EventArgs.Empty); };
        }

        public bool EditAble
        {
            get { return OptionsBehavior.Editable; }
            set { OptionsBehavior.Editable = value; }
        }

        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Datový záznam uzlu; null, když uzel není nebo záznam není T.
        /// </summary>
        public T GetNodeRecord<T>(DevExpress.XtraTreeList.Nodes.TreeListNode node) where T : class
        {
            return GetDataRecordByNode(node) as T;
        }
    }
}
