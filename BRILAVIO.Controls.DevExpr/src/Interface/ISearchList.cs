using System.Data;

namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// A list that a search walks through: its data, its records, the focused and selected ones.
  /// </summary>
  public interface ISearchList
  {
    DataTable GetDataSource();
    int GetRecordCount();
    int GetFocusedRecordHandle();
    void SetFocusedRecordHandle(int RecordHandle);
    void SelectRecord(int RecordHandle);
    void ClearSelection();
  }
}
