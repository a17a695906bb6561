/*
 * RibbonControl is a DevExpress ribbon that implements ILayoutLoadSave. Layout saving and loading
 * go through the ribbon's Toolbar, not the ribbon itself. Its path joins the host form's type name
 * and the control's Name.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BRILAVIO.Controls.DevExpr.Interface;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
 public class RibbonControl : DevExpress.XtraBars.Ribbon.RibbonControl, ILayoutLoadSave
 {
  private System.ComponentModel.Container components = null;

  public RibbonControl()
  {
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

  public void SetVisibilityOfItems(BarItem[] Items, BarItemVisibility Visibility)
  {
   foreach (BarItem item in Items)
   {
    item.Visibility = Visibility;
   }
  }


  /// <summary>
  /// Only the Toolbar layout is written to the stream.
  /// </summary>
  public void SaveLayoutToStream(Stream stream)
  {
   this.Toolbar.SaveLayoutToStream(stream);
  }

  public void RestoreLayoutFromStream(Stream stream)
  {
   this.Toolbar.RestoreLayoutFromStream(stream);
  }

  public String GetPath()
  {
    // For a control named "ribbon1" on App.MainForm, this gives "App.MainForm.ribbon1".
    return String.Format("{0}.{1}", FindForm().GetType().ToString(), Name);
  }

  /// <summary>
  /// This explicit implementation hands back the form that Control.FindForm locates for the ribbon.
  /// </summary>
  System.Windows.Forms.Form ILayoutLoadSave.FindForm()
  {
   return FindForm();
  }
 }
}
