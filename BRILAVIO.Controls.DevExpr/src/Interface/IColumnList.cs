namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// A list whose columns are set up from, and read back as, ListColumn descriptions.
  /// </summary>
  public interface IColumnList
  {
    void ClearColumns();
    void AddColumn(ListColumn Column);
    ListColumn[] GetColumns();
    void SetColumns(ListColumn[] ColumnList);
  }
}
