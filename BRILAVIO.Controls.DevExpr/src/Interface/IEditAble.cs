using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.Interface
{
  /// <summary>
  /// An editor that a form can switch between editable and read-only, and place by its control.
  /// </summary>
  public interface IEditAble
  {
    bool EditAble { get; set; }
    Control UserControl { get; }
  }
}
