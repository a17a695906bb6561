// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the menu items that grid and tree pop-up menus are made of, shown as a Windows Forms context menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
  public class DXMenuItem
  {
    public DXMenuItem() { Visible = true; Enabled = true; }
    public DXMenuItem(string caption) : this() { Caption = caption; }
    public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
    public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }

    public string Caption { get; set; }
    public Image Image { get; set; }
    public object Tag { get; set; }
    public bool Visible { get; set; }
    public bool Enabled { get; set; }
    public bool BeginGroup { get; set; }
    public event EventHandler Click;

    public void OnClick() { if (Click != null) Click(this, EventArgs.Empty); }

    internal virtual ToolStripItem CreateToolStripItem()
    {
      var item = new ToolStripMenuItem(Caption, Image, (s, e) => OnClick());
      item.Enabled = Enabled;
      return item;
    }
  }

  public class DXMenuCheckItem : DXMenuItem
  {
    public DXMenuCheckItem() { }
    public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
    public bool Checked { get; set; }
    public event EventHandler CheckedChanged;

    internal override ToolStripItem CreateToolStripItem()
    {
      var item = (ToolStripMenuItem)base.CreateToolStripItem();
      item.Checked = Checked;
      item.Click += (s, e) => { Checked = !Checked; if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty); };
      return item;
    }
  }

  public class DXMenuItemCollection : List<DXMenuItem> { }

  /// <summary>A pop-up menu of DXMenuItems; ShowPopup opens it as a Windows Forms context menu.</summary>
  public class DXPopupMenu : DXMenuItem
  {
    private readonly DXMenuItemCollection items = new DXMenuItemCollection();
    public DXMenuItemCollection Items { get { return items; } }

    public void ShowPopup(Control control, Point location)
    {
      var menu = new ContextMenuStrip();
      foreach (DXMenuItem i in items)
      {
        if (!i.Visible) continue;
        if (i.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
        menu.Items.Add(i.CreateToolStripItem());
      }
      menu.Show(control, location);
    }
  }
}
