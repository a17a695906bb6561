// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the navigation bar as a navigation pane: the active group's control container fills the bar, and a button
// for each group at its bottom makes that group active.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
  public enum NavBarImage { Default, Large, Small }
  public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
  public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

  public class NavBarGroupControlContainer : Panel { }

  public class NavBarItem : Component
  {
    public string Caption { get; set; }
    public string Name { get; set; }
    public int SmallImageIndex { get; set; }
  }

  public class NavBarGroup : Component
  {
    private string caption = string.Empty;
    private bool visible = true;
    public NavBarGroup() { SmallImageIndex = -1; LargeImageIndex = -1; }
    public NavBarGroup(string caption) : this() { this.caption = caption; }
    internal NavBarControl NavBar;
    public string Name { get; set; }
    public string Caption { get { return caption; } set { caption = value; if (NavBar != null) NavBar.UpdateGroups(); } }
    public bool Visible { get { return visible; } set { visible = value; if (NavBar != null) NavBar.UpdateGroups(); } }
    public bool Expanded { get; set; }
    public int SmallImageIndex { get; set; }
    public int LargeImageIndex { get; set; }
    public int GroupClientHeight { get; set; }
    public NavBarImage GroupCaptionUseImage { get; set; }
    public NavBarGroupStyle GroupStyle { get; set; }
    public NavBarGroupControlContainer ControlContainer { get; set; }
    public object Tag { get; set; }
  }

  public class NavGroupCollection : System.Collections.ObjectModel.Collection<NavBarGroup>
  {
    private readonly NavBarControl owner;
    internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }
    public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
    protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = owner; base.InsertItem(index, item); owner.UpdateGroups(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); owner.UpdateGroups(); }
    protected override void ClearItems() { base.ClearItems(); owner.UpdateGroups(); }
  }

  public class NavItemCollection : System.Collections.ObjectModel.Collection<NavBarItem>
  {
    public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
  }

  public class NavBarGroupEventArgs : EventArgs
  {
    public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
    public NavBarGroup Group { get; private set; }
  }
  public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

  public class NavBarControl : Control
  {
    private readonly NavGroupCollection groups;
    /// <summary>
    /// Items are kept but never drawn, since each group here shows only its ControlContainer. The
    /// DevExpress bar lists each group's item links.
    /// </summary>
    private readonly NavItemCollection items = new NavItemCollection();
    private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
    private NavBarGroup activeGroup;

    public NavBarControl()
    {
      groups = new NavGroupCollection(this);
      buttons.Dock = DockStyle.Bottom;
      buttons.FlowDirection = FlowDirection.TopDown;
      buttons.AutoSize = true;
      buttons.WrapContents = false;
      Controls.Add(buttons);
    }

    public event NavBarGroupEventHandler ActiveGroupChanged;
    public NavGroupCollection Groups { get { return groups; } }
    public NavItemCollection Items { get { return items; } }
    public object SmallImages { get; set; }
    public object LargeImages { get; set; }
    /// <summary>
    /// PaintStyleKind and View are only stored, and the bar is always laid out as a navigation
    /// pane. In DevExpress they switch it to an explorer bar or side bar look.
    /// </summary>
    public NavBarViewKind PaintStyleKind { get; set; }
    public object View { get; set; }
    public NavBarGroup ActiveGroup
    {
      get { return activeGroup; }
      set
      {
        if (activeGroup == value) return;
        activeGroup = value;
        UpdateGroups();
        if (ActiveGroupChanged != null) ActiveGroupChanged(this, new NavBarGroupEventArgs(value));
      }
    }

    internal void UpdateGroups()
    {
      if (activeGroup == null || !groups.Contains(activeGroup) || !activeGroup.Visible) activeGroup = null;
      foreach (var g in groups) if (activeGroup == null && g.Visible) activeGroup = g;
      SuspendLayout();
      buttons.Controls.Clear();
      foreach (var g in groups)
      {
        NavBarGroup group = g;
        if (g.ControlContainer != null)
        {
          g.ControlContainer.Dock = DockStyle.Fill;
          g.ControlContainer.Visible = g == activeGroup;
          if (g == activeGroup) g.ControlContainer.BringToFront();
        }
        if (!g.Visible) continue;
        var b = new Button { Text = g.Caption, Width = Math.Max(40, Width - 6), Height = 26, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, Margin = new System.Windows.Forms.Padding(1) };
        b.Image = DevExpress.Utils.ImageCollection.GetImageListImage(SmallImages, g.SmallImageIndex);
        b.TextImageRelation = TextImageRelation.ImageBeforeText;
        if (g == activeGroup) b.Font = new Font(Font, FontStyle.Bold);
        b.Click += (s, e) => ActiveGroup = group;
        buttons.Controls.Add(b);
      }
      ResumeLayout();
    }

    protected override void OnResize(EventArgs e) { base.OnResize(e); foreach (Control b in buttons.Controls) b.Width = Math.Max(40, Width - 6); }

    /// <summary>The layout is the caption of the active group.</summary>
    public void SaveToStream(Stream stream)
    {
      var w = new StreamWriter(stream);
      w.WriteLine(activeGroup == null ? string.Empty : activeGroup.Caption);
      w.Flush();
    }

    public void RestoreFromStream(Stream stream)
    {
      string caption = new StreamReader(stream).ReadLine();
      foreach (var g in groups) if (g.Caption == caption && g.Visible) ActiveGroup = g;
    }
  }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
  public class SkinNavigationPaneViewInfoRegistrator { }
}
