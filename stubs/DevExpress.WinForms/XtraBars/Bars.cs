// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// bar items, bars, the bar manager and pop-up menus. Bars are shown as Windows Forms tool strips in the bar
// dock controls; each item is shown by a tool strip item and raises ItemClick on its item and its manager.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
  public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
  public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
  public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8 }
  public enum BarMenuMerge { Add, MergeItems, Replace, Remove }
  public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
  public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
  public enum BarItemLinkAlignment { Default, Left, Right }
  public enum BarCanDockStyle { All, Floating, Left, Top, Right, Bottom, Standalone }

  public class ItemClickEventArgs : EventArgs
  {
    public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
    public BarItem Item { get; private set; }
    public BarItemLink Link { get; private set; }
  }
  public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

  public class BarShortcut
  {
    public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
    public BarShortcut(Keys key) { Key = key; }
    public BarShortcut(Keys key1, Keys key2) { Key = key1 | key2; }
    public Keys Key { get; private set; }
    public bool IsExist { get { return Key != Keys.None; } }
  }

  /// <summary>A command of a bar, ribbon or pop-up menu. Each place it stands in holds a link to it.</summary>
  public class BarItem : Component
  {
    private string caption = string.Empty;
    private bool enabled = true;
    private BarItemVisibility visibility = BarItemVisibility.Always;
    private int imageIndex = -1, largeImageIndex = -1;
    private Image glyph, largeGlyph;
    private readonly List<ToolStripItem> views = new List<ToolStripItem>();

    public BarItem() { PaintStyle = BarItemPaintStyle.Standard; ItemShortcut = BarShortcut.Empty; }
    public BarItem(BarManager manager, string caption) : this() { this.caption = caption; if (manager != null) manager.Items.Add(this); }

    public event ItemClickEventHandler ItemClick;
    public event ItemClickEventHandler ItemPress;

    public BarManager Manager { get; internal set; }
    public int Id { get; set; }
    public string Name { get; set; }
    public object Tag { get; set; }
    public string Caption { get { return caption; } set { caption = value ?? string.Empty; Refresh(); } }
    public string Hint { get; set; }
    public string Description { get; set; }
    public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
    public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
    public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Refresh(); } }
    public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Refresh(); } }
    public Image Glyph { get { return glyph; } set { glyph = value; Refresh(); } }
    public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; Refresh(); } }
    public BarItemPaintStyle PaintStyle { get; set; }
    public BarShortcut ItemShortcut { get; set; }
    /// <summary>
    /// MergeType and MergeOrder are only stored, so the bars of an MDI child form are never merged
    /// into the parent's bars, as DevExpress merges them.
    /// </summary>
    public BarMenuMerge MergeType { get; set; }
    public int MergeOrder { get; set; }
    public string KeyTip { get; set; }
    public SuperToolTip SuperTip { get; set; }
    public bool CausesValidation { get; set; }
    public BarItemLinkAlignment Alignment { get; set; }
    public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
    public int Width { get; set; }
    public int SmallWithTextWidth { get; set; }
    /// <summary>
    /// Each read gives a new, empty collection, unlike DevExpress, where Links lists the links that
    /// show the item; the links this stub keeps are in the internal links field.
    /// </summary>
    public BarItemLinkCollection Links { get { return new BarItemLinkCollection(null); } }
    /// <summary>The links that show this item (in bars, menus and groups).</summary>
    internal readonly List<BarItemLink> links = new List<BarItemLink>();

    /// <summary>Raises ItemClick on the item and on its manager, as a click on any of its links does.</summary>
    public virtual void PerformClick() { PerformClick(null); }

    internal void PerformClick(BarItemLink link)
    {
      if (!enabled) return;
      var e = new ItemClickEventArgs(this, link);
      // ItemPress is raised just before ItemClick within the same click, not when the mouse button
      // goes down as in DevExpress.
      if (ItemPress != null) ItemPress(this, e);
      OnClick(e);
      if (ItemClick != null) ItemClick(this, e);
      if (Manager != null) Manager.RaiseItemClick(e);
    }

    protected virtual void OnClick(ItemClickEventArgs e) { }

    /// <summary>The image for small (menu, toolbar) or large (ribbon) display.</summary>
    protected internal Image GetImage(bool large)
    {
      if (large && largeGlyph != null) return largeGlyph;
      if (glyph != null) return glyph;
      object images = Manager == null ? null : large && largeImageIndex >= 0 ? Manager.LargeImages : Manager.Images;
      return ImageCollection.GetImageListImage(images, large && largeImageIndex >= 0 ? largeImageIndex : imageIndex);
    }

    /// <summary>A tool strip item that shows this item; it follows later changes of the item.</summary>
    protected internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
    {
      ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
      view.Click += (s, e) => PerformClick(link);
      return Track(view, link, large);
    }

    protected ToolStripItem Track(ToolStripItem view, BarItemLink link, bool large)
    {
      view.Tag = new KeyValuePair<bool, BarItemLink>(large, link);
      views.Add(view);
      view.Disposed += (s, e) => views.Remove(view);
      UpdateView(view, large);
      return view;
    }

    protected virtual void UpdateView(ToolStripItem view, bool large)
    {
      view.Text = caption;
      view.Image = GetImage(large);
      view.Enabled = enabled;
      view.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
      view.ToolTipText = SuperTip != null ? SuperTip.ToString() : Hint ?? caption;
      // A link's own paint style (other than Standard) stands before the item's.
      BarItemLink link = view.Tag is KeyValuePair<bool, BarItemLink> ? ((KeyValuePair<bool, BarItemLink>)view.Tag).Value : null;
      BarItemPaintStyle style = link != null && link.PaintStyle != BarItemPaintStyle.Standard ? link.PaintStyle : PaintStyle;
      view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text
        : style == BarItemPaintStyle.Standard && !(view is ToolStripMenuItem) && !large ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
      if (large) { view.TextImageRelation = TextImageRelation.ImageAboveText; view.ImageScaling = ToolStripItemImageScaling.None; }
      var menuItem = view as ToolStripMenuItem;
      // Shortcuts work only through a menu view, and a key combination that Windows Forms rejects
      // is dropped; an item shown only on tool bars gets no shortcut, whereas the DevExpress bar
      // manager handles item shortcuts for the whole form.
      if (menuItem != null && ItemShortcut != null && ItemShortcut.IsExist) { try { menuItem.ShortcutKeys = ItemShortcut.Key; } catch (InvalidEnumArgumentException) { } }
    }

    public void Refresh() { foreach (var v in views.ToArray()) UpdateView(v, ((KeyValuePair<bool, BarItemLink>)v.Tag).Key); }
  }

  /// <summary>The common base of the button and check items.</summary>
  public class BarBaseButtonItem : BarItem
  {
    public BarBaseButtonItem() { }
    public BarBaseButtonItem(BarManager manager, string caption) : base(manager, caption) { }
  }

  public class BarButtonItem : BarBaseButtonItem
  {
    private bool down;
    public BarButtonItem() { }
    public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
    public BarButtonItem(BarManager manager, string caption, int imageIndex) : base(manager, caption) { ImageIndex = imageIndex; }
    public BarButtonStyle ButtonStyle { get; set; }
    public PopupMenu DropDownControl { get; set; }
    public bool ActAsDropDown { get; set; }
    public bool AllowAllUp { get; set; }
    /// <summary>
    /// GroupIndex and AllowAllUp are only stored, so pressing a Check button never releases the
    /// other buttons of its group; DevExpress keeps at most one button of a nonzero group down.
    /// </summary>
    public int GroupIndex { get; set; }
    public bool Down { get { return down; } set { down = value; Refresh(); } }
    /// <summary>Whether a click closes the sub-menu; a tool strip menu closes on a click anyway.</summary>
    public bool CloseSubMenuOnClick { get; set; }
    public event EventHandler DownChanged;

    protected override void OnClick(ItemClickEventArgs e)
    {
      if (ButtonStyle == BarButtonStyle.Check) { Down = !Down; if (DownChanged != null) DownChanged(this, EventArgs.Empty); }
    }

    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
    {
      // A split button is used whenever DropDownControl is set, whatever ButtonStyle says;
      // DevExpress shows the drop-down arrow only for the DropDown and CheckDropDown styles.
      if (DropDownControl == null || inMenu) return base.CreateView(link, inMenu, large);
      var view = new ToolStripSplitButton();
      view.ButtonClick += (s, e) => { if (ActAsDropDown) DropDownControl.ShowPopup(Control.MousePosition); else PerformClick(link); };
      view.DropDownOpening += (s, e) => { view.DropDownItems.Clear(); DropDownControl.FillMenu(view.DropDownItems); };
      view.DropDownItems.Add(new ToolStripMenuItem());
      return Track(view, link, large);
    }

    protected override void UpdateView(ToolStripItem view, bool large)
    {
      base.UpdateView(view, large);
      var b = view as ToolStripButton;
      if (b != null) b.Checked = down;
      var m = view as ToolStripMenuItem;
      if (m != null && ButtonStyle == BarButtonStyle.Check) m.Checked = down;
    }
  }

  public class BarCheckItem : BarBaseButtonItem
  {
    private bool isChecked;
    public BarCheckItem() { }
    public BarCheckItem(BarManager manager, bool check) : base(manager, string.Empty) { isChecked = check; }
    public int GroupIndex { get; set; }
    public bool Checked
    {
      get { return isChecked; }
      set
      {
        if (isChecked == value) return;
        isChecked = value;
        if (value && GroupIndex != 0 && Manager != null)
          foreach (BarItem i in Manager.Items) { var c = i as BarCheckItem; if (c != null && c != this && c.GroupIndex == GroupIndex) c.Checked = false; }
        Refresh();
        if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
      }
    }
    public event ItemClickEventHandler CheckedChanged;
    protected override void OnClick(ItemClickEventArgs e) { if (GroupIndex == 0 || !Checked) Checked = !Checked; }
    protected override void UpdateView(ToolStripItem view, bool large)
    {
      base.UpdateView(view, large);
      var b = view as ToolStripButton; if (b != null) b.Checked = isChecked;
      var m = view as ToolStripMenuItem; if (m != null) m.Checked = isChecked;
    }
  }

  public class BarStaticItem : BarItem
  {
    public StringAlignment TextAlignment { get; set; }
    public bool AutoSize { get; set; }
    /// <summary>
    /// The label goes through Track but gets no Click handler, so clicking it never raises
    /// ItemClick, which DevExpress raises for a static item; TextAlignment and AutoSize are only
    /// stored.
    /// </summary>
    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large) { return Track(new ToolStripLabel(), link, large); }
  }

  /// <summary>An item that shows a repository item's editor in the bar; its EditValue follows the editor.</summary>
  public class BarEditItem : BarItem
  {
    private object editValue;
    private RepositoryItem edit;
    private readonly List<DevExpress.XtraEditors.BaseEdit> editors = new List<DevExpress.XtraEditors.BaseEdit>();
    public BarEditItem() { }
    public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager, string.Empty) { this.edit = edit; }
    public event EventHandler EditValueChanged;
    public event EventHandler ShownEditor;
    public RepositoryItem Edit { get { return edit; } set { edit = value; } }
    public int EditHeight { get; set; }
    public object EditValue
    {
      get { return editValue; }
      set
      {
        if (Equals(editValue, value)) return;
        editValue = value;
        foreach (var e in editors) e.EditValue = value;
        if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
      }
    }

    public void ShowEditor() { if (editors.Count > 0) { editors[0].Focus(); if (ShownEditor != null) ShownEditor(this, EventArgs.Empty); } }

    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
    {
      if (edit == null) return base.CreateView(link, inMenu, large);
      DevExpress.XtraEditors.BaseEdit editor = edit.CreateEditor();
      editor.ShowValue(editValue);
      editor.Width = Width > 0 ? Width : 120;
      editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
      editors.Add(editor);
      // The host does not go through Track, so Refresh never reaches it: Visibility is not applied
      // to it, and a later change of Enabled or Caption leaves an editor that is already shown as
      // it was, while DevExpress updates the edit link.
      var host = new ToolStripControlHost(editor);
      host.Disposed += (s, e) => editors.Remove(editor);
      if (!string.IsNullOrEmpty(Caption)) host.ToolTipText = Caption;
      host.Enabled = Enabled;
      return host;
    }
  }

  /// <summary>An item that holds item links of its own.</summary>
  public class BarLinksHolder : BarItem
  {
    private readonly BarItemLinkCollection itemLinks;
    private readonly LinksInfo linksPersistInfo;
    public BarLinksHolder() { itemLinks = new BarItemLinkCollection(null); linksPersistInfo = new LinksInfo(itemLinks); }
    public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
    public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
    public BarItemLink AddItem(BarItem item) { return itemLinks.Add(item); }
  }

  /// <summary>An item that opens a sub-menu of its own item links.</summary>
  /// <summary>The common base of the items that open their own links (sub-items, link containers).</summary>
  public class BarCustomContainerItem : BarLinksHolder { }

  public class BarLinkContainerItem : BarCustomContainerItem
  {
    public event EventHandler Popup;

    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
    {
      ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
      view.DropDownItems.Add(new ToolStripMenuItem());
      view.DropDownOpening += (s, e) => { if (Popup != null) Popup(this, EventArgs.Empty); view.DropDownItems.Clear(); ItemLinks.FillMenu(view.DropDownItems); };
      return Track(view, link, large);
    }
  }

  public class BarSubItem : BarLinkContainerItem
  {
    public BarSubItem() { }
    public BarSubItem(BarManager manager, string caption) { Caption = caption; if (manager != null) manager.Items.Add(this); }
  }

  /// <summary>A group of buttons shown side by side.</summary>
  public class BarButtonGroup : BarLinkContainerItem
  {
    /// <summary>
    /// Because inMenu is forced, the group becomes a drop-down menu item even on a tool bar, and
    /// its buttons open from it, not the row of side-by-side buttons that DevExpress shows.
    /// </summary>
    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large) { return base.CreateView(link, true, large); }
  }

  /// <summary>The list of the visible MDI child forms of the manager's form; choosing one sets ItemIndex, which activates it.</summary>
  public class BarMdiChildrenListItem : BarItem
  {
    private readonly List<ToolStripMenuItem> lists = new List<ToolStripMenuItem>();

    /// <summary>The form whose MDI children are listed.</summary>
    public Form Form { get { return Manager == null || Manager.Form == null ? null : Manager.Form as Form ?? Manager.Form.FindForm(); } }

    private Form[] Children() { return Form == null ? new Form[0] : Array.FindAll(Form.MdiChildren, f => f.Visible); }

    /// <summary>The index of the active child among the listed children; setting it activates that child.</summary>
    public virtual int ItemIndex
    {
      get { return Form == null ? -1 : Array.IndexOf(Children(), Form.ActiveMdiChild); }
      set { Form[] children = Children(); if (value >= 0 && value < children.Length) children[value].Activate(); }
    }

    /// <summary>Fills the shown lists again with the children.</summary>
    protected void CreateItems() { foreach (var view in lists) Fill(view); }

    private void Fill(ToolStripMenuItem view)
    {
      view.DropDownItems.Clear();
      Form[] children = Children();
      int active = ItemIndex;
      for (int i = 0; i < children.Length; i++)
      {
        int index = i;
        var item = new ToolStripMenuItem(children[i].Text, null, (a, b) => ItemIndex = index);
        item.Checked = i == active;
        view.DropDownItems.Add(item);
      }
    }

    protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
    {
      // The child forms open as a sub-menu under the item's caption, while DevExpress lists them
      // in place among the menu's other items.
      var view = new ToolStripMenuItem();
      view.DropDownItems.Add(new ToolStripMenuItem());
      view.DropDownOpening += (s, e) => Fill(view);
      lists.Add(view);
      view.Disposed += (s, e) => lists.Remove(view);
      return Track(view, link, large);
    }
  }

  /// <summary>One appearance of an item in a bar, menu or ribbon group.</summary>
  public class BarItemLink
  {
    internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Links = owner; }
    public BarItem Item { get; private set; }
    public bool BeginGroup { get; set; }
    public string Caption { get { return Item.Caption; } set { Item.Caption = value; } }
    public BarItemPaintStyle PaintStyle { get; set; }
    private bool hidden;
    /// <summary>Whether the link is shown: it may be hidden on its own, and is hidden with its item.</summary>
    public bool Visible { get { return !hidden && Item.Visibility != BarItemVisibility.Never; } set { hidden = !value; } }
    public string KeyTip { get; set; }
    public BarItemLinkCollection Links { get; private set; }
    /// <summary>
    /// Focus does nothing here, while DevExpress moves keyboard focus to the link.
    /// </summary>
    public void Focus() { }
  }

  /// <summary>The links of a bar, menu, sub-item or ribbon group, in order.</summary>
  public class BarItemLinkCollection : System.Collections.ObjectModel.Collection<BarItemLink>
  {
    private readonly Action changed;
    internal BarItemLinkCollection(Action changed) { this.changed = changed; }

    public BarItemLink Add(BarItem item) { var l = new BarItemLink(item, this); base.Add(l); return l; }
    public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
    public BarItemLink Add(BarItem item, string keyTip) { var l = Add(item); l.KeyTip = keyTip; return l; }
    /// <summary>Key tips are not shown by the stand-in.</summary>
    public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool userDefined) { return Add(item, beginGroup); }
    public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item, this); base.Insert(index, l); return l; }
    public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    public new void Remove(BarItemLink link) { base.Remove(link); }
    public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }

    protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); item.Item.links.Add(item); if (changed != null) changed(); }
    protected override void RemoveItem(int index) { this[index].Item.links.Remove(this[index]); base.RemoveItem(index); if (changed != null) changed(); }
    protected override void ClearItems() { foreach (BarItemLink l in this) l.Item.links.Remove(l); base.ClearItems(); if (changed != null) changed(); }

    /// <summary>Fills a tool strip (menu or bar) with a view of each link.</summary>
    internal void Fill(ToolStripItemCollection target, bool inMenu, bool large)
    {
      foreach (BarItemLink l in this)
      {
        if (!l.Visible) continue;
        if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
        ToolStripItem v = l.Item.CreateView(l, inMenu, large);
        if (l.Item.Alignment == BarItemLinkAlignment.Right) v.Alignment = ToolStripItemAlignment.Right;
        target.Add(v);
      }
    }

    internal void FillMenu(ToolStripItemCollection target) { Fill(target, true, false); }
  }

  /// <summary>A link description as the designer code gives it, turned into a link at once.</summary>
  public class LinkPersistInfo
  {
    public LinkPersistInfo(BarItem item) { Item = item; }
    public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
    /// <summary>
    /// userDefine is ignored, and the longer overloads drop the caption, visibility, width and key
    /// tip. A link described this way keeps its item's caption and stays shown even when the
    /// designer code hides it, while DevExpress applies the values that userDefine marks.
    /// </summary>
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { PaintStyle = paintStyle; }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { }
    public LinkPersistInfo(BarLinkUserDefines userDefine, bool beginGroup, BarItem item, bool visible) : this(item, beginGroup) { }
    public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool userVisible, int width, string keyTip, BarItemPaintStyle paintStyle)
      : this(item, beginGroup) { PaintStyle = paintStyle; }
    public BarItem Item { get; private set; }
    public bool BeginGroup { get; private set; }
    public BarItemPaintStyle PaintStyle { get; private set; }
  }

  public class LinksInfo
  {
    private readonly BarItemLinkCollection links;
    internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
    public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) { var l = links.Add(i.Item, i.BeginGroup); l.PaintStyle = i.PaintStyle; } }
    /// <summary>The links as they stand now, one LinkPersistInfo each.</summary>
    public IEnumerator<LinkPersistInfo> GetEnumerator() { foreach (BarItemLink l in new List<BarItemLink>(links)) yield return new LinkPersistInfo(l.Item, l.BeginGroup); }
  }

  public class BarOptions
  {
    public bool UseWholeRow { get; set; }
    public bool DrawDragBorder { get; set; }
    public bool DisableCustomization { get; set; }
    public bool DisableClose { get; set; }
    public bool AllowQuickCustomization { get; set; }
    public bool MultiLine { get; set; }
    public bool DrawSizeGrip { get; set; }
  }

  /// <summary>A tool bar (or the main menu when it is the manager's MainMenu), shown as a tool strip.</summary>
  public class Bar : Component
  {
    private readonly BarItemLinkCollection itemLinks;
    private readonly LinksInfo linksPersistInfo;
    private ToolStrip strip;

    public Bar() { itemLinks = new BarItemLinkCollection(Rebuild); linksPersistInfo = new LinksInfo(itemLinks); OptionsBar = new BarOptions(); Visible = true; DockStyle = BarDockStyle.Top; }
    public Bar(BarManager manager) : this() { if (manager != null) manager.Bars.Add(this); }
    public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }

    public BarManager Manager { get; internal set; }
    public string BarName { get; set; }
    public string Text { get; set; }
    public int DockCol { get; set; }
    public int DockRow { get; set; }
    public BarDockStyle DockStyle { get; set; }
    public BarCanDockStyle CanDockStyle { get; set; }
    /// <summary>
    /// A bar docked to None (floating) is shown only by a dock control whose own style stays None,
    /// and FloatLocation and FloatSize are only stored; DevExpress shows a floating bar in a window
    /// of its own at that place and size.
    /// </summary>
    public Point FloatLocation { get; set; }
    public Size FloatSize { get; set; }
    public BarOptions OptionsBar { get; private set; }
    private bool visible;
    /// <summary>Shown or hidden; a change after the bars are placed places them again.</summary>
    public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (Manager != null) Manager.BarVisibleChanged(); } }
    public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
    public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
    public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }
    public void AddItem(BarItem item) { itemLinks.Add(item); }
    public void AddItems(BarItem[] items) { itemLinks.AddRange(items); }

    internal ToolStrip GetStrip()
    {
      if (strip == null) { strip = Manager != null && Manager.MainMenu == this ? new MenuStrip() : new ToolStrip(); strip.GripStyle = ToolStripGripStyle.Hidden; }
      Rebuild();
      return strip;
    }

    private void Rebuild()
    {
      if (strip == null) return;
      strip.SuspendLayout();
      foreach (ToolStripItem i in new System.Collections.ArrayList(strip.Items)) i.Dispose();
      strip.Items.Clear();
      itemLinks.Fill(strip.Items, strip is MenuStrip, false);
      strip.Visible = Visible;
      strip.ResumeLayout();
    }
  }

  public class Bars : System.Collections.ObjectModel.Collection<Bar>
  {
    private readonly BarManager manager;
    internal Bars(BarManager manager) { this.manager = manager; }
    public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    public Bar this[string name] { get { foreach (var b in this) if (b.BarName == name) return b; return null; } }
    protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); }
  }

  public class BarItems : System.Collections.ObjectModel.Collection<BarItem>
  {
    private readonly BarManager manager;
    internal BarItems(BarManager manager) { this.manager = manager; }
    public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    public BarItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
    protected override void InsertItem(int index, BarItem item) { item.Manager = manager; base.InsertItem(index, item); if (item.Id == 0 && manager != null) item.Id = manager.GetNewItemId(); }
    /// <summary>An item taken from the manager leaves every bar and menu that showed it.</summary>
    protected override void RemoveItem(int index) { BarItem item = this[index]; base.RemoveItem(index); foreach (BarItemLink l in item.links.ToArray()) l.Links.Remove(l); }
  }

  /// <summary>A strip of the form's edge where bars of one dock style are shown.</summary>
  public class BarDockControl : Panel
  {
    public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; Size = Size.Empty; }
    public BarDockStyle DockStyle { get; set; }
    public bool CausesValidation { get { return base.CausesValidation; } set { base.CausesValidation = value; } }
    public BarManager Manager { get; set; }

    internal void ShowBars(IEnumerable<Bar> bars)
    {
      Dock = DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left : DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right
        : DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : DockStyle == BarDockStyle.Standalone ? Dock : System.Windows.Forms.DockStyle.Top;
      SuspendLayout();
      Controls.Clear();
      var list = new List<Bar>(bars);
      list.Sort((a, b) => a.DockRow != b.DockRow ? b.DockRow.CompareTo(a.DockRow) : b.DockCol.CompareTo(a.DockCol));
      foreach (Bar bar in list)
      {
        ToolStrip s = bar.GetStrip();
        s.Dock = Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right ? Dock : System.Windows.Forms.DockStyle.Top;
        if (Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right) s.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        Controls.Add(s);
      }
      ResumeLayout();
    }
  }

  public class StandaloneBarDockControl : BarDockControl
  {
    public StandaloneBarDockControl() { DockStyle = BarDockStyle.Standalone; AutoSize = false; }
    /// <summary>In a layout control the dock sizes itself to its bars.</summary>
    public bool AutoSizeInLayoutControl { get { return AutoSize; } set { AutoSize = value; } }
  }

  public class BarAndDockingController : Component, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    public BarAndDockingController() { }
    public BarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
    /// <summary>
    /// This returns UserLookAndFeel.Default, not a look-and-feel object of the controller's own as
    /// in DevExpress.
    /// </summary>
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  public class DefaultBarAndDockingController : Component
  {
    public DefaultBarAndDockingController() { }
    public DefaultBarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
    /// <summary>
    /// Each read gives a new controller, so settings made through Controller are lost at once;
    /// DevExpress returns the one controller that the default controller holds.
    /// </summary>
    public BarAndDockingController Controller { get { return new BarAndDockingController(); } }
  }

  /// <summary>Holds the items and bars of a form; the bars appear in its dock controls once its initialisation ends.</summary>
  public class BarManager : Component, ISupportInitialize
  {
    private readonly Bars bars;
    private readonly BarItems items;
    private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
    private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
    private Control form;
    private int initCount;

    public BarManager() { bars = new Bars(this); items = new BarItems(this); AllowCustomization = true; }
    public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

    public event ItemClickEventHandler ItemClick;
    public event ItemClickEventHandler ItemPress;

    public Bars Bars { get { return bars; } }
    public BarItems Items { get { return items; } }
    public List<BarDockControl> DockControls { get { return dockControls; } }
    public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
    public Control Form { get { return form; } set { form = value; if (initCount == 0) ShowBars(); } }
    public object Images { get; set; }
    public object LargeImages { get; set; }
    public int MaxItemId { get; set; }
    public Bar MainMenu { get; set; }
    public Bar StatusBar { get; set; }
    public bool AllowCustomization { get; set; }
    public bool AllowQuickCustomization { get; set; }
    public bool AllowShowToolbarsPopup { get; set; }
    public bool AllowMoveBarOnToolbar { get; set; }
    public bool CloseButtonAffectAllTabs { get; set; }
    public BarAndDockingController Controller { get; set; }
    public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }

    public int GetNewItemId() { return ++MaxItemId; }

    internal void RaiseItemClick(ItemClickEventArgs e) { if (ItemPress != null) ItemPress(this, e); if (ItemClick != null) ItemClick(this, e); }

    public void BeginInit() { initCount++; }
    public void EndInit() { if (--initCount <= 0) { initCount = 0; ShowBars(); } }
    public void BeginUpdate() { initCount++; }
    public void EndUpdate() { EndInit(); }

    /// <summary>Puts each bar into the dock control of its dock style (or its standalone dock control).</summary>
    public void ShowBars()
    {
      // The designers add the manager's four dock controls in the order top, bottom, left, right and
      // mostly set no dock style on them; such a one takes the side of its place in that order.
      BarDockStyle[] sides = { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right };
      int side = 0;
      foreach (BarDockControl dock in dockControls)
      {
        if (!(dock is StandaloneBarDockControl) && side < sides.Length && dock.DockStyle == BarDockStyle.None) dock.DockStyle = sides[side];
        if (!(dock is StandaloneBarDockControl)) side++;
        dock.Manager = this;
        if (dock is StandaloneBarDockControl) dock.ShowBars(FindBars(b => b.DockStyle == BarDockStyle.Standalone && b.StandaloneBarDockControl == dock));
        else dock.ShowBars(FindBars(b => b.DockStyle == dock.DockStyle && b.DockStyle != BarDockStyle.Standalone));
      }
    }

    internal void BarVisibleChanged() { if (form != null && initCount == 0) ShowBars(); }

    private List<Bar> FindBars(Predicate<Bar> match) { var r = new List<Bar>(); foreach (var b in bars) if (b.Visible && match(b)) r.Add(b); return r; }

    /// <summary>Shows the pop-up menu when the control is clicked with the right mouse button.</summary>
    public void SetPopupContextMenu(Control control, PopupMenu menu)
    {
      // Each call adds a handler and none is ever removed, so a later call with another menu or
      // with null leaves the earlier menu in place, while DevExpress keeps one menu per control
      // and clears it on null.
      control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && menu != null) menu.ShowPopup(control.PointToScreen(e.Location)); };
    }
  }

  /// <summary>A pop-up menu of item links, shown as a Windows Forms context menu.</summary>
  public class PopupMenu : BarLinksHolder, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    private ContextMenuStrip menu;

    public PopupMenu() { }
    public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }
    public PopupMenu(BarManager manager) : this() { Manager = manager; }

    public event CancelEventHandler BeforePopup;
    public event EventHandler Popup;
    public event EventHandler CloseUp;

    public new BarManager Manager { get { return base.Manager; } set { base.Manager = value; } }
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
    /// <summary>A menu of a ribbon keeps its items in the ribbon's manager.</summary>
    public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon
    {
      get { return ribbon; }
      set { ribbon = value; if (value != null && base.Manager == null) base.Manager = value.Manager; }
    }
    public bool Visible { get { return menu != null && menu.Visible; } }

    public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }

    internal void FillMenu(ToolStripItemCollection target) { ItemLinks.FillMenu(target); }

    /// <summary>Opens the menu at a screen point.</summary>
    public void ShowPopup(Point point)
    {
      var e = new CancelEventArgs();
      if (BeforePopup != null) BeforePopup(this, e);
      if (e.Cancel) return;
      HidePopup();
      menu = new ContextMenuStrip();
      FillMenu(menu.Items);
      menu.Closed += (s, a) => { if (CloseUp != null) CloseUp(this, EventArgs.Empty); };
      if (Popup != null) Popup(this, EventArgs.Empty);
      menu.Show(point);
    }

    public void ShowPopup(BarManager manager, Point point) { if (Manager == null) Manager = manager; ShowPopup(point); }
    public void HidePopup() { if (menu != null) { menu.Close(); menu.Dispose(); menu = null; } }
  }
}
