/*
 * RibbonBarManager is the ribbon version of the bar manager helpers. It takes the RibbonControl it
 * serves and implements ILayoutLoadSave. It offers item visibility, removal from every bar and
 * from Items, the maximum dock row, and a message showing each bar's settings. The path and form
 * come from the manager's Form property.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BRILAVIO.Controls.DevExpr.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
 public class RibbonBarManager : DevExpress.XtraBars.Ribbon.RibbonBarManager, ILayoutLoadSave
 {
  private System.ComponentModel.Container components = null;

  public RibbonBarManager(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) : base(ribbon)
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

  /// <summary>
  /// Returns the full type name of the host form.
  /// </summary>
  public String GetPath()
  {
   return Form.GetType().ToString();
  }

  public Form FindForm()
  {
   return Form.FindForm();
  }

  public void SetVisibilityOfItems(BarItem[] Items, BarItemVisibility Visibility)
  {
   foreach (BarItem item in Items)
   {
    item.Visibility = Visibility;
   }
  }


  public void RemoveItems(BarItem[] Items)
  {
   foreach (BarItem item in Items)
   {
    RemoveItem(item);
   }
  }

  /// <summary>
  /// All links to the item are removed from every bar before the item leaves the manager's Items.
  /// </summary>
  private void RemoveItem(BarItem Item)
  {
   int i = 0;
   foreach (DevExpress.XtraBars.Bar bar in this.Bars)
   {
    i = 0;
    // The index advances only when no link is removed, because removal shifts the next link into
    // the current slot.
    while (i < bar.ItemLinks.Count)
    {
     if (bar.ItemLinks[i].Item == Item)
     {
      bar.ItemLinks.Remove(bar.ItemLinks[i]);
     }
     else
      i += 1;
    }
   }

   if (this.Items.Contains(Item))
   {
    this.Items.Remove(Item);
   }
  }

  public int GetMaxDockRow()
  {
   // Starting from 0 means an empty Bars collection gives 0.
   int val = 0;
   foreach (DevExpress.XtraBars.Bar bar in this.Bars)
   {
    if (bar.DockRow > val)
    {
     val = bar.DockRow;
    }
   }
   return val;
  }

  /// <summary>
  /// Builds one line per bar with its name, dock row, dock column, dock style and UseWholeRow, then
  /// shows them in a message box.
  /// </summary>
  public void ShowBarsSettins()
  {
   string text = "";
   foreach (DevExpress.XtraBars.Bar bar in this.Bars)
   {
    text += string.Format("Name = {0}, DockRow = {1}, DockCol = {2}, DockStyle = {3}, UseWholeRow = {4}", bar.BarName, bar.DockRow, bar.DockCol, bar.DockStyle.ToString(), bar.OptionsBar.UseWholeRow);
    text += "\n\n";
   }
   MessageBox.Show(text);
  }
 }
}
