/*
 * Passes the text, caption, buttons, icon and default button straight to DevExpress
 * XtraMessageBox.Show and returns the DialogResult it gives.
 */
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  public static class XtraMessageBox
  {
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
      return DevExpress.XtraEditors.XtraMessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
  }
}
