using DevExpress.XtraGrid.Columns;

namespace BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid
{
  /// <summary>
  /// What a grid column menu item does: fix the column to one side (or unfix it).
  /// </summary>
  public class MenuInfo
  {
    public MenuInfo(GridColumn column, FixedStyle fixedStyle)
    {
      Column = column;
      FixedStyle = fixedStyle;
    }

    public GridColumn Column { get; private set; }
    public FixedStyle FixedStyle { get; private set; }
  }
}
