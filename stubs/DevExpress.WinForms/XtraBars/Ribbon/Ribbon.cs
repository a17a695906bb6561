// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the ribbon: a strip of pages at the top of a form, each page a row of captioned groups of item links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
  [Flags]
  public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

  public class RibbonPageGroup : Component
  {
    private readonly BarItemLinkCollection itemLinks;
    private string text = string.Empty;
    private bool visible = true;
    public RibbonPageGroup() { itemLinks = new BarItemLinkCollection(() => { if (Page != null) Page.Changed(); }); }
    public RibbonPageGroup(string text) : this() { this.text = text; }
    public RibbonPage Page { get; internal set; }
    public RibbonControl Ribbon { get { return Page == null ? null : Page.Ribbon; } }
    public string Name { get; set; }
    public string Text { get { return text; } set { text = value; if (Page != null) Page.Changed(); } }
    public bool Visible { get { return visible; } set { visible = value; if (Page != null) Page.Changed(); } }
    /// <summary>
    /// Stored only: FillPage draws no caption button, while DevExpress shows one in the group's
    /// corner when this is true.
    /// </summary>
    public bool ShowCaptionButton { get; set; }
    public string KeyTip { get; set; }
    public object Tag { get; set; }
    public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
  }

  public class RibbonPageGroupCollection : System.Collections.ObjectModel.Collection<RibbonPageGroup>
  {
    private readonly RibbonPage page;
    internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
    public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
    protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); page.Changed(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); page.Changed(); }
  }

  public class RibbonPage : Component
  {
    private readonly RibbonPageGroupCollection groups;
    private string text = string.Empty;
    private bool visible = true;
    public RibbonPage() { groups = new RibbonPageGroupCollection(this); }
    public RibbonPage(string text) : this() { this.text = text; }
    public RibbonControl Ribbon { get; internal set; }
    public string Name { get; set; }
    public string Text { get { return text; } set { text = value; Changed(); } }
    public bool Visible { get { return visible; } set { visible = value; if (Ribbon != null) Ribbon.Rebuild(); } }
    public string KeyTip { get; set; }
    public object Tag { get; set; }
    public RibbonPageGroupCollection Groups { get { return groups; } }
    internal void Changed() { if (Ribbon != null) Ribbon.RebuildPage(this); }
  }

  public class RibbonPageCollection : System.Collections.ObjectModel.Collection<RibbonPage>
  {
    private readonly RibbonControl ribbon;
    internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
    public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
    protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); ribbon.Rebuild(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.Rebuild(); }
    protected override void ClearItems() { base.ClearItems(); ribbon.Rebuild(); }
  }

  /// <summary>The quick access tool bar; its layout is the order of its links, one item name a line.</summary>
  public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

  public class RibbonQuickAccessToolbar
  {
    private readonly RibbonControl ribbon;
    private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection(null);
    internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; }
    public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

    public void SaveLayoutToStream(Stream stream)
    {
      var w = new StreamWriter(stream);
      foreach (BarItemLink l in itemLinks) w.WriteLine(l.Item.Name);
      w.Flush();
    }

    public void RestoreLayoutFromStream(Stream stream)
    {
      var r = new StreamReader(stream);
      itemLinks.Clear();
      string name;
      while ((name = r.ReadLine()) != null) { BarItem i = ribbon.Items[name]; if (i != null) itemLinks.Add(i); }
    }
  }

  public class RibbonBarManager : BarManager
  {
    /// <summary>A ribbon's manager sits on the ribbon: its Form is the ribbon control.</summary>
    public RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; Form = ribbon; }
    public RibbonControl Ribbon { get; private set; }
  }

  /// <summary>The pages as tabs; each group is a captioned tool strip of its links.</summary>
  public class RibbonControl : Control, ISupportInitialize
  {
    private readonly RibbonPageCollection pages;
    private readonly RibbonBarManager manager;
    private readonly TabControl tabs = new TabControl();
    private readonly RibbonQuickAccessToolbar toolbar;
    /// <summary>
    /// These links are kept but never drawn by this stub, while DevExpress shows page header links
    /// beside the page tabs.
    /// </summary>
    private readonly BarItemLinkCollection pageHeaderItemLinks = new BarItemLinkCollection(null);
    private int initCount;

    public RibbonControl()
    {
      manager = new RibbonBarManager(this);
      pages = new RibbonPageCollection(this);
      toolbar = new RibbonQuickAccessToolbar(this);
      Dock = DockStyle.Top;
      Height = 110;
      tabs.Dock = DockStyle.Fill;
      tabs.SelectedIndexChanged += (s, e) => { if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty); };
      Controls.Add(tabs);
    }

    public event ItemClickEventHandler ItemClick { add { manager.ItemClick += value; } remove { manager.ItemClick -= value; } }
    public event EventHandler SelectedPageChanged;

    public RibbonBarManager Manager { get { return manager; } }
    public BarItems Items { get { return manager.Items; } }
    public RepositoryItemCollection RepositoryItems { get { return manager.RepositoryItems; } }
    public RibbonPageCollection Pages { get { return pages; } }
    /// <summary>
    /// Its links are kept and saved but never drawn by this stub, while DevExpress shows the quick
    /// access toolbar with the ribbon.
    /// </summary>
    public RibbonQuickAccessToolbar Toolbar { get { return toolbar; } }
    public BarItemLinkCollection PageHeaderItemLinks { get { return pageHeaderItemLinks; } }
    public object Images { get { return manager.Images; } set { manager.Images = value; } }
    public object LargeImages { get { return manager.LargeImages; } set { manager.LargeImages = value; } }
    public int MaxItemId { get { return manager.MaxItemId; } set { manager.MaxItemId = value; } }
    public RibbonStatusBar StatusBar { get; set; }
    public PopupMenu ApplicationButtonDropDownControl { get; set; }
    public string ApplicationButtonKeyTip { get; set; }
    public Bitmap ApplicationIcon { get; set; }
    public bool AutoSizeItems { get; set; }
    public string ApplicationButtonText { get; set; }
    public bool ShowPageHeadersMode { get; set; }
    public bool ShowToolbarCustomizeItem { get; set; }
    /// <summary>
    /// Stored only: setting it leaves the tabs and groups fully shown, unlike DevExpress, where a
    /// minimized ribbon shows only its page headers until one is clicked.
    /// </summary>
    public bool Minimized { get; set; }

    public RibbonPage SelectedPage
    {
      get { int i = tabs.SelectedIndex; return i >= 0 && i < tabs.TabPages.Count ? (RibbonPage)tabs.TabPages[i].Tag : null; }
      set { foreach (TabPage t in tabs.TabPages) if (t.Tag == value) tabs.SelectedTab = t; }
    }

    public void BeginInit() { initCount++; }
    public void EndInit() { if (--initCount <= 0) { initCount = 0; Rebuild(); } }

    internal void Rebuild()
    {
      if (mergedInto != null && mergedInto.merged == this) mergedInto.Rebuild();
      if (initCount > 0) return;
      RibbonPage selected = SelectedPage;
      tabs.TabPages.Clear();
      List<RibbonPage> shown = new List<RibbonPage>(pages);
      if (merged != null) shown.AddRange(merged.pages);
      foreach (RibbonPage p in shown)
      {
        if (!p.Visible) continue;
        var t = new TabPage(p.Text);
        t.Tag = p;
        tabs.TabPages.Add(t);
        FillPage(t, p);
      }
      if (merged != null && merged.pages.Count > 0 && merged.SelectedPage != null) SelectedPage = merged.SelectedPage;
      else if (selected != null) SelectedPage = selected;
    }

    internal void RebuildPage(RibbonPage page)
    {
      if (mergedInto != null && mergedInto.merged == this) mergedInto.RebuildPage(page);
      if (initCount > 0) return;
      foreach (TabPage t in tabs.TabPages) if (t.Tag == page) { t.Text = page.Text; FillPage(t, page); return; }
    }

    // The ribbon of an MDI parent shows the pages of the active MDI child's ribbon (merged).
    private RibbonControl merged;
    private RibbonControl mergedInto;
    private Form mdiParent;

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      Form form = Parent as Form;
      if (form == null || form == mdiParent) return;
      mdiParent = form;
      form.MdiChildActivate += (s, a) => Merge(form.ActiveMdiChild);
      foreach (Control c in form.Controls)
      {
        if (!(c is MdiClient)) continue;
        c.ControlAdded += (s, a) => Merge(a.Control as Form);
        c.ControlRemoved += (s, a) => Merge(form.ActiveMdiChild == a.Control ? null : form.ActiveMdiChild);
      }
    }

    private void Merge(Form child)
    {
      RibbonControl childRibbon = null;
      if (child != null) foreach (Control c in child.Controls) if (c is RibbonControl) { childRibbon = (RibbonControl)c; break; }
      if (childRibbon == merged) return;
      merged = childRibbon;
      if (merged != null) merged.mergedInto = this;
      Rebuild();
    }

    private void FillPage(TabPage tab, RibbonPage page)
    {
      tab.Controls.Clear();
      var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
      foreach (RibbonPageGroup g in page.Groups)
      {
        if (!g.Visible) continue;
        var box = new GroupBox { Text = g.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2) };
        // Undocked, so the group grows to the width of its items.
        var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, Location = new Point(3, 16), AutoSize = true, CanOverflow = false };
        foreach (BarItemLink l in g.ItemLinks)
        {
          if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
          bool large = (l.Item.RibbonStyle & RibbonItemStyles.Large) != 0 || l.Item.RibbonStyle == RibbonItemStyles.Default && l.Item.LargeImageIndex >= 0;
          strip.Items.Add(l.Item.CreateView(l, false, large));
        }
        box.Controls.Add(strip);
        row.Controls.Add(box);
      }
      tab.Controls.Add(row);
    }
  }

  /// <summary>The status bar under a ribbon form: a strip of item links.</summary>
  public class RibbonStatusBar : Control
  {
    private readonly StatusStrip strip = new StatusStrip();
    private readonly BarItemLinkCollection itemLinks;
    public RibbonStatusBar()
    {
      itemLinks = new BarItemLinkCollection(Rebuild);
      Dock = DockStyle.Bottom;
      Height = 24;
      strip.Dock = DockStyle.Fill;
      strip.SizingGrip = false;
      Controls.Add(strip);
    }
    public RibbonControl Ribbon { get; set; }
    public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
    private void Rebuild() { foreach (ToolStripItem i in new System.Collections.ArrayList(strip.Items)) i.Dispose(); strip.Items.Clear(); itemLinks.Fill(strip.Items, false, false); }
  }

  public class RibbonForm : DevExpress.XtraEditors.XtraForm
  {
    public RibbonControl Ribbon { get; set; }
    public RibbonStatusBar StatusBar { get; set; }
  }
}

namespace DevExpress.XtraBars.Ribbon.Design
{
  public class RibbonPageGroupDesigner : System.ComponentModel.Design.ComponentDesigner { }
}
