using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// Description of one list column, independent of the list control that shows it. A new column
  /// allows sorting, focus, moving, sizing, grouping and filtering, and is shown.
  /// </summary>
  public class ListColumn
  {
    public string Name;
    public string FieldName;
    public string Caption;
    public string ToolTip;
    public FormatInfo Format;
    public RepositoryItem ColumnEdit;
    public object Tag;
    public int Width = 75;
    public int SortIndex = -1;
    public ColumnSortOrder SortOrder = ColumnSortOrder.None;
    public int VisibleIndex;
    public bool AllowSort = true;
    public bool AllowFocus = true;
    public bool AllowMove = true;
    public bool AllowSize = true;
    public bool AllowGroup = true;
    public bool AllowFilter = true;
    public bool ShowInCustomizationForm = true;

    public ListColumn(string name, string fieldName, string caption, FormatInfo format, bool allowSort, int sortIndex, ColumnSortOrder sortOrder, RepositoryItem columnEdit, object tag)
    {
      Name = name;
      FieldName = fieldName;
      Caption = caption;
      Format = format;
      AllowSort = allowSort;
      SortIndex = sortIndex;
      SortOrder = sortOrder;
      ColumnEdit = columnEdit;
      Tag = tag;
    }
  }
}
