// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the tab control on a Windows Forms TabControl; a page that is not PageVisible is taken out of the tabs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
  public enum TabHeaderLocation { Top, Bottom, Left, Right }

  public class TabPageChangedEventArgs : EventArgs
  {
    public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
    public XtraTabPage PrevPage { get; private set; }
    public XtraTabPage Page { get; private set; }
  }
  public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

  public class TabPageChangingEventArgs : CancelEventArgs
  {
    public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
    public XtraTabPage PrevPage { get; private set; }
    public XtraTabPage Page { get; private set; }
  }
  public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

  public class XtraTabPage : TabPage
  {
    private bool pageVisible = true;
    public XtraTabPage() { UseVisualStyleBackColor = true; }
    internal XtraTabControl Owner;
    public bool PageVisible { get { return pageVisible; } set { pageVisible = value; if (Owner != null) Owner.ShowPages(); } }
    public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
    /// <summary>
    /// Image is only stored and never drawn on the tab header, unlike the DevExpress page, which
    /// shows it beside the caption.
    /// </summary>
    public Image Image { get; set; }
    public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
    /// <summary>
    /// A fresh AppearanceObject is returned on every read, so settings made on it are lost and
    /// never reach the tab. The DevExpress page keeps its Appearance.
    /// </summary>
    public AppearanceObject Appearance { get { return new AppearanceObject(); } }
  }

  public class XtraTabPageCollection : System.Collections.ObjectModel.Collection<XtraTabPage>
  {
    private readonly XtraTabControl owner;
    internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
    public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
    public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
    protected override void InsertItem(int index, XtraTabPage item) { item.Owner = owner; base.InsertItem(index, item); owner.ShowPages(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); owner.ShowPages(); }
    protected override void ClearItems() { base.ClearItems(); owner.ShowPages(); }
  }

  public class XtraTabControl : TabControl, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    private readonly XtraTabPageCollection pages;
    private XtraTabPage current;
    private bool showing;

    public XtraTabControl() { pages = new XtraTabPageCollection(this); }

    public new XtraTabPageCollection TabPages { get { return pages; } }
    public event TabPageChangedEventHandler SelectedPageChanged;
    public event TabPageChangingEventHandler SelectedPageChanging;
    public object Images { get; set; }
    /// <summary>
    /// ShowTabHeader is only stored, so the tab headers always show. DevExpress hides them when it
    /// is False.
    /// </summary>
    public DefaultBoolean ShowTabHeader { get; set; }

    public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { if (value != null && value.PageVisible) { SelectedTab = value; UpdateCurrent(); } } } // Mono announces no change before the handle exists
    public int SelectedTabPageIndex { get { return current == null ? -1 : pages.IndexOf(current); } set { if (value >= 0 && value < pages.Count) SelectedTabPage = pages[value]; } }

    /// <summary>Shows the visible pages in their order.</summary>
    internal void ShowPages()
    {
      showing = true;
      try
      {
        XtraTabPage selected = current;
        SuspendLayout();
        base.TabPages.Clear();
        foreach (var p in pages) if (p.PageVisible) base.TabPages.Add(p);
        if (selected != null && selected.PageVisible) SelectedTab = selected;
        ResumeLayout();
      }
      finally { showing = false; }
      UpdateCurrent();
    }

    protected override void OnSelecting(TabControlCancelEventArgs e)
    {
      base.OnSelecting(e);
      if (showing || SelectedPageChanging == null) return;
      var a = new TabPageChangingEventArgs(current, e.TabPage as XtraTabPage);
      SelectedPageChanging(this, a);
      e.Cancel = a.Cancel;
    }

    protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); if (!showing) UpdateCurrent(); }

    private void UpdateCurrent()
    {
      var page = SelectedTab as XtraTabPage;
      if (page == current) return;
      XtraTabPage prev = current;
      current = page;
      if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
    }
  }
}
