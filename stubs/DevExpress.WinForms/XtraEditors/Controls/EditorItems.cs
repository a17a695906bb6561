// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the buttons and list items of the editors, their event arguments and style enums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
  public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}

namespace DevExpress.XtraEditors.Controls
{
  public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Redo, Undo, Delete, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Clear, Separator, Search }
  public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
  public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2 }
  public enum ShowDropDown { Never, SingleClick, DoubleClick }
  public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
  public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
  public enum EditValueChangedFiringMode { Default, Buffered }
  public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsInfo, YearsGroupInfo }

  /// <summary>A button of a ButtonEdit; its kind gives the caption shown when there is no image.</summary>
  public class EditorButton
  {
    public EditorButton() : this(ButtonPredefines.Ellipsis) { }
    public EditorButton(ButtonPredefines kind) { Kind = kind; Enabled = true; Visible = true; Width = -1; Caption = string.Empty; }
    public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
    /// <summary>
    /// The imageLocation argument is ignored in this stub, whereas DevExpress places the button's
    /// image by it.
    /// </summary>
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
      : this(kind, caption) { Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }
    /// <summary>
    /// The appearance and enableImageTransparency arguments are ignored in this stub, whereas
    /// DevExpress applies them to the button.
    /// </summary>
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
      KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
      : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
    /// <summary>
    /// The alignment argument is ignored in this stub, whereas DevExpress aligns the button's
    /// caption by it.
    /// </summary>
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment alignment, Image image)
      : this(kind, caption) { Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }

    private bool enabled, visible;
    private string caption;
    private Image image;
    private ButtonPredefines kind;
    public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
    public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
    public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
    public Image Image { get { return image; } set { image = value; OnChanged(); } }
    public int Width { get; set; }
    public bool IsLeft { get; set; }
    public object Tag { get; set; }
    public SuperToolTip SuperTip { get; set; }
    public string ToolTip { get; set; }
    public KeyShortcut Shortcut { get; set; }
    public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

    internal EditorButtonCollection Collection;
    internal event EventHandler Changed;
    private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

    /// <summary>The text shown on the button.</summary>
    public string DisplayCaption
    {
      get
      {
        if (!string.IsNullOrEmpty(caption)) return caption;
        switch (kind)
        {
          case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "\u25BC";
          case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
          case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
          case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
          case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "X";
          case ButtonPredefines.Plus: return "+";
          case ButtonPredefines.Minus: return "-";
          case ButtonPredefines.OK: return "OK";
          case ButtonPredefines.Glyph: return string.Empty;
          default: return "...";
        }
      }
    }
  }

  public class EditorButtonCollection : Collection<EditorButton>
  {
    public event EventHandler CollectionChanged;
    public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    internal void Changed() { if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
    protected override void InsertItem(int index, EditorButton item) { item.Collection = this; item.Changed += ItemChanged; base.InsertItem(index, item); Changed(); }
    protected override void RemoveItem(int index) { this[index].Changed -= ItemChanged; base.RemoveItem(index); Changed(); }
    protected override void ClearItems() { foreach (var b in this) b.Changed -= ItemChanged; base.ClearItems(); Changed(); }
    private void ItemChanged(object sender, EventArgs e) { Changed(); }
  }

  /// <summary>A list with AddRange, as the item collections of the editors are filled by the designer code.</summary>
  public class Collection<T> : System.Collections.ObjectModel.Collection<T>
  {
    public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
  }

  public class ComboBoxItem
  {
    public ComboBoxItem() { }
    public ComboBoxItem(object value) { Value = value; }
    public object Value { get; set; }
    public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
  }

  /// <summary>The items of a combo box: plain objects shown by ToString().</summary>
  public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
  {
    public event EventHandler CollectionChanged;
    public void AddRange(object[] items) { foreach (var i in items) Add(i); }
    public void AddRange(System.Collections.ICollection items) { foreach (var i in new System.Collections.ArrayList(items)) Add(i); }
    /// <summary>
    /// BeginUpdate and EndUpdate do nothing in this stub, so CollectionChanged still fires once for
    /// every item added or removed between them, whereas DevExpress holds the notifications back
    /// until EndUpdate.
    /// </summary>
    public void BeginUpdate() { }
    public void EndUpdate() { }
    protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
    protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
    private void OnChanged() { if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
  }

  /// <summary>An item of an image combo box: the description shown, the value stored and an image index.</summary>
  public class ImageComboBoxItem : ComboBoxItem
  {
    public ImageComboBoxItem() { ImageIndex = -1; }
    public ImageComboBoxItem(object value) : this() { Value = value; Description = value == null ? string.Empty : value.ToString(); }
    public ImageComboBoxItem(string description, object value) : this(value) { Description = description; }
    public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
    public string Description { get; set; }
    public int ImageIndex { get; set; }
    public override string ToString() { return Description ?? string.Empty; }
  }

  public class ImageComboBoxItemCollection : ComboBoxItemCollection
  {
    public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }
    public void Add(ImageComboBoxItem item) { base.Add(item); }
    public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) base.Add(i); }
    public void AddRange(ImageComboBoxItemCollection items) { foreach (var i in items) base.Add(i); }

    /// <summary>The item whose Value equals the value (numbers compared by value); null if there is none.</summary>
    public ImageComboBoxItem GetItem(object value)
    {
      foreach (ImageComboBoxItem i in this) if (ValuesEqual(i.Value, value)) return i;
      return null;
    }

    internal static bool ValuesEqual(object a, object b)
    {
      if (Equals(a, b)) return true;
      if (a == null || b == null || a is DBNull || b is DBNull) return false;
      if (a.GetType().IsEnum || b.GetType().IsEnum || a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
      {
        try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { return false; }
      }
      return false;
    }
  }

  public class RadioGroupItem
  {
    public RadioGroupItem() { Enabled = true; }
    public RadioGroupItem(object value, string description) : this() { Value = value; Description = description; }
    public object Value { get; set; }
    public string Description { get; set; }
    public bool Enabled { get; set; }
  }

  public class RadioGroupItemCollection : Collection<RadioGroupItem>
  {
    public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
    public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (ImageComboBoxItemCollection.ValuesEqual(this[i].Value, value)) return i; return -1; }
  }

  public class ListBoxItem
  {
    public ListBoxItem() { }
    public ListBoxItem(object value) { Value = value; }
    public object Value { get; set; }
    public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
  }

  public class CheckedListBoxItem : ListBoxItem
  {
    public CheckedListBoxItem() { Enabled = true; }
    public CheckedListBoxItem(object value) : this() { Value = value; }
    public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; }
    public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
    public string Description { get; set; }
    public System.Windows.Forms.CheckState CheckState { get; set; }
    public bool Enabled { get; set; }
    public override string ToString() { return Description ?? base.ToString(); }
  }

  /// <summary>A column shown in the drop-down list of a lookup editor.</summary>
  public class LookUpColumnInfo
  {
    public LookUpColumnInfo() { Visible = true; }
    public LookUpColumnInfo(string fieldName) : this() { FieldName = fieldName; Caption = fieldName; }
    public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
    public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
    /// <summary>
    /// The alignment and sortOrder arguments are ignored in this stub, whereas DevExpress aligns
    /// and sorts the column by them.
    /// </summary>
    public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
      : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; }
    public string FieldName { get; set; }
    public string Caption { get; set; }
    public int Width { get; set; }
    public bool Visible { get; set; }
    public FormatType FormatType { get; set; }
    public string FormatString { get; set; }
  }

  public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
  {
    public void AddRange(LookUpColumnInfo[] items) { foreach (var i in items) Add(i); }
    public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
  }

  public class ButtonPressedEventArgs : EventArgs
  {
    public ButtonPressedEventArgs(EditorButton button) { Button = button; }
    public EditorButton Button { get; private set; }
  }
  public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

  public class ChangingEventArgs : CancelEventArgs
  {
    public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
    public object OldValue { get; private set; }
    public object NewValue { get; set; }
  }
  public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

  public class CloseUpEventArgs : EventArgs
  {
    public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
    public CloseUpEventArgs(object value) : this(value, true) { }
    public object Value { get; set; }
    public bool AcceptValue { get; set; }
  }
  public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

  public class SpinEventArgs : System.ComponentModel.HandledEventArgs
  {
    public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
    public bool IsSpinUp { get; set; }
  }
  public delegate void SpinEventHandler(object sender, SpinEventArgs e);

  public class OpenLinkEventArgs : EventArgs
  {
    public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
    public object EditValue { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

  public class ItemCheckEventArgs : EventArgs
  {
    public ItemCheckEventArgs(int index, System.Windows.Forms.CheckState state) { Index = index; State = state; }
    public int Index { get; private set; }
    public System.Windows.Forms.CheckState State { get; private set; }
  }
  public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

  public class ConvertEditValueEventArgs : EventArgs
  {
    public ConvertEditValueEventArgs(object value) { Value = value; }
    public object Value { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
}
