using System;
using BRILAVIO.Controls.DevExpr.Interface;
using System.Windows.Forms;
using System.ComponentModel;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
	public class CheckEdit : DevExpress.XtraEditors.CheckEdit, IEditAble {
    private bool bEndEditOnCheckChange;
    public bool EndEditOnCheckChange{
      get { return bEndEditOnCheckChange; }
      set { bEndEditOnCheckChange = value; }
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public CheckEdit() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();	

      // On by default, so each check change is committed straight away.
      bEndEditOnCheckChange = true;
      this.CheckedChanged += new EventHandler(ThisCheckedChanged);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) 
            components.Dispose();
      }
      base.Dispose( disposing );
    }
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
    /// <summary>
    /// Validating first pushes the new state into the binding before EndCurrentEdit commits the
    /// row. Unbound controls skip both steps.
    /// </summary>
    private void ThisCheckedChanged(object sender, EventArgs e) {
      if (!EndEditOnCheckChange)
        return;
      if (BindingManager==null)
        return;
      DoValidate();
      BindingManager.EndCurrentEdit();
    }

    #region IEditAble Members

    /// <summary>
    /// Editable is simply the inverse of ReadOnly.
    /// </summary>
    public bool EditAble
    {
      get { return !Properties.ReadOnly; }
      set {	Properties.ReadOnly=!value;  }
    }

    #endregion

    #region IControlSupport Members

    public Control UserControl
    {
      get { return this; }
    }

    #endregion
	}
}
