/*
 * BarManager is a DevExpress bar manager that implements ILayoutLoadSave and offers bulk helpers
 * over bar items. They cover setting visibility or enabled state, removing items from every bar
 * and from the manager, finding the highest dock row, and showing each bar's docking settings.
 * GetPath and FindForm both go through the manager's Form property.
 */
using DevExpress.XtraBars;
using BRILAVIO.Controls.DevExpr.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraBars
{
 public class BarManager : DevExpress.XtraBars.BarManager, ILayoutLoadSave
 {
  private System.ComponentModel.Container components = null;

  public BarManager()
  {
  }

  public BarManager(IContainer container)
   : base(container)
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
  /// The path is the full type name of the host form, such as "App.MainForm".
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

  public void SetEnabilityOfItems(BarItem[] Items, bool Enability)
  {
   foreach (BarItem item in Items)
   {
    item.Enabled = Enability;
   }
  }

  /// <summary>
  /// Items are handled one at a time, in array order.
  /// </summary>
  public void RemoveItems(BarItem[] Items)
  {
   foreach (BarItem item in Items)
   {
    RemoveItem(item);
   }
  }

  /// <summary>
  /// Every link to the item on every bar is removed first, and then the item itself is taken out of
  /// the manager's Items.
  /// </summary>
  private void RemoveItem(BarItem Item)
  {
   int i = 0;
   foreach (DevExpress.XtraBars.Bar bar in this.Bars)
   {
    i = 0;
    while (i < bar.ItemLinks.Count)
    {
     // Removing a link shifts the later links down, so the index moves on only when nothing was
     // removed; otherwise a link right after a removed one would be skipped.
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
   // The count starts at 0, so with no bars, or only rows below zero, the result is 0.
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
  /// The message lists one entry per bar, with entries separated by a blank line.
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
