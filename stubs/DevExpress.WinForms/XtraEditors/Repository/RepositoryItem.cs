// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// repository items, the settings of an editor that a stand-alone editor owns as Properties and that grids and
// bars use to create their cell editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors
{
  public enum ExportMode { Default, Value, DisplayText }
}

namespace DevExpress.XtraEditors.Repository
{
  public class RepositoryItem : Component, ISupportInitialize
  {
    private bool readOnly;
    private readonly AppearanceObject appearance = new AppearanceObject();
    private readonly AppearanceObject appearanceDisabled = new AppearanceObject();
    private readonly AppearanceObject appearanceFocused = new AppearanceObject();
    private readonly AppearanceObject appearanceReadOnly = new AppearanceObject();
    private readonly FormatInfo displayFormat = new FormatInfo();
    private readonly FormatInfo editFormat = new FormatInfo();
    private int lockUpdate;

    public RepositoryItem() { AutoHeight = true; NullText = string.Empty; AllowFocused = true; appearance.Changed += (s, e) => OnPropertiesChanged(); }

    public event EventHandler EditValueChanged;
    public event ChangingEventHandler EditValueChanging;
    public DevExpress.XtraEditors.Controls.EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    public event CancelEventHandler Validating;
    public event EventHandler PropertiesChanged;
    public event EventHandler Click;
    public event EventHandler DoubleClick;
    public event KeyEventHandler KeyDown;
    public event EventHandler Enter;
    public event EventHandler Leave;

