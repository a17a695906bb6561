/*
 * RibbonForm is a DevExpress ribbon form with a fixed starting size and name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
  public class RibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    private System.ComponentModel.Container components = null;

    public RibbonForm()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the client size to 292 by 273 and the Name to "XtraForm", with layout suspended while
    /// these are applied.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // XtraForm
      // 
      this.ClientSize = new System.Drawing.Size(292, 273);
      this.Name = "XtraForm";
      this.ResumeLayout(false);
    }
  }
}
