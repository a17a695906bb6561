using DevExpress.XtraTreeList.Columns;

namespace BRILAVIO.Controls.DevExpr.XtraTreeList
{
  /// <summary>
  /// What a column menu item does: fix the column to one side (or unfix it).
  /// </summary>
  public class MenuInfo
  {
    public MenuInfo(TreeListColumn column, FixedStyle fixedStyle)
    {
      Column = column;
      FixedStyle = fixedStyle;
    }

    public TreeListColumn Column { get; private set; }
    public FixedStyle FixedStyle { get; private set; }
  }
}