    public virtual string EditorTypeName { get { return "TextEdit"; } }
    /// <summary>The editor that shows this item's settings (the stand-alone editor, or the cell editor).</summary>
    public BaseEdit OwnerEdit { get; internal set; }
    public string Name { get; set; }
    public object Tag { get; set; }
    public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } } // set again (a tab's refresh), the editor's typed text stays
    public bool AutoHeight { get; set; }
    public bool AllowFocused { get; set; }
    public string NullText { get; set; }
    public ExportMode ExportMode { get; set; }
    /// <summary>
    /// Every item here returns the one shared default look and feel, so a skin or style set through
    /// any item reaches every editor. In DevExpress each repository item has its own look and feel
    /// object.
    /// </summary>
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    public AppearanceObject Appearance { get { return appearance; } }
    public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
    public AppearanceObject AppearanceFocused { get { return appearanceFocused; } }
    public AppearanceObject AppearanceReadOnly { get { return appearanceReadOnly; } }
    public virtual FormatInfo DisplayFormat { get { return displayFormat; } }
    public virtual FormatInfo EditFormat { get { return editFormat; } }
    public BorderStyles BorderStyle { get; set; }
    public bool IsLockUpdate { get { return lockUpdate > 0; } }

    public void BeginUpdate() { lockUpdate++; }
    public void EndUpdate() { if (--lockUpdate == 0) OnPropertiesChanged(); }
    void ISupportInitialize.BeginInit() { BeginUpdate(); }
    void ISupportInitialize.EndInit() { EndUpdate(); }

    /// <summary>Copies the settings of another item of the same kind.</summary>
    public virtual void Assign(RepositoryItem item)
    {
      if (item == null) return;
      BeginUpdate();
      try
      {
        readOnly = item.readOnly; AutoHeight = item.AutoHeight; AllowFocused = item.AllowFocused; NullText = item.NullText; ExportMode = item.ExportMode;
        BorderStyle = item.BorderStyle; Name = item.Name; Tag = item.Tag;
        // Only Appearance is copied here; the disabled, focused and read-only appearances keep
        // their old settings. DevExpress's Assign copies all of an item's appearances.
        appearance.Assign(item.appearance);
        displayFormat.FormatType = item.DisplayFormat.FormatType; displayFormat.FormatString = item.DisplayFormat.FormatString;
        editFormat.FormatType = item.EditFormat.FormatType; editFormat.FormatString = item.EditFormat.FormatString;
        EditValueChanged += item.EditValueChanged; EditValueChanging += item.EditValueChanging; Validating += item.Validating;
        Click += item.Click; DoubleClick += item.DoubleClick; KeyDown += item.KeyDown; Enter += item.Enter; Leave += item.Leave;
      }
      finally { EndUpdate(); }
    }

    /// <summary>A new editor for this item, found by EditorTypeName, carrying this item's settings.</summary>
    public virtual BaseEdit CreateEditor()
    {
      EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
      BaseEdit edit = info != null ? (BaseEdit)Activator.CreateInstance(info.EditorType) : new TextEdit();
      edit.Properties.Assign(this);
      return edit;
    }

    public virtual string GetDisplayText(FormatInfo format, object editValue)
    {
      if (editValue == null || editValue is DBNull) return NullText ?? string.Empty;
      return (format ?? DisplayFormat).GetDisplayText(editValue);
    }

    public string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }

    protected internal virtual void OnPropertiesChanged()
    {
      if (lockUpdate > 0) return;
      if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
      if (OwnerEdit != null) OwnerEdit.OnPropertiesChangedCore();
    }

    protected internal virtual void RaiseEditValueChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }
    protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) { if (EditValueChanging != null) EditValueChanging(sender, e); }
    protected internal virtual void RaiseValidating(object sender, CancelEventArgs e) { if (Validating != null) Validating(sender, e); }
    internal void RaiseClick(object sender, EventArgs e) { if (Click != null) Click(sender, e); }
    internal void RaiseDoubleClick(object sender, EventArgs e) { if (DoubleClick != null) DoubleClick(sender, e); }
    internal void RaiseKeyDown(object sender, KeyEventArgs e) { if (KeyDown != null) KeyDown(sender, e); }
    internal void RaiseEnter(object sender, EventArgs e) { if (Enter != null) Enter(sender, e); }
    internal void RaiseLeave(object sender, EventArgs e) { if (Leave != null) Leave(sender, e); }
  }

  public class RepositoryItemTextEdit : RepositoryItem
  {
    private readonly MaskProperties mask;
    public RepositoryItemTextEdit() { mask = new MaskProperties(); AllowNullInput = DefaultBoolean.Default; } // a cleared text is empty, not null
    public override string EditorTypeName { get { return "TextEdit"; } }
    /// <summary>Whether Enter validates the typed text at once (as leaving the editor does).</summary>
    public bool ValidateOnEnterKey { get; set; }
    public virtual MaskProperties Mask { get { return mask; } }
    public int MaxLength { get; set; }
    public char PasswordChar { get; set; }
    public DefaultBoolean AllowNullInput { get; set; }
    public CharacterCasing CharacterCasing { get; set; }
    public bool HideSelection { get; set; }

    /// <summary>A copy of Mask, for the mask box to work by.</summary>
    protected internal virtual MaskProperties CreateMaskProperties() { var m = new MaskProperties(); m.Assign(Mask); return m; }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemTextEdit;
      if (s == null) return;
      // ValidateOnEnterKey and HideSelection are not copied here, so an editor made by
      // CreateEditor starts with their defaults. The DevExpress item carries them across with its
      // other settings.
      mask.Assign(s.Mask); MaxLength = s.MaxLength; PasswordChar = s.PasswordChar; AllowNullInput = s.AllowNullInput; CharacterCasing = s.CharacterCasing;
    }

    public override string GetDisplayText(FormatInfo format, object editValue)
    {
      if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(Mask.EditMask) && editValue is IFormattable)
        return ((IFormattable)editValue).ToString(Mask.EditMask, Mask.Culture);
      return base.GetDisplayText(format, editValue);
    }
  }

  /// <summary>
  /// This stub has no Assign override, so ScrollBars and WordWrap are not copied and an editor from
  /// CreateEditor gets their defaults. The DevExpress memo item copies them.
  /// </summary>
  public class RepositoryItemMemoEdit : RepositoryItemTextEdit
  {
    public override string EditorTypeName { get { return "MemoEdit"; } }
    public ScrollBars ScrollBars { get; set; }
    public bool WordWrap { get; set; }
  }

  public class RepositoryItemButtonEdit : RepositoryItemTextEdit
  {
    private readonly EditorButtonCollection buttons = new EditorButtonCollection();
    private EditorButton defaultButton;
    public RepositoryItemButtonEdit() { buttons.Add(defaultButton = new EditorButton()); buttons.CollectionChanged += (s, e) => { DropDefaultButton(); OnPropertiesChanged(); }; }
    /// <summary>Buttons added between BeginInit and EndInit (a designer's list) are the whole list: the default button gives way to them.</summary>
    private void DropDefaultButton()
    {
      if (defaultButton == null || !IsLockUpdate || buttons.Count < 2 || buttons[0] != defaultButton) return;
      EditorButton d = defaultButton;
      defaultButton = null;
      buttons.Remove(d);
    }
    public override string EditorTypeName { get { return "ButtonEdit"; } }
    public EditorButtonCollection Buttons { get { return buttons; } }
    public TextEditStyles TextEditStyle { get; set; }
    public event ButtonPressedEventHandler ButtonClick;
    public event ButtonPressedEventHandler ButtonPressed;

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemButtonEdit;
      if (s == null) return;
      buttons.Clear();
      foreach (EditorButton b in s.Buttons) buttons.Add(b);
      TextEditStyle = s.TextEditStyle; ButtonClick += s.ButtonClick; ButtonPressed += s.ButtonPressed;
    }

    protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(sender, e); }
    protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { if (ButtonPressed != null) ButtonPressed(sender, e); }
  }

  public class RepositoryItemPopupBase : RepositoryItemButtonEdit
  {
    public RepositoryItemPopupBase() { Buttons[0].Kind = ButtonPredefines.Combo; ShowDropDown = ShowDropDown.SingleClick; }
    public override string EditorTypeName { get { return "PopupBaseEdit"; } }
    public ShowDropDown ShowDropDown { get; set; }
    public int DropDownRows { get; set; }
    public Size PopupFormSize { get; set; }
    public bool CloseOnLostFocus { get; set; }
    public event CloseUpEventHandler CloseUp;
    public event CancelEventHandler QueryPopUp;
    public event EventHandler Popup;

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemPopupBase;
      if (s == null) return;
      ShowDropDown = s.ShowDropDown; DropDownRows = s.DropDownRows; CloseUp += s.CloseUp; QueryPopUp += s.QueryPopUp; Popup += s.Popup;
    }

    internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { if (CloseUp != null) CloseUp(sender, e); }
    internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { if (QueryPopUp != null) QueryPopUp(sender, e); }
    internal void RaisePopup(object sender) { if (Popup != null) Popup(sender, EventArgs.Empty); }
  }

  public class RepositoryItemComboBox : RepositoryItemPopupBase
  {
    private readonly ComboBoxItemCollection items;
    public RepositoryItemComboBox() { items = CreateItemCollection(); DropDownRows = 7; }
    public override string EditorTypeName { get { return "ComboBoxEdit"; } }
    public ComboBoxItemCollection Items { get { return items; } }
    public bool AutoComplete { get; set; }
    public bool Sorted { get; set; }
    public event EventHandler SelectedIndexChanged;
    public event EventHandler SelectedValueChanged;

    protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemComboBox;
      if (s == null) return;
      items.Clear();
      foreach (object i in s.Items) items.Add(i);
      AutoComplete = s.AutoComplete; Sorted = s.Sorted; SelectedIndexChanged += s.SelectedIndexChanged; SelectedValueChanged += s.SelectedValueChanged;
    }

    internal void RaiseSelectedIndexChanged(object sender) { if (SelectedIndexChanged != null) SelectedIndexChanged(sender, EventArgs.Empty); if (SelectedValueChanged != null) SelectedValueChanged(sender, EventArgs.Empty); }
  }

  public class RepositoryItemImageComboBox : RepositoryItemComboBox
  {
    public RepositoryItemImageComboBox() { TextEditStyle = TextEditStyles.DisableTextEditor; }
    public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
    public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
    public object SmallImages { get; set; }
    public object LargeImages { get; set; }
    public HorzAlignment GlyphAlignment { get; set; }
    /// <summary>Whether a click moves to the next item; kept, the stand-in opens its list instead.</summary>
    public bool CycleOnDblClick { get; set; }
    public bool CycleOnSingleClick { get; set; }
    protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemImageComboBox;
      if (s == null) return;
      SmallImages = s.SmallImages; LargeImages = s.LargeImages; GlyphAlignment = s.GlyphAlignment;
    }

    /// <summary>Shows the description of the item whose value is given.</summary>
    public override string GetDisplayText(FormatInfo format, object editValue)
    {
      ImageComboBoxItem item = Items.GetItem(editValue);
      if (item != null) return item.Description ?? string.Empty;
      return base.GetDisplayText(format, editValue);
    }
  }

  public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
  {
    public object DataSource { get; set; }
    public string DisplayMember { get; set; }
    public string ValueMember { get; set; }
    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemLookUpEditBase;
      if (s == null) return;
      DataSource = s.DataSource; DisplayMember = s.DisplayMember; ValueMember = s.ValueMember;
    }
  }

  /// <summary>A lookup: the value is the ValueMember of a row of DataSource, the text its DisplayMember.</summary>
  public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
  {
    private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
    public RepositoryItemLookUpEdit() { ShowHeader = true; ShowFooter = true; ShowLines = true; }
    public override string EditorTypeName { get { return "LookUpEdit"; } }
    public LookUpColumnInfoCollection Columns { get { return columns; } }
    public bool ShowHeader { get; set; }
    public bool ShowFooter { get; set; }
    public bool ShowLines { get; set; }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemLookUpEdit;
      if (s == null) return;
      columns.Clear();
      foreach (var c in s.Columns) columns.Add(c);
      ShowHeader = s.ShowHeader; ShowFooter = s.ShowFooter; ShowLines = s.ShowLines;
    }

    /// <summary>The rows of DataSource (a list, a DataTable or a DataView).</summary>
    public System.Collections.IList GetRows()
    {
      if (DataSource == null) return new object[0];
      var source = DataSource as IListSource;
      if (source != null) return source.GetList();
      var list = DataSource as System.Collections.IList;
      return list ?? new object[0];
    }

    public object GetRowValue(object row, string member)
    {
      if (row == null) return null;
      if (string.IsNullOrEmpty(member)) return row;
      PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(member, true);
      return p == null ? null : p.GetValue(row);
    }

    public object GetDataSourceRowByKeyValue(object keyValue)
    {
      foreach (object row in GetRows()) if (ImageComboBoxItemCollection.ValuesEqual(GetRowValue(row, ValueMember), keyValue)) return row;
      return null;
    }

    public object GetDisplayValueByKeyValue(object keyValue)
    {
      object row = GetDataSourceRowByKeyValue(keyValue);
      return row == null ? null : GetRowValue(row, DisplayMember);
    }

    public override string GetDisplayText(FormatInfo format, object editValue)
    {
      object display = GetDisplayValueByKeyValue(editValue);
      if (display != null) return display.ToString();
      return base.GetDisplayText(format, editValue);
    }
  }

  public class RepositoryItemDateEdit : RepositoryItemPopupBase
  {
    private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();
    public RepositoryItemDateEdit() { MinValue = DateTime.MinValue; MaxValue = DateTime.MaxValue; DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d"; }
    public override string EditorTypeName { get { return "DateEdit"; } }
    public DateTime MinValue { get; set; }
    public DateTime MaxValue { get; set; }
    public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
    public DefaultBoolean VistaDisplayMode { get; set; }
    public DefaultBoolean VistaEditTime { get; set; }
    public bool ShowClear { get; set; }
    public bool ShowToday { get; set; }
    public bool ShowWeekNumbers { get; set; }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemDateEdit;
      if (s == null) return;
      // VistaTimeProperties is not copied in this stub, unlike in DevExpress.
      MinValue = s.MinValue; MaxValue = s.MaxValue; VistaDisplayMode = s.VistaDisplayMode; VistaEditTime = s.VistaEditTime; ShowClear = s.ShowClear; ShowToday = s.ShowToday; ShowWeekNumbers = s.ShowWeekNumbers;
    }
  }

  public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
  {
    public RepositoryItemBaseSpinEdit() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); } // Buttons[0], shown as the pair; a caller's buttons follow it
    public override string EditorTypeName { get { return "BaseSpinEdit"; } }
  }

  public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
  {
    /// <summary>A cleared number is 0 unless the editor is given AllowNullInput True (DefaultBoolean's first value).</summary>
    public RepositoryItemSpinEdit() { Increment = 1; Appearance.TextOptions.HAlignment = HorzAlignment.Far; AllowNullInput = DefaultBoolean.Default; }
    public override string EditorTypeName { get { return "SpinEdit"; } }
    public decimal MinValue { get; set; }
    public decimal MaxValue { get; set; }
    public decimal Increment { get; set; }
    public bool IsFloatValue { get; set; }

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemSpinEdit;
      if (s == null) return;
      MinValue = s.MinValue; MaxValue = s.MaxValue; Increment = s.Increment; IsFloatValue = s.IsFloatValue;
    }

    /// <summary>The value kept within MinValue..MaxValue (no limits when both are 0) and whole unless IsFloatValue.</summary>
    public decimal CheckValue(decimal value)
    {
      if (!IsFloatValue) value = Math.Round(value);
      if (MinValue != 0 || MaxValue != 0) value = Math.Max(MinValue, Math.Min(MaxValue, value));
      return value;
    }
  }

  public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
  {
    public RepositoryItemTimeEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "t"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "t"; }
    public override string EditorTypeName { get { return "TimeEdit"; } }
    /// <summary>The time format the editor edits and shows (kept in Mask.EditMask, which TimeEdit reads).</summary>
    public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
  }

  public class RepositoryItemCheckEdit : RepositoryItem
  {
    public RepositoryItemCheckEdit() { ValueChecked = true; ValueUnchecked = false; Caption = string.Empty; RadioGroupIndex = -1; }
    public override string EditorTypeName { get { return "CheckEdit"; } }
    public string Caption { get; set; }
    public CheckStyles CheckStyle { get; set; }
    public int RadioGroupIndex { get; set; }
    public bool AllowGrayed { get; set; }
    public object ValueChecked { get; set; }
    public object ValueUnchecked { get; set; }
    public object ValueGrayed { get; set; }
    public HorzAlignment GlyphAlignment { get; set; }
    public Image PictureChecked { get; set; }
    public Image PictureUnchecked { get; set; }
    public event EventHandler CheckedChanged;

    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      var s = item as RepositoryItemCheckEdit;
      if (s == null) return;
      Caption = s.Caption; CheckStyle = s.CheckStyle; RadioGroupIndex = s.RadioGroupIndex; AllowGrayed = s.AllowGrayed;
      ValueChecked = s.ValueChecked; ValueUnchecked = s.ValueUnchecked; ValueGrayed = s.ValueGrayed; GlyphAlignment = s.GlyphAlignment; CheckedChanged += s.CheckedChanged;
    }

    /// <summary>The check state that a value stands for.</summary>
    public CheckState GetCheckState(object value)
    {
      if (ImageComboBoxItemCollection.ValuesEqual(value, ValueChecked)) return CheckState.Checked;
      if (ImageComboBoxItemCollection.ValuesEqual(value, ValueUnchecked)) return CheckState.Unchecked;
      return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
    }

    public override string GetDisplayText(FormatInfo format, object editValue) { return GetCheckState(editValue) == CheckState.Checked ? bool.TrueString : bool.FalseString; }

    internal void RaiseCheckedChanged(object sender) { if (CheckedChanged != null) CheckedChanged(sender, EventArgs.Empty); }
  }

  /// <summary>
  /// This stub has no Assign override, so SizeMode and ShowMenu are not copied into an editor made
  /// from this item. DevExpress copies them.
  /// </summary>
  public class RepositoryItemPictureEdit : RepositoryItem
  {
    public override string EditorTypeName { get { return "PictureEdit"; } }
    public PictureSizeMode SizeMode { get; set; }
    public bool ShowMenu { get; set; }
  }

  /// <summary>
  /// This stub has no Assign override, so Items, Columns and SelectedIndexChanged handlers are not
  /// carried over by Assign or CreateEditor. DevExpress copies them.
  /// </summary>
  public class RepositoryItemRadioGroup : RepositoryItem
  {
    private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
    public override string EditorTypeName { get { return "RadioGroup"; } }
    public RadioGroupItemCollection Items { get { return items; } }
    /// <summary>Number of columns the buttons are put in (0: all in one row).</summary>
    public int Columns { get; set; }
    public event EventHandler SelectedIndexChanged;
    internal void RaiseSelectedIndexChanged(object sender) { if (SelectedIndexChanged != null) SelectedIndexChanged(sender, EventArgs.Empty); }

    public override string GetDisplayText(FormatInfo format, object editValue)
    {
      int i = items.GetItemIndexByValue(editValue);
      return i >= 0 ? items[i].Description : base.GetDisplayText(format, editValue);
    }
  }

  /// <summary>
  /// StoreColorAsInteger is not copied by Assign in this stub, unlike in DevExpress.
  /// </summary>
  public class RepositoryItemColorEdit : RepositoryItemPopupBase
  {
    public override string EditorTypeName { get { return "ColorEdit"; } }
    public bool StoreColorAsInteger { get; set; }
  }

  /// <summary>
  /// OpenLink handlers and Image are not copied by Assign in this stub, unlike in DevExpress.
  /// </summary>
  public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
  {
    public RepositoryItemHyperLinkEdit() { Buttons.Clear(); }
    public override string EditorTypeName { get { return "HyperLinkEdit"; } }
    /// <summary>The picture beside the link; kept only (the stand-in draws the link as text).</summary>
    public System.Drawing.Image Image { get; set; }
    public event OpenLinkEventHandler OpenLink;
    internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { if (OpenLink != null) OpenLink(sender, e); }
  }

  /// <summary>
  /// Minimum, Maximum, Step and ShowTitle are not copied by Assign in this stub, so a created
  /// editor shows the defaults. DevExpress copies them.
  /// </summary>
  public class RepositoryItemProgressBar : RepositoryItem
  {
    public RepositoryItemProgressBar() { Maximum = 100; }
    public override string EditorTypeName { get { return "ProgressBarControl"; } }
    public bool ShowTitle { get; set; }
    public int Minimum { get; set; }
    public int Maximum { get; set; }
    public int Step { get; set; }
  }

  /// <summary>
  /// Minimum, Maximum, SmallChange and LargeChange are not copied by Assign in this stub, unlike in
  /// DevExpress; the same holds for the zoom track bar's ScrollThumbStyle.
  /// </summary>
  public class RepositoryItemTrackBar : RepositoryItem
  {
    public RepositoryItemTrackBar() { Maximum = 10; SmallChange = 1; LargeChange = 5; }
    public override string EditorTypeName { get { return "TrackBarControl"; } }
    public int Minimum { get; set; }
    public int Maximum { get; set; }
    public int SmallChange { get; set; }
    public int LargeChange { get; set; }
  }

  public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

  public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
  {
    public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
    public ScrollThumbStyle ScrollThumbStyle { get; set; }
  }

  /// <summary>
  /// PopupControl is not copied by Assign in this stub, so an editor from CreateEditor has no popup
  /// control. DevExpress copies it.
  /// </summary>
  public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
  {
    public override string EditorTypeName { get { return "PopupContainerEdit"; } }
    public PopupContainerControl PopupControl { get; set; }
  }

  /// <summary>The items a grid or a bar manager keeps for its cell editors.</summary>
  public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
  {
    public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
  }

  public class PersistentRepository : Component
  {
    private readonly RepositoryItemCollection items = new RepositoryItemCollection();
    public PersistentRepository() { }
    public PersistentRepository(IContainer container) { if (container != null) container.Add(this); }
    public RepositoryItemCollection Items { get { return items; } }
  }
}
