/*
 * Exposes a Column's stored sort order value as the Windows Forms SortOrder enum through a direct
 * cast.
 */
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public static class ColumnExtension
    {
        public static SortOrder GetSortOrder(this Column column)
        {
            return (SortOrder)column.SortOrder;
        }
    }
}
