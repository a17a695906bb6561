/*
 * Adds IEditAble to the DevExpress hyperlink editor, so callers can switch its editing on and off
 * through EditAble and get the editor back as a Windows Forms control through UserControl.
 */
using BRILAVIO.Controls.DevExpr.Interface;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  public class HyperLinkEdit : DevExpress.XtraEditors.HyperLinkEdit, IEditAble
  {
    /// <summary>
    /// EditAble is the inverse of Properties.ReadOnly.
    /// </summary>
    public bool EditAble
    {
      get { return !Properties.ReadOnly; }
      set { Properties.ReadOnly = !value; }
    }

    public Control UserControl
    {
      get { return this; }
    }
  }
}
