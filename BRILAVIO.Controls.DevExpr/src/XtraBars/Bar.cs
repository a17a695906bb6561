/*
 * Bar is a DevExpress toolbar with a MoveToParent flag and helpers built on its item links.
 * Localize applies resources to the bar and then walks its links, recursing into sub-menus.
 * GetItemLink looks up the link for an item. The flag starts false, and nothing in this class
 * reads it.
 */
using System;

namespace BRILAVIO.Controls.DevExpr.XtraBars
{
 public class Bar : DevExpress.XtraBars.Bar
 {
  private bool bMoveToParent;

  public bool MoveToParent
  {
   set { bMoveToParent = value; }
   get { return bMoveToParent; }
  }

  private System.ComponentModel.Container components = null;

  public Bar()
  {
   InitializeComponent();
   bMoveToParent = false;
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing && components != null)
   {
    components.Dispose();
   }
   // Any exception thrown by the base disposal is caught and dropped, so Dispose always returns
   // normally.
   try
   {
    base.Dispose(disposing);
   }
   catch (System.Exception)
   {
   }


  }

  private void InitializeComponent()
  {
   components = new System.ComponentModel.Container();
  }

  /// <summary>
  /// The bar's resource key is "bar" plus BarName, so a bar named "Main" reads "barMain". Each item
  /// is keyed by its own Name.
  /// </summary>
  public void Localize(System.ComponentModel.ComponentResourceManager mResourceManager)
  {
   mResourceManager.ApplyResources(this, "bar" + BarName);
   LocalizeItems(this.ItemLinks, mResourceManager);
  }

  private void LocalizeItems(DevExpress.XtraBars.BarItemLinkCollection ItemLinks, System.ComponentModel.ComponentResourceManager mResourceManager)
  {
   foreach (DevExpress.XtraBars.BarItemLink link in ItemLinks)
   {
    mResourceManager.ApplyResources(link.Item, link.Item.Name);
    // Sub-menus hold their own link collections, so nested items are localized at any depth.
    if (link.Item is DevExpress.XtraBars.BarSubItem)
    {
     LocalizeItems(((DevExpress.XtraBars.BarSubItem)link.Item).ItemLinks, mResourceManager);
    }
   }
  }

  /// <summary>
  /// Only the bar's top-level links are searched. The first link whose Item matches is returned, or
  /// null if there is none.
  /// </summary>
  public DevExpress.XtraBars.BarItemLink GetItemLink(DevExpress.XtraBars.BarItem Item)
  {
   foreach (DevExpress.XtraBars.BarItemLink link in this.ItemLinks)
   {
    if (link.Item == Item)
     return link;
   }
   return null;
  }
 }
}
