using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.XtraEditors.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr;

using DevExpress.XtraEditors;


namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
	/// <summary>
	/// A button editor whose EditAble can also disable its buttons and set read-only, each part
	/// optional.
	/// </summary>
	public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit, IEditAble	{
    #region Variables
    private bool bAcceptEditAbleReadOnly;
    private bool bAcceptEditAbleButtonsEnabled;

    /// <summary>
    /// EditAble reports this stored flag, not ReadOnly, so it reads false until it is set.
    /// </summary>
    private bool editable;
		#endregion
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ButtonEdit() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // By default EditAble drives both the buttons and ReadOnly.
      bAcceptEditAbleReadOnly=true;
      bAcceptEditAbleButtonsEnabled=true;
		}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if( disposing ) {
        if (components != null) 
            components.Dispose();
      }
      base.Dispose(disposing);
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

    #region Public properties
    /// <summary>
    /// Indicates if the control accepts the EditAble parameters.
    /// </summary>
    public bool AcceptEditAbleSettingForReadOnly {
      get { return bAcceptEditAbleReadOnly; }
      set { bAcceptEditAbleReadOnly=value; }
    }

    /// <summary>
    /// Indicates if the control accepts the EditAble parameters.
    /// </summary>
    public bool AcceptEditAbleSettingForButtonsEnabled {
      get { return bAcceptEditAbleButtonsEnabled; }
      set { bAcceptEditAbleButtonsEnabled=value; }
    }
    #endregion
    #region IEditAble Members

    /// <summary>
    /// Indicates if the text can be edited.
    /// </summary>
    public bool EditAble
	  {
      get { return editable;}
      // The flag is always stored. The buttons and ReadOnly change only when their Accept switches
      // are on.
      set {
        editable = value;

        if (bAcceptEditAbleButtonsEnabled)
        {
          // Only buttons that exist at this moment are changed. Buttons added later keep their own
          // Enabled value.
          for (int i=0; i<this.Properties.Buttons.Count; ++i)
          {
            this.Properties.Buttons[i].Enabled = value;
          }
        }

            
        if (bAcceptEditAbleReadOnly)
        {
          Properties.ReadOnly=!value;
        }
      }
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
