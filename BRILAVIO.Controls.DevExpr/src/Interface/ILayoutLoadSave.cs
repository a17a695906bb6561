using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// A control whose layout is kept under a path made of its form and its name.
  /// </summary>
  public interface ILayoutLoadSave
  {
    string GetPath();
    Form FindForm();
  }
}
