namespace BRILAVIO.Controls.DevExpr.XtraEditors.Repository
{
  /// <summary>
  /// Image combo box settings of the project's cell editors.
  /// </summary>
  public class RepositoryItemImageComboBox : DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox
  {
  }
}
