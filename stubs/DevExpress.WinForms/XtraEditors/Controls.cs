// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// label, button, panels, forms, list boxes, splitters and the message box, on their Windows Forms counterparts.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
  public class LabelControl : Label
  {
    private readonly AppearanceObject appearance = new AppearanceObject();
    public LabelControl() { AutoSize = true; BackColor = Color.Transparent; appearance.Changed += (s, e) => { appearance.ApplyTo(this); TextAlign = appearance.TextOptions.ToContentAlignment(); }; }
    public AppearanceObject Appearance { get { return appearance; } }
    public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; } }
    /// <summary>
    /// The style controller is only stored in this stub and its appearance never reaches the label,
    /// whereas DevExpress styles the label from the controller it is given.
    /// </summary>
    public IStyleController StyleController { get; set; }
    public ImageList ImageList2 { get; set; }
    /// <summary>Whether HTML tags in the text are rendered; the stand-in shows the text as it is.</summary>
    public bool AllowHtmlString { get; set; }
    /// <summary>
    /// The border style is only stored in this stub and no border is drawn, whereas DevExpress
    /// draws the chosen border around the label.
    /// </summary>
    public new BorderStyles BorderStyle { get; set; }
  }

  public class SimpleButton : Button
  {
    private readonly AppearanceObject appearance = new AppearanceObject();
    private IStyleController styleController;
    public SimpleButton() { appearance.Changed += (s, e) => appearance.ApplyTo(this); }
    public AppearanceObject Appearance { get { return appearance; } }
    public ImageLocation ImageLocation
    {
      // The getter always gives Default in this stub, whatever was set, whereas DevExpress gives
      // back the location last assigned.
      get { return ImageLocation.Default; }
      set { ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter; TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; }
    }
    public IStyleController StyleController { get { return styleController; } set { styleController = value; if (value != null) value.Appearance.ApplyTo(this); } }
    public BorderStyles ButtonStyle { get; set; }
    /// <summary>Whether the button takes its own size in a layout control (AutoSize).</summary>
    public bool AutoSizeInLayoutControl { get { return AutoSize; } set { AutoSize = value; } }
    public bool AllowFocus { get { return TabStop; } set { TabStop = value; } }
    public SuperToolTip SuperTip { get; set; }
    /// <summary>
    /// ToolTip and SuperTip are only stored in this stub and never shown, whereas DevExpress shows
    /// them when the pointer rests on the button.
    /// </summary>
    public string ToolTip { get; set; }
    private object imageList;
    /// <summary>An ImageCollection or a Windows Forms ImageList; ImageIndex picks from it.</summary>
    public new object ImageList
    {
      get { return imageList; }
      set
      {
        imageList = value;
        var c = value as ImageCollection;
        if (c == null) { base.ImageList = value as ImageList; return; }
        var l = new ImageList { ImageSize = c.ImageSize, ColorDepth = ColorDepth.Depth32Bit };
        foreach (Image i in c.Images) l.Images.Add(i);
        base.ImageList = l;
      }
    }
  }

  /// <summary>The designer brackets its set-up with BeginInit/EndInit; nothing waits for it.</summary>
  public class PanelControl : Panel, ISupportInitialize
  {
    public void BeginInit() { }
    public void EndInit() { }
    private readonly AppearanceObject appearance = new AppearanceObject();
    public PanelControl() { appearance.Changed += (s, e) => appearance.ApplyTo(this); }
    public AppearanceObject Appearance { get { return appearance; } }
    public new BorderStyles BorderStyle
    {
      get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
      set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
    }
    /// <summary>
    /// Every control in this stub gives back the one shared default look and feel, so a setting
    /// made through any of them reaches all controls, whereas in DevExpress each control has its
    /// own, which follows the default only until it is set.
    /// </summary>
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  /// <summary>A panel with a caption line at its top.</summary>
  public class GroupControl : PanelControl
  {
    private readonly AppearanceObject appearanceCaption = new AppearanceObject();
    public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
    public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
    public bool ShowCaption { get { return Padding.Top > 2; } set { Padding = new Padding(2, value ? 20 : 2, 2, 2); Invalidate(); } }
    [Browsable(true)]
    public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (!ShowCaption) return;
      e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, Width, 18);
      TextRenderer.DrawText(e.Graphics, Text, appearanceCaption.Options.UseFont ? appearanceCaption.Font : new Font(Font, FontStyle.Bold), new Rectangle(4, 0, Width - 8, 18), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
  }

  public class XtraForm : Form
  {
    /// <summary>Whether the form may be painted by the skin; skins change nothing in the stand-in.</summary>
    protected virtual bool GetAllowSkin() { return false; }
    /// <summary>Repaints the form after a skin change.</summary>
    protected void UpdateSkinPainter() { Invalidate(true); }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    /// <summary>Font scaling grows the form's minimum and maximum client size with it, as the framework does (Mono keeps them).</summary>
    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
      Size min = MinimumSize, max = MaximumSize, frame = Size - ClientSize;
      MinimumSize = MaximumSize = Size.Empty;
      Func<Size, Size> scale = s => s.IsEmpty ? s : new Size((int)Math.Round((s.Width - frame.Width) * factor.Width) + frame.Width, (int)Math.Round((s.Height - frame.Height) * factor.Height) + frame.Height);
      base.ScaleControl(factor, specified);
      MinimumSize = scale(min);
      MaximumSize = scale(max);
    }
    /// <summary>A maximized top-level form takes the screen's working area itself (with no window manager nobody else does).</summary>
    protected override void OnShown(EventArgs e)
    {
      Rectangle area = Screen.FromControl(this).WorkingArea;
      if (WindowState == FormWindowState.Maximized && !IsMdiChild && Bounds != area) SetBoundsCore(area.X, area.Y, area.Width, area.Height, BoundsSpecified.All);
      base.OnShown(e);
    }
  }

  public class XtraUserControl : UserControl
  {
    /// <summary>Inside an auto-scaling form Mono scales only the user control's location; the framework scales its size too.</summary>
    protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { base.ScaleControl(factor, specified | BoundsSpecified.Size); }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  public class XtraScrollableControl : ScrollableControl
  {
    public XtraScrollableControl() { AutoScroll = true; }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  public class SplitterControl : Splitter
  {
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
  }

  public class ListBoxDrawItemEventArgs : EventArgs
  {
    public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
    {
      Graphics = graphics; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state;
      Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
    }
    public Graphics Graphics { get; private set; }
    public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
    public AppearanceObject Appearance { get; private set; }
    public Rectangle Bounds { get; private set; }
    public object Item { get; private set; }
    public int Index { get; private set; }
    public DrawItemState State { get; private set; }
    public bool Handled { get; set; }
  }
  public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

  /// <summary>A list box; DrawItem lets the caller paint the items.</summary>
  public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
  {
    private readonly AppearanceObject appearance = new AppearanceObject();
    public ListBoxControl() { IntegralHeight = false; DrawMode = DrawMode.OwnerDrawFixed; }
    /// <summary>Designer code brackets its settings with these; nothing waits for them.</summary>
    public void BeginInit() { }
    public void EndInit() { }
    public AppearanceObject Appearance { get { return appearance; } }
    public new event ListBoxDrawItemEventHandler DrawItem;
    public new object DataSource { get { return base.DataSource; } set { base.DataSource = value; } }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      if (e.Index < 0) return;
      var a = new AppearanceObject();
      a.Font = e.Font;
      a.BackColor = e.BackColor;
      a.ForeColor = e.ForeColor;
      var args = new ListBoxDrawItemEventArgs(e.Graphics, a, e.Bounds, Items[e.Index], e.Index, e.State);
      if (DrawItem != null) DrawItem(this, args);
      if (!args.Handled)
      {
        e.DrawBackground();
        TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        e.DrawFocusRectangle();
      }
      args.Cache.Dispose();
    }
  }

  /// <summary>A list of check boxes over CheckedListBoxItems.</summary>
  public class CheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
  {
    private readonly CheckedItems items;
    /// <summary>Designer code brackets its settings with these; nothing waits for them.</summary>
    public void BeginInit() { }
    public void EndInit() { }
    private bool updating;
    public CheckedListBoxControl()
    {
      items = new CheckedItems(this);
      CheckOnClick = true;
      base.ItemCheck += (s, e) =>
      {
        if (updating) return;
        ((CheckedListBoxItem)base.Items[e.Index]).CheckState = e.NewValue;
        BeginInvokeItemCheck(e.Index, e.NewValue);
      };
    }

    public new CheckedItems Items { get { return items; } }
    public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

    /// <summary>Raised after an item's check changed (a binding of the items' states listens to it).</summary>
    public event EventHandler EditValueChanged;

    private void BeginInvokeItemCheck(int index, CheckState state)
    {
      if (ItemCheck != null) ItemCheck(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
      if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
    }

    internal void Sync()
    {
      updating = true;
      try
      {
        base.Items.Clear();
        foreach (CheckedListBoxItem i in items.List) base.Items.Add(i, i.CheckState);
      }
      finally { updating = false; }
    }

    public void SetItemChecked(int index, bool value) { items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; Sync(); }
    public CheckState GetItemCheckState(int index) { return items[index].CheckState; }

    /// <summary>The items; changing one of their check states shows at once.</summary>
    public class CheckedItems : IEnumerable
    {
      private readonly CheckedListBoxControl owner;
      internal readonly System.Collections.Generic.List<CheckedListBoxItem> List = new System.Collections.Generic.List<CheckedListBoxItem>();
      internal CheckedItems(CheckedListBoxControl owner) { this.owner = owner; }
      public int Count { get { return List.Count; } }
      public CheckedListBoxItem this[int index] { get { return List[index]; } }
      public void Add(object value) { List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); owner.Sync(); }
      public void Add(object value, bool isChecked) { List.Add(new CheckedListBoxItem(value, isChecked)); owner.Sync(); }
      public void AddRange(CheckedListBoxItem[] items) { List.AddRange(items); owner.Sync(); }
      public void Clear() { List.Clear(); owner.Sync(); }
      public void RemoveAt(int index) { List.RemoveAt(index); owner.Sync(); }
      public int IndexOf(CheckedListBoxItem item) { return List.IndexOf(item); }
      public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }
  }

  /// <summary>Shows a Windows Forms message box.</summary>
  public static class XtraMessageBox
  {
    public static DialogResult Show(string text) { return MessageBox.Show(text); }
    public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
    public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
    public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    /// <summary>The button texts are not applied: the standard captions of buttons show.</summary>
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string[] buttonTexts) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
  }
}

