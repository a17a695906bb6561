using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Extension of GridClumn nessesary to hold reference to AgendaPrvekItem (we need that information if language change, we need to change captions ....
    /// </summary>
    public class ListControlGridColumn : GridColumn
    {
        #region Private members
        private AgendaPrvekItem prvek; // reference to agenda item
        #endregion

        #region Properties
        public AgendaPrvekItem Prvek { get { return this.prvek; } }
        #endregion

        #region Constructor
        public ListControlGridColumn(AgendaPrvekItem prvek)
        {
            this.prvek = prvek;
        }
        #endregion

    }
}
