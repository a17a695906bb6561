// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the layout control. Each item has the place and size that the designer code gives it; the item's control
// is put there, to the right of (or under) the item's caption. Groups nest; tabbed groups show one page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
  public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

  public struct Padding
  {
    public Padding(int all) : this(all, all, all, all) { }
    public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    public int Left { get; set; }
    public int Right { get; set; }
    public int Top { get; set; }
    public int Bottom { get; set; }
  }
}

namespace DevExpress.XtraLayout
{
  public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
  public enum TextLocation { Default, Left, Top, Right, Bottom }
  public enum ItemDragDropMode { Default, UseParentOptions, Allow, Disable }

  public class LayoutAppearance
  {
    public LayoutAppearance() { DisabledLayoutItem = new AppearanceObject(); DisabledLayoutGroupCaption = new AppearanceObject(); }
    public AppearanceObject DisabledLayoutItem { get; private set; }
    public AppearanceObject DisabledLayoutGroupCaption { get; private set; }
  }

  public abstract class BaseLayoutItem : Component, ISupportInitialize
  {
    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() { }
    private LayoutVisibility visibility = LayoutVisibility.Always;
    private string text = string.Empty;
    private bool textVisible = true;
    public BaseLayoutItem() { AppearanceItemCaption = new AppearanceObject(); Spacing = new Utils.Padding(0); Padding = new Utils.Padding(5, 5, 5, 5); }
    public LayoutGroup Parent { get; internal set; }
    public string Name { get; set; }
    public string Text { get { return text; } set { text = value ?? string.Empty; Relayout(); } }
    public string CustomizationFormText { get; set; }
    public bool TextVisible { get { return textVisible; } set { textVisible = value; Relayout(); } }
    public Size TextSize { get; set; }
    public int TextToControlDistance { get; set; }
    public Locations TextLocation { get; set; }
    public Point Location { get; set; }
    private Size size;
    /// <summary>The size given to the item; one stacked without a height, or a group whose height a shown stacking scaled, tells the size that the layout gave it (as the layout control's items do).</summary>
    public Size Size { get { return size.Height > 0 && !(Scaled && StackedSize.Height > 0) ? size : StackedSize; } set { size = value; } }
    /// <summary>The size given in code or by the designer: 0 high, the item takes a share of a stack.</summary>
    internal Size GivenSize { get { return size; } }
    /// <summary>The size that the last stacking gave the item.</summary>
    internal Size StackedSize { get; set; }
    /// <summary>Whether the last stacking scaled the given height to a share of the room.</summary>
    internal bool Scaled { get; set; }
    public Size MinSize { get; set; }
    public Size MaxSize { get; set; }
    public SizeConstraintsType SizeConstraintsType { get; set; }
    public Utils.Padding Spacing { get; set; }
    public Utils.Padding Padding { get; set; }
    public AppearanceObject AppearanceItemCaption { get; private set; }
    public bool AllowHide { get; set; }
    public bool ShowInCustomizationForm { get; set; }
    public ItemDragDropMode DragDropMode { get; set; }
    public object Tag { get; set; }
    public int Width { get { return Size.Width; } set { Size = new Size(value, size.Height); } }
    public int Height { get { return Size.Height; } set { Size = new Size(size.Width, value); } }
    public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Relayout(); } }
    public bool IsHidden { get { return visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization; } }
    public LayoutControl Owner { get { return Parent == null ? null : Parent.Owner; } }

    protected void Relayout() { var o = Owner; if (o != null) o.DoLayout(); }

    /// <summary>Puts this item's controls within the given bounds of the layout control.</summary>
    internal abstract void Arrange(Rectangle bounds, List<Control> shown, List<Label> labels);
  }

  public class LayoutControlItem : BaseLayoutItem
  {
    private Control control;
    public LayoutControlItem() { }
    public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; if (layoutControl != null) layoutControl.Root.AddItem(this); }
    public Control Control { get { return control; } set { control = value; ControlHeight = value == null ? 0 : value.Height; Relayout(); } }
    /// <summary>The control's own height when it was handed to the item: the least that a stacked item gives it.</summary>
    internal int ControlHeight { get; private set; }
    public Image Image { get; set; }
    /// <summary>False: the control keeps its own size within the item instead of filling it.</summary>
    public bool FillControlToClientArea { get; set; } = true;
    /// <summary>Raised when a layout shows the item's control that the layout before did not show.</summary>
    public event EventHandler Shown;
    /// <summary>Whether the item's control was shown by the last layout.</summary>
    public bool Visible { get; internal set; }

    /// <summary>The own height of a one-line editor (text, button, pop-up or check edit), kept in a higher item; 0 for other controls.</summary>
    internal int FixedHeight
    {
      get
      {
        var edit = control as DevExpress.XtraEditors.BaseEdit;
        if (edit == null || !edit.Properties.AutoHeight || edit is DevExpress.XtraEditors.MemoEdit) return 0;
        if (edit is DevExpress.XtraEditors.TextEdit) return ((DevExpress.XtraEditors.TextEdit)edit).MaskBox.PreferredHeight + 4;
        return edit is DevExpress.XtraEditors.CheckEdit ? 19 : 0;
      }
    }

    internal override void Arrange(Rectangle b, List<Control> shown, List<Label> labels)
    {
      if (control == null) return;
      bool becomesShown = !Visible;
      Visible = true;
      // the control joins the layout hidden (its bindings need its form), the item is shown, and then the control
      // (it loads), as the control's Load expects its data
      var o = Owner; if (o != null && control.Parent != o) { control.Visible = false; o.Controls.Add(control); }
      if (becomesShown && Shown != null) Shown(this, EventArgs.Empty);
      Rectangle c = b;
      if (TextVisible && Text.Length > 0)
      {
        var label = new Label { Text = Text, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        AppearanceItemCaption.ApplyTo(label);
        int w = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, label.Font).Width;
        int h = TextSize.Height > 0 ? TextSize.Height : 13;
        if (TextLocation == Locations.Top) { label.Bounds = new Rectangle(b.X, b.Y, b.Width, h); c = new Rectangle(b.X, b.Y + h + TextToControlDistance, b.Width, Math.Max(0, b.Height - h - TextToControlDistance)); }
        else { label.Bounds = new Rectangle(b.X, b.Y, w, Math.Min(b.Height, Math.Max(h, 20))); c = new Rectangle(b.X + w + TextToControlDistance + 5, b.Y, Math.Max(0, b.Width - w - TextToControlDistance - 5), b.Height); }
        labels.Add(label);
      }
      if (!FillControlToClientArea) c.Size = new Size(Math.Min(c.Width, control.Width), Math.Min(c.Height, control.Height));
      if (FixedHeight > 0) c.Height = Math.Min(c.Height, FixedHeight);
      // The layout places its controls itself; a docked control would cover the others.
      control.Dock = DockStyle.None;
      control.Bounds = c;
      control.Visible = true;
      shown.Add(control);
    }
  }

  public class EmptySpaceItem : BaseLayoutItem
  {
    internal override void Arrange(Rectangle bounds, List<Control> shown, List<Label> labels) { }
  }

  public class SimpleSeparator : EmptySpaceItem { }
  public class SplitterItem : EmptySpaceItem { }

  public class LayoutGroupItemCollection : System.Collections.ObjectModel.Collection<BaseLayoutItem>
  {
    private readonly LayoutGroup group;
    internal LayoutGroupItemCollection(LayoutGroup group) { this.group = group; }
    public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); }
  }

  /// <summary>Whether items may be dragged out of / dropped into a group when the user customizes the layout.</summary>
  public class LayoutGroupCustomizationOptions
  {
    public ItemDragDropMode AllowDrag { get; set; }
    public ItemDragDropMode AllowDrop { get; set; }
  }

  public abstract class LayoutGroup : BaseLayoutItem
  {
    private readonly LayoutGroupItemCollection items;
    private bool groupBordersVisible = true;
    internal LayoutControl owner;
    protected LayoutGroup() { items = new LayoutGroupItemCollection(this); }
    public LayoutGroupItemCollection Items { get { return items; } }
    public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; Relayout(); } }
    public DevExpress.Utils.DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    public LayoutGroupCustomizationOptions OptionsCustomization { get; } = new LayoutGroupCustomizationOptions();
    public bool ExpandButtonVisible { get; set; }
    public GroupElementLocation ExpandButtonLocation { get; set; }
    public int CaptionImageIndex { get; set; }
    public Image CaptionImage { get; set; }
    public new LayoutControl Owner { get { return owner ?? (Parent == null ? null : Parent.Owner); } }
    public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; items.Add(i); return i; }
    public BaseLayoutItem AddItem(BaseLayoutItem item) { items.Add(item); return item; }
    public void Add(BaseLayoutItem item) { items.Add(item); }

    internal override void Arrange(Rectangle b, List<Control> shown, List<Label> labels)
    {
      Point origin = b.Location;
      if (CaptionShown)
      {
        var caption = new Label { Text = Text, AutoSize = false, Bounds = new Rectangle(b.X, b.Y, b.Width, 18), Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        labels.Add(caption);
      }
      var shownItems = new List<BaseLayoutItem>();
      foreach (BaseLayoutItem i in items) if (!i.IsHidden) shownItems.Add(i);
      // items added in code (none with a place of its own) are stacked, also when each was given a height (then groups share the room)
      if (shownItems.Exists(i => i.GivenSize.Height <= 0) || shownItems.Count > 1 && shownItems.TrueForAll(i => i.Location.IsEmpty)) { Stack(b, shownItems, shown, labels); return; }
      // the items' places are taken from the group's area under its caption
      if (CaptionShown) origin.Y += 18;
      ArrangeChildren(origin, shown, labels);
    }

    /// <summary>
    /// Items added in code without a size: one under another across the whole width; items with a
    /// height keep it, the others share the rest (below a group caption), each at least its control's own
    /// height: what does not fit is scrolled to. When each item was given a height (a restored layout), the
    /// groups among them share the room that the others leave in the proportions of their heights.
    /// </summary>
    private void Stack(Rectangle b, List<BaseLayoutItem> shownItems, List<Control> shown, List<Label> labels)
    {
      int top = b.Y + (CaptionShown ? 18 : 0);
      int fixedHeight = 0, free = 0, groups = 0;
      foreach (BaseLayoutItem i in shownItems) { if (OwnHeight(i) > 0) fixedHeight += OwnHeight(i); else free++; if (i is LayoutGroup) groups += i.GivenSize.Height; }
      int share = free == 0 ? 0 : Math.Max(0, (b.Bottom - top - fixedHeight) / free);
      long room = Math.Max(0, b.Bottom - top - fixedHeight + groups);
      bool scale = groups > 0 && shownItems.TrueForAll(i => i.GivenSize.Height > 0);
      foreach (BaseLayoutItem i in shownItems)
      {
        var ci = i as LayoutControlItem;
        int h = OwnHeight(i) > 0 ? OwnHeight(i) : Math.Max(share, ci == null ? 0 : Math.Max(ci.ControlHeight, ci.Control == null ? 0 : ci.Control.MinimumSize.Height));
        i.Scaled = scale && i is LayoutGroup;
        if (i.Scaled) h = (int)(h * room / groups);
        if (Owner != null && Owner.Visible) i.StackedSize = new Size(b.Width, h); // only a shown layout tells its sizes
        i.Arrange(new Rectangle(b.X, top, b.Width, h), shown, labels);
        top += h;
      }
    }

    /// <summary>A group's caption is shown above its items, but not on a tab page (its tab shows it).</summary>
    private bool CaptionShown { get { return groupBordersVisible && Parent != null && !(Parent is TabbedControlGroup) && TextVisible && Text.Length > 0; } }

    /// <summary>The item's given height, or a one-line editor's row (at least a caption high); 0: takes a share.</summary>
    private static int OwnHeight(BaseLayoutItem i)
    {
      var ci = i as LayoutControlItem;
      if (i.GivenSize.Height > 0 || ci == null || ci.FixedHeight == 0) return i.GivenSize.Height;
      return Math.Max(ci.FixedHeight, 20) + (ci.TextVisible && ci.Text.Length > 0 && ci.TextLocation == Locations.Top ? 13 + ci.TextToControlDistance : 0) + 4;
    }

    /// <summary>Places every shown child at its own location, taken from the group's origin.</summary>
    protected virtual void ArrangeChildren(Point origin, List<Control> shown, List<Label> labels)
    {
      foreach (BaseLayoutItem i in items)
      {
        if (i.IsHidden) continue;
        i.Arrange(new Rectangle(origin.X + i.Location.X + 2, origin.Y + i.Location.Y + 2, Math.Max(0, i.Size.Width - 4), Math.Max(0, i.Size.Height - 4)), shown, labels);
      }
    }
  }

  public class LayoutControlGroup : LayoutGroup, ISupportInitialize
  {
    public LayoutControlGroup() { }
    /// <summary>Holds back the owner's layout until EndInit.</summary>
    public void BeginInit() { if (Owner != null) Owner.BeginInit(); }
    public void EndInit() { if (Owner != null) Owner.EndInit(); }
  }

  public class LayoutTabPageChangedEventArgs : EventArgs
  {
    public LayoutTabPageChangedEventArgs(LayoutGroup prevPage, LayoutGroup page) { PrevPage = prevPage; Page = page; }
    public LayoutGroup PrevPage { get; private set; }
    public LayoutGroup Page { get; private set; }
  }
  public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

  /// <summary>Tab pages, each a group; only the selected page's items are shown, under a row of page buttons.</summary>
  public class TabbedControlGroup : LayoutGroup
  {
    private readonly LayoutGroupItemCollection tabPages;
    private int selectedIndex;
    public TabbedControlGroup() { tabPages = new LayoutGroupItemCollection(this); }
    public LayoutGroupItemCollection TabPages { get { return tabPages; } }
    public event LayoutTabPageChangedEventHandler SelectedPageChanged;
    public int SelectedTabPageIndex
    {
      get { return selectedIndex; }
      set
      {
        if (value == selectedIndex || value < 0 || value >= tabPages.Count) return;
        LayoutGroup prev = SelectedTabPage;
        selectedIndex = value;
        Relayout();
        if (SelectedPageChanged != null) SelectedPageChanged(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage));
      }
    }
    public LayoutGroup SelectedTabPage { get { return selectedIndex < tabPages.Count ? (LayoutGroup)tabPages[selectedIndex] : null; } set { int i = tabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; } }

    internal override void Arrange(Rectangle b, List<Control> shown, List<Label> labels)
    {
      int x = b.X;
      // a hidden selected page gives way to the first shown one
      if (SelectedTabPage != null && SelectedTabPage.IsHidden)
        for (int i = 0; i < tabPages.Count; i++) if (!tabPages[i].IsHidden) { selectedIndex = i; break; }
      for (int i = 0; i < tabPages.Count; i++)
      {
        if (tabPages[i].IsHidden) continue;
        int index = i;
        var head = new Label { Text = tabPages[i].Text, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter };
        if (i == selectedIndex) head.Font = new Font(Control.DefaultFont, FontStyle.Bold);
        head.Bounds = new Rectangle(x, b.Y, TextRenderer.MeasureText(head.Text, head.Font).Width + 12, 21);
        head.Click += (s, e) => SelectedTabPageIndex = index;
        labels.Add(head);
        x += head.Width + 2;
      }
      LayoutGroup page = SelectedTabPage;
      if (page != null && !page.IsHidden) page.Arrange(new Rectangle(b.X, b.Y + 24 - (page.Location.Y - Location.Y), b.Width, b.Height), shown, labels);
    }
  }

  public class LayoutControlOptionsView
  {
    public System.Drawing.Color ItemBorderColor { get; set; }
  }

  /// <summary>Lays out the controls of its Root group; a control of an item that is not shown is hidden.</summary>
  public class LayoutControl : ContainerControl, ISupportInitialize, DevExpress.XtraEditors.IStyleController, DevExpress.XtraPrinting.IPrintable
  {
    /// <summary>Prints one line per shown item: its caption and its control's text.</summary>
    void DevExpress.XtraPrinting.IPrintable.AddToDocument(DevExpress.XtraPrinting.PrintingSystem printingSystem)
    {
      foreach (BaseLayoutItem i in Items)
      {
        var item = i as LayoutControlItem;
        if (i.IsHidden) continue;
        if (item == null) { if (i is LayoutGroup && i.TextVisible && i.Text.Length > 0) printingSystem.AddLine(i.Text); continue; }
        printingSystem.AddLine((item.TextVisible ? item.Text + ": " : string.Empty) + (item.Control == null ? string.Empty : item.Control.Text));
      }
    }

    private readonly AppearanceObject styleAppearance = new AppearanceObject();
    AppearanceObject DevExpress.XtraEditors.IStyleController.Appearance { get { return styleAppearance; } }

    /// <summary>Every item of the layout, groups (with their tab pages) and their items in order.</summary>
    public ReadOnlyItemCollection Items { get { var all = new ReadOnlyItemCollection(); Collect(root, all); return all; } }
    private static void Collect(LayoutGroup g, List<BaseLayoutItem> all)
    {
      var pages = g is TabbedControlGroup ? ((TabbedControlGroup)g).TabPages : null;
      foreach (BaseLayoutItem i in pages == null ? (IEnumerable<BaseLayoutItem>)g.Items : System.Linq.Enumerable.Concat(g.Items, pages)) { all.Add(i); var sub = i as LayoutGroup; if (sub != null) Collect(sub, all); }
    }

    private LayoutControlGroup root;
    private readonly List<Label> labels = new List<Label>();
    private int lockCount;

    public LayoutControl() { root = new LayoutControlGroup(); root.owner = this; root.GroupBordersVisible = false; Appearance = new LayoutAppearance(); AutoScroll = true; }

    /// <summary>Items kept out of the layout (offered only for customization); their controls are not shown.</summary>
    public HiddenItemsCollection HiddenItems { get { return hiddenItems; } }
    private readonly HiddenItemsCollection hiddenItems = new HiddenItemsCollection();

    public LayoutControlGroup Root { get { return root; } set { if (value == null) return; root.owner = null; root = value; root.owner = this; DoLayout(); } }
    public LayoutAppearance Appearance { get; private set; }
    /// <summary>View settings (item border colour); kept, they change nothing.</summary>
    public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();
    public bool AllowCustomizationMenu { get; set; }
    public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; root.AddItem(g); return g; }
    public LayoutControlItem AddItem(string text, Control control) { return root.AddItem(text, control); }

    public void BeginInit() { lockCount++; }
    public void EndInit() { if (--lockCount <= 0) { lockCount = 0; DoLayout(); } }
    public void BeginUpdate() { lockCount++; }
    public void EndUpdate() { EndInit(); }

    protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); }
    protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); DoLayout(); }
    /// <summary>A resized layout control lays its items out again (stacked items share the new room).</summary>
    protected override void OnResize(EventArgs e) { base.OnResize(e); if (IsHandleCreated) DoLayout(); }

    internal void DoLayout()
    {
      if (lockCount > 0) return;
      SuspendLayout();
      foreach (var l in labels) { Controls.Remove(l); l.Dispose(); }
      labels.Clear();
      var shown = new List<Control>();
      // Items that need more room than the control has are scrolled to (from the scrolled-to place).
      root.Arrange(new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, Width, Height), shown, labels);
      foreach (BaseLayoutItem i in Items) { var ci = i as LayoutControlItem; if (ci != null && !shown.Contains(ci.Control)) ci.Visible = false; }
      // An item's control belongs to the layout control, also when it was only handed to the item.
      foreach (Control c in shown) if (c.Parent != this) Controls.Add(c);
      foreach (Control c in Controls) if (!shown.Contains(c) && !(c is Label && labels.Contains((Label)c))) c.Visible = false;
      foreach (var l in labels) Controls.Add(l);
      ResumeLayout();
    }

    public void SaveLayoutToStream(Stream stream)
    {
      var w = new StreamWriter(stream);
      SaveItems(root, w);
      w.Flush();
    }

    private static void SaveItems(LayoutGroup g, StreamWriter w)
    {
      foreach (BaseLayoutItem i in g.Items)
      {
        w.WriteLine("{0};{1};{2};{3};{4};{5}", i.Name, i.Location.X, i.Location.Y, i.GivenSize.Width, i.GivenSize.Height, (int)i.Visibility);
        var sub = i as LayoutGroup; if (sub != null) SaveItems(sub, w);
      }
    }

    /// <summary>Restores the place, size and visibility of each item saved under its name.</summary>
    public void RestoreLayoutFromStream(Stream stream)
    {
      var saved = new Dictionary<string, string[]>();
      var r = new StreamReader(stream);
      string line;
      while ((line = r.ReadLine()) != null) { string[] p = line.Split(';'); if (p.Length == 6) saved[p[0]] = p; }
      RestoreItems(root, saved);
      DoLayout();
    }

    private static void RestoreItems(LayoutGroup g, Dictionary<string, string[]> saved)
    {
      foreach (BaseLayoutItem i in g.Items)
      {
        string[] p;
        if (i.Name != null && saved.TryGetValue(i.Name, out p))
        {
          i.Location = new Point(int.Parse(p[1]), int.Parse(p[2])); i.Size = new Size(int.Parse(p[3]), int.Parse(p[4])); i.Visibility = (LayoutVisibility)int.Parse(p[5]);
        }
        var sub = i as LayoutGroup; if (sub != null) RestoreItems(sub, saved);
      }
    }
  }
  public class HiddenItemsCollection : List<BaseLayoutItem> { }

  /// <summary>The items of a layout control; FindByName looks one up by its Name.</summary>
  public class ReadOnlyItemCollection : List<BaseLayoutItem>
  {
    public BaseLayoutItem FindByName(string name) { return Find(i => i.Name == name); }
  }
}

namespace DevExpress.XtraLayout.Customization
{
  public class CustomizationForm : Form { }
}
