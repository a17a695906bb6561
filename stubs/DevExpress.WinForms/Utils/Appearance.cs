// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// appearance, alignment and format settings that the controls read when they paint.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
  public enum DefaultBoolean { True, False, Default }
  public enum HorzAlignment { Default, Near, Center, Far }
  public enum VertAlignment { Default, Top, Center, Bottom }
  public enum WordWrap { Default, Wrap, NoWrap }
  public enum FormatType { None, Numeric, DateTime, Custom }
  public enum Locations { Default, Left, Top, Right, Bottom }
  public enum GroupElementLocation { Default, BeforeText, AfterText }

  public class AppearanceOptions
  {
    public bool UseBackColor { get; set; }
    public bool UseForeColor { get; set; }
    public bool UseFont { get; set; }
    public bool UseTextOptions { get; set; }
    public bool UseBorderColor { get; set; }
    public bool UseImage { get; set; }
  }

  public class TextOptions
  {
    public HorzAlignment HAlignment { get; set; }
    public VertAlignment VAlignment { get; set; }
    public WordWrap WordWrap { get; set; }

    /// <summary>The alignment as the Windows Forms text box and label understand it.</summary>
    public ContentAlignment ToContentAlignment()
    {
      int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
      int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
      return (ContentAlignment)(1 << (row * 4 + col));
    }
  }

  /// <summary>Colours, font and text alignment of a control or of a part of it.</summary>
  public class AppearanceObject
  {
    private Color backColor = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
    private Font font;
    public event EventHandler Changed;

    public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }

    public AppearanceOptions Options { get; private set; }
    public TextOptions TextOptions { get; private set; }
    public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
    public Color BackColor2 { get; set; }
    public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
    public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
    public Font Font { get { return font ?? System.Windows.Forms.Control.DefaultFont; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
    public Image Image { get; set; }

    public Brush GetBackBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(backColor.IsEmpty ? SystemColors.Window : backColor); }
    public Brush GetForeBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(foreColor.IsEmpty ? SystemColors.WindowText : foreColor); }

    public virtual void Assign(AppearanceObject source)
    {
      if (source == null) return;
      backColor = source.backColor; foreColor = source.foreColor; borderColor = source.borderColor; font = source.font;
      BackColor2 = source.BackColor2; Image = source.Image;
      Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
      Options.UseFont = source.Options.UseFont; Options.UseTextOptions = source.Options.UseTextOptions;
      TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
      OnChanged();
    }

    /// <summary>Carries the colours and font that are set onto a Windows Forms control (a see-through
    /// background stays the control's own: most controls refuse one).</summary>
    public void ApplyTo(System.Windows.Forms.Control control)
    {
      if (!backColor.IsEmpty && backColor.A == 255) control.BackColor = backColor;
      if (!foreColor.IsEmpty) control.ForeColor = foreColor;
      if (font != null) control.Font = font;
    }

    protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
  }

  public class SerializableAppearanceObject : AppearanceObject { }

  /// <summary>How a value is turned into text: none, number, date or a custom format string.</summary>
  public class FormatInfo
  {
    public FormatType FormatType { get; set; }
    public string FormatString { get; set; }
    public IFormatProvider Format { get; set; }

    public virtual string GetDisplayText(object value)
    {
      if (value == null || value is DBNull) return string.Empty;
      IFormattable f = value as IFormattable;
      if (f != null && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
      {
        try { return f.ToString(FormatString, Format); } catch (FormatException) { }
      }
      return value.ToString();
    }
  }
}
