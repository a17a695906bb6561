/*
 * DateEdit is a DevExpress date editor that implements IEditAble. When its date changes, it can
 * validate the value and end the current edit on its binding manager right away.
 * EndEditOnDateTimeChange switches this off; it starts as true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  public class DateEdit : DevExpress.XtraEditors.DateEdit, BRILAVIO.Controls.DevExpr.Interface.IEditAble
  {
    private bool bEndEditOnDateTimeChange;
    private System.ComponentModel.Container components = null;

    public DateEdit()
    {
      InitializeComponent();
      bEndEditOnDateTimeChange = true;

      // The handler is attached once, here in the constructor, so it runs for each date change for
      // the life of the control.
      this.DateTimeChanged += new EventHandler(ThisDateTimeChanged);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public bool EndEditOnDateTimeChange
    {
      set { bEndEditOnDateTimeChange = value; }
      get { return bEndEditOnDateTimeChange; }
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    #region IEditAble Members

    /// <summary>
    /// Editable means not read-only, so setting false turns ReadOnly on.
    /// </summary>
    public bool EditAble
    {
      get { return !this.Properties.ReadOnly; }
      set { this.Properties.ReadOnly = !value; }
    }

    public Control UserControl
    {
      get { return this; }
    }

    #endregion

    private void ThisDateTimeChanged(object sender, EventArgs e)
    {
      if (!EndEditOnDateTimeChange)
        return;
      // An editor with no binding manager has nothing to commit, so the handler stops here.
      if (BindingManager == null)
        return;
      // Validation runs first, and then EndCurrentEdit commits the pending edit on the bound item.
      this.DoValidate();
      BindingManager.EndCurrentEdit();
    }
  }
}
