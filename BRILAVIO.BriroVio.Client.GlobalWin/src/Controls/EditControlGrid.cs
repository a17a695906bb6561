using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Mřížka uvnitř editačních formulářů a dialogů: editovatelnost jejího hlavního pohledu
    /// se přepíná spolu s ostatními prvky formuláře (IEditAble).
    /// </summary>
    public class EditControlGrid : BRILAVIO.Controls.DevExpr.XtraGrid.GridControl, IEditAble
    {
        public bool EditAble
        {
            get
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                return view == null || view.OptionsBehavior.Editable;
            }
            set
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view != null)
                    view.OptionsBehavior.Editable = value;
            }
        }

        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }
    }
}
