using BRILAVIO.Controls.DevExpr.Interface;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraTab
{
  /// <summary>
  /// Tab control that passes the EditAble setting on to the editors placed directly on its pages.
  /// </summary>
  public class XtraTabControl : DevExpress.XtraTab.XtraTabControl, IEditAble
  {
    private bool editable = true;

    public bool EditAble
    {
      get { return editable; }
      set
      {
        editable = value;
        foreach (Control page in Controls)
          foreach (Control control in page.Controls)
            if (control is IEditAble)
              ((IEditAble)control).EditAble = value;
      }
    }

    public Control UserControl
    {
      get { return this; }
    }
  }
}