namespace DevExpress.XtraEditors.Controls
{
  public enum StringId { XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxAbortButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText }

  /// <summary>The texts of the editors; Active may be replaced by a caller's localizer (null puts the default back).</summary>
  public class Localizer
  {
    private static Localizer active;
    public static Localizer Active { get { return active ?? (active = new Localizer()); } set { active = value; } }

    public virtual string GetLocalizedString(StringId id)
    {
      switch (id)
      {
        case StringId.XtraMessageBoxOkButtonText: return "&OK";
        case StringId.XtraMessageBoxCancelButtonText: return "&Cancel";
        case StringId.XtraMessageBoxYesButtonText: return "&Yes";
        case StringId.XtraMessageBoxNoButtonText: return "&No";
        case StringId.XtraMessageBoxAbortButtonText: return "&Abort";
        case StringId.XtraMessageBoxRetryButtonText: return "&Retry";
        default: return "&Ignore";
      }
    }
  }
}

namespace DevExpress.XtraEditors.Alerter
{
  /// <summary>Shows short notices in a small window at the corner of the screen.</summary>
  public class AlertControl : Component
  {
    /// <summary>
    /// The notice window here stays open until the user closes it, whereas DevExpress alert windows
    /// close by themselves after a delay.
    /// </summary>
    public void Show(Form owner, string caption, string text)
    {
      var f = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(260, 110) };
      f.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) });
      Rectangle area = Screen.PrimaryScreen.WorkingArea;
      f.Location = new Point(area.Right - f.Width, area.Bottom - f.Height);
      f.Show(owner);
    }
  }
}
