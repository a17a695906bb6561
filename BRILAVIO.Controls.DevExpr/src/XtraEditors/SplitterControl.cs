/*
 * Reuses the DevExpress splitter unchanged under this library's namespace.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  public class SplitterControl : DevExpress.XtraEditors.SplitterControl
  {
  }
}
