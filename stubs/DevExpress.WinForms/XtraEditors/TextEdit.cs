// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the text editors on a Windows Forms TextBox: text, memo, button edit with its buttons, spin and time.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
  /// <summary>The text box inside a text editor.</summary>
  public class TextBoxMaskBox : TextBox
  {
    public TextBoxMaskBox() { BorderStyle = System.Windows.Forms.BorderStyle.None; }
    public TextBoxMaskBox(TextEdit owner) : this() { }
    public object EditValue { get { return Text; } }
  }

  public class TextEdit : BaseEdit
  {
    private readonly TextBoxMaskBox box;
    private bool updating;

    public TextEdit()
    {
      box = CreateMaskBoxInstance();
      box.Dock = DockStyle.Fill;
      box.TextChanged += BoxTextChanged;
      ForwardEvents(box);
      box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) DoValidate(); };
      Controls.Add(box);
      Padding = new Padding(2);
      BackColor = SystemColors.Window;
      Height = box.PreferredHeight + 4;
      UpdateDisplay();
    }

    public override string EditorTypeName { get { return "TextEdit"; } }
    public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
    public TextBoxMaskBox MaskBox { get { return box; } }

    /// <summary>The inner text box; called once by the constructor.</summary>
    protected virtual TextBoxMaskBox CreateMaskBoxInstance() { return new TextBoxMaskBox(this); }

    [Browsable(true)]
    public override string Text { get { return box == null ? base.Text : box.Text; } set { if (box != null) box.Text = value; else base.Text = value; } }
    public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
    public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
    public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
    public override void SelectAll() { box.SelectAll(); }
    public void Select(int start, int length) { box.Select(start, length); }
    public void Copy() { box.Copy(); }
    public void Cut() { box.Cut(); }
    public void Paste() { box.Paste(); }
    public void DeselectAll() { box.DeselectAll(); }
    public bool CanUndo { get { return box.CanUndo; } }
    public void Undo() { box.Undo(); }

    /// <summary>The value that the typed text stands for.</summary>
    protected virtual object ParseText(string text)
    {
      if (text.Length == 0 && Properties.AllowNullInput == DefaultBoolean.True) return null;
      return text;
    }

    /// <summary>The text shown for a value.</summary>
    protected virtual string FormatValue(object value) { return Properties.GetDisplayText(Properties.DisplayFormat, value); }

    protected override void UpdateDisplay()
    {
      if (box == null) return;
      var p = Properties;
      box.ReadOnly = p.ReadOnly;
      box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
      box.PasswordChar = p.PasswordChar;
      box.CharacterCasing = p.CharacterCasing;
      box.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
      p.Appearance.ApplyTo(box);
      string text = FormatValue(fEditValue);
      if (box.Text != text)
      {
        updating = true;
        try { box.Text = text; } finally { updating = false; }
      }
    }

    private void BoxTextChanged(object sender, EventArgs e)
    {
      if (!updating) TakeText(box.Text);
      OnTextChanged(e); // after the value holds the text: a handler (a binding's EndCurrentEdit) reads it
    }

    private void TakeText(string text)
    {
      if (!Properties.Mask.IsMatch(text) && Properties.Mask.MaskType != MaskType.None) return;
      object value;
      try { value = ParseText(text); } catch (FormatException) { return; } catch (OverflowException) { return; }
      SetEditValue(value, false);
    }

    /// <summary>The value that the typed text gave, set again while typing (a bound record read back), keeps the typed text.</summary>
    protected override void SetEditValue(object value, bool updateDisplay)
    {
      base.SetEditValue(value, updateDisplay && !(ContainsFocus && Equals(value, fEditValue)));
    }

    /// <summary>A partial text stands while typing (the value keeps the last whole one); when the editor is left,
    /// its text shows the value again, so a text the mask does not admit goes back to the last admitted one.</summary>
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      if (!Properties.ReadOnly) UpdateDisplay();
    }

    protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (box.Visible) box.Focus(); }
  }

  public class MemoEdit : TextEdit
  {
    public MemoEdit()
    {
      MaskBox.Multiline = true;
      MaskBox.AcceptsReturn = true;
      MaskBox.ScrollBars = ScrollBars.Vertical;
      MaskBox.WordWrap = true;
      Height = 96;
    }
    public override string EditorTypeName { get { return "MemoEdit"; } }
    public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    public string[] Lines { get { return MaskBox.Lines; } set { MaskBox.Lines = value; } }
  }

  /// <summary>A text editor with buttons on its right; a click raises ButtonClick and ButtonPressed.</summary>
  public class ButtonEdit : TextEdit
  {
    private readonly FlowLayoutPanel buttonPanel;
    private bool hooked;

    public ButtonEdit()
    {
      buttonPanel = new FlowLayoutPanel();
      buttonPanel.Dock = DockStyle.Right;
      buttonPanel.AutoSize = true;
      buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      buttonPanel.WrapContents = false;
      buttonPanel.Margin = Padding.Empty;
      buttonPanel.Padding = Padding.Empty;
      Controls.Add(buttonPanel);
      UpdateDisplay();
    }

    public override string EditorTypeName { get { return "ButtonEdit"; } }
    public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    public event ButtonPressedEventHandler ButtonClick;
    public event ButtonPressedEventHandler ButtonPressed;

    /// <summary>Presses a button as a click on it does.</summary>
    public void PerformClick(EditorButton button)
    {
      if (button == null || !button.Enabled) return;
      var e = new ButtonPressedEventArgs(button);
      Properties.RaiseButtonPressed(this, e);
      if (ButtonPressed != null) ButtonPressed(this, e);
      Properties.RaiseButtonClick(this, e);
      if (ButtonClick != null) ButtonClick(this, e);
      OnClickButton(button);
    }

    protected virtual void OnClickButton(EditorButton button) { }

    protected override void UpdateDisplay()
    {
      base.UpdateDisplay();
      if (buttonPanel == null) return;
      var p = Properties;
      if (!hooked) { hooked = true; p.Buttons.CollectionChanged += (s, e) => UpdateDisplay(); }
      MaskBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
      if (p.TextEditStyle == TextEditStyles.DisableTextEditor) MaskBox.ReadOnly = true;
      buttonPanel.SuspendLayout();
      buttonPanel.Controls.Clear();
      foreach (EditorButton b in p.Buttons)
      {
        if (!b.Visible) continue;
        var spin = this as BaseSpinEdit;
        if (spin != null && b == p.Buttons[0] && b.Kind == ButtonPredefines.SpinUp)
        {
          // the spin button is the pair: a click spins, it raises no ButtonClick
          AddButton(b, "\u25B2", () => spin.DoSpin(true));
          AddButton(b, "\u25BC", () => spin.DoSpin(false));
        }
        else AddButton(b, b.Image == null ? b.DisplayCaption : b.Caption, () => PerformClick(b));
      }
      buttonPanel.ResumeLayout();
    }

    private void AddButton(EditorButton b, string text, Action click)
    {
      var p = Properties;
      var button = new Button();
      button.Text = text;
      button.Image = b.Image;
      button.Enabled = b.Enabled && !(p.ReadOnly && IsValueButton(b));
      button.Height = Math.Max(16, Height - 4);
      // Mono draws no caption that its line doesn't fit: a button lower than 24 px takes a 6 pt font, which fits
      if (button.Height < 24) { button.Font = new Font(button.Font.FontFamily, 6f); button.Padding = Padding.Empty; }
      button.Width = b.Width > 0 ? b.Width : Math.Max(18, TextRenderer.MeasureText(button.Text, button.Font).Width + 8);
      button.Margin = Padding.Empty;
      button.FlatStyle = FlatStyle.System;
      button.TabStop = false;
      button.Tag = b;
      button.Click += (s, e) => click();
      buttonPanel.Controls.Add(button);
    }

    /// <summary>Buttons that change the value (drop-down, spin, delete) are disabled in a read-only editor.</summary>
    protected virtual bool IsValueButton(EditorButton b) { return b.Kind != ButtonPredefines.Glyph && b.Kind != ButtonPredefines.Ellipsis; }
  }

  /// <summary>An editor with spin buttons and Up/Down keys; Spin can be handled by the caller.</summary>
  public class BaseSpinEdit : ButtonEdit
  {
    private bool designerSpinButton;

    public BaseSpinEdit()
    {
      foreach (EditorButton b in Properties.Buttons) b.Width = 14; // the spin pair stays narrow beside the number
      Properties.Buttons.CollectionChanged += (s, e) => DropDesignerSpinButton();
    }

    /// <summary>A designer's list of buttons (added between BeginInit and EndInit) starts with the spin button, which the
    /// spin pair already shows: that first one gives way, so the number box keeps its room.</summary>
    private void DropDesignerSpinButton()
    {
      var p = Properties;
      if (designerSpinButton || !p.IsLockUpdate || p.Buttons.Count < 2) return;
      designerSpinButton = true;
      p.Buttons.RemoveAt(1);
    }

    public override string EditorTypeName { get { return "BaseSpinEdit"; } }
    public new RepositoryItemBaseSpinEdit Properties { get { return (RepositoryItemBaseSpinEdit)base.Properties; } }
    public event SpinEventHandler Spin;

    protected override void OnClickButton(EditorButton button)
    {
      if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up) DoSpin(true);
      else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down) DoSpin(false);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (e.Handled || e.Modifiers != Keys.None) return;
      if (e.KeyCode == Keys.Up) { DoSpin(true); e.Handled = true; }
      else if (e.KeyCode == Keys.Down) { DoSpin(false); e.Handled = true; }
    }

    public void DoSpin(bool isUp)
    {
      if (Properties.ReadOnly) return;
      var e = new SpinEventArgs(isUp);
      OnSpin(e);
      if (!e.Handled) SpinValue(isUp);
    }

    protected virtual void OnSpin(SpinEventArgs e) { if (Spin != null) Spin(this, e); }
    protected virtual void SpinValue(bool isUp) { }
  }

  public class SpinEdit : BaseSpinEdit
  {
    public SpinEdit() { fEditValue = 0m; UpdateDisplay(); }
    public override string EditorTypeName { get { return "SpinEdit"; } }
    public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

    public decimal Value
    {
      get { object v = EditValue; return v == null || v is DBNull ? 0m : Convert.ToDecimal(v); }
      set { EditValue = Properties.CheckValue(value); }
    }

    protected override object ParseText(string text)
    {
      if (text.Trim().Length == 0) return Properties.AllowNullInput == DefaultBoolean.True ? null : (object)0m;
      return Properties.CheckValue(decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture));
    }

    protected override string FormatValue(object value)
    {
      if (value != null && !(value is DBNull) && Properties.DisplayFormat.FormatType == FormatType.None && !Properties.IsFloatValue)
        return Convert.ToDecimal(value).ToString("0", CultureInfo.CurrentCulture);
      return base.FormatValue(value);
    }

    protected override void SpinValue(bool isUp) { Value = Value + (isUp ? Properties.Increment : -Properties.Increment); }

    /// <summary>A number given as EditValue is kept as a decimal.</summary>
    protected override void SetEditValue(object value, bool updateDisplay)
    {
      TypeCode kod = Convert.GetTypeCode(value);
      base.SetEditValue(kod >= TypeCode.SByte && kod <= TypeCode.Double ? Convert.ToDecimal(value) : value, updateDisplay);
    }
  }

  /// <summary>A time of day; the spin buttons step the hour.</summary>
  public class TimeEdit : BaseSpinEdit
  {
    public TimeEdit() { fEditValue = DateTime.Today; UpdateDisplay(); }
    public override string EditorTypeName { get { return "TimeEdit"; } }
    public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

    public DateTime Time
    {
      get { object v = EditValue; return v is DateTime ? (DateTime)v : v is TimeSpan ? DateTime.MinValue + (TimeSpan)v : DateTime.MinValue; }
      set { EditValue = value; }
    }

    private string Format { get { return !string.IsNullOrEmpty(Properties.Mask.EditMask) ? Properties.Mask.EditMask : !string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? Properties.DisplayFormat.FormatString : "t"; } }

    protected override object ParseText(string text)
    {
      if (text.Trim().Length == 0) return null;
      DateTime t;
      if (!DateTime.TryParseExact(text, Format, CultureInfo.CurrentCulture, DateTimeStyles.None, out t) && !DateTime.TryParse(text, out t)) throw new FormatException();
      DateTime date = fEditValue is DateTime ? ((DateTime)fEditValue).Date : DateTime.Today;
      return date + t.TimeOfDay;
    }

    protected override string FormatValue(object value)
    {
      if (value is DateTime) return ((DateTime)value).ToString(Format, CultureInfo.CurrentCulture);
      if (value is TimeSpan) return (DateTime.MinValue + (TimeSpan)value).ToString(Format, CultureInfo.CurrentCulture);
      return base.FormatValue(value);
    }

    protected override void SpinValue(bool isUp) { Time = Time.AddHours(isUp ? 1 : -1); }
  }

  /// <summary>A text editor that shows its text as a link; a click raises OpenLink.</summary>
  public class HyperLinkEdit : ButtonEdit
  {
    public HyperLinkEdit() { MaskBox.ForeColor = Color.Blue; MaskBox.Font = new Font(MaskBox.Font, FontStyle.Underline); MaskBox.Cursor = Cursors.Hand; MaskBox.Click += (s, e) => ShowBrowser(); }
    public override string EditorTypeName { get { return "HyperLinkEdit"; } }
    public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
    public event OpenLinkEventHandler OpenLink;

    public void ShowBrowser()
    {
      var e = new OpenLinkEventArgs(EditValue);
      Properties.RaiseOpenLink(this, e);
      if (OpenLink != null) OpenLink(this, e);
    }
  }
}
