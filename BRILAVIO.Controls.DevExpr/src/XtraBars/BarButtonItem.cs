/*
 * BarButtonItem is a DevExpress bar button item that adds only a components container, which is
 * disposed along with the item.
 */
namespace BRILAVIO.Controls.DevExpr.XtraBars
{
 public class BarButtonItem : DevExpress.XtraBars.BarButtonItem
 {
  private System.ComponentModel.Container components = null;

  public BarButtonItem()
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

  private void InitializeComponent()
  {
   components = new System.ComponentModel.Container();
  }
 }
}
