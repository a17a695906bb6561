using System;
using System.Windows.Forms;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
	/// <summary>
	/// A color editor that can commit its bound row as soon as a color is picked.
	/// </summary>
	public class ColorEdit : DevExpress.XtraEditors.ColorEdit, IEditAble	{
		
    private bool bEndEditOnColorChange;
		public bool EndEditOnColorChange	{
			get { return bEndEditOnColorChange; }
			set { bEndEditOnColorChange = value; }
		}

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ColorEdit() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();	

      // On by default, so each color change is committed straight away.
      bEndEditOnColorChange = true;
      this.ColorChanged += new EventHandler(ThisColorChanged);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing )	{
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
    /// Validating first pushes the new color into the binding before EndCurrentEdit commits the
    /// row. Unbound controls skip both steps.
    /// </summary>
    private void ThisColorChanged(object sender, EventArgs e){
      if (!EndEditOnColorChange) 
        return;

      if (BindingManager==null)
        return;

      DoValidate();
      BindingManager.EndCurrentEdit();
    }

    #region IEditAble Members

    /// <summary>
    /// Indicates if the text can be edited.
    /// </summary>
    public bool EditAble
    {
      get { return !Properties.ReadOnly; }
      set {	Properties.ReadOnly=!value;  }
    }

    #endregion
    #region IControlSupport Members

    /// <summary>
    /// Returns this.
    /// </summary>
    public Control UserControl
    {
      get { return this; }
    }

    #endregion
	}
}
