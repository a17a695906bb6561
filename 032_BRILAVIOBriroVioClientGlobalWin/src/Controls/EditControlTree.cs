using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Strom uvnitř editačních formulářů a dialogů: editovatelnost se přepíná spolu s ostatními
    /// prvky formuláře (IEditAble).
    /// </summary>
    public class EditControlTree : BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList, IEditAble
    {
        public bool EditAble
        {
            get { return OptionsBehavior.Editable; }
            set { OptionsBehavior.Editable = value; }
        }

        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }
    }
}
