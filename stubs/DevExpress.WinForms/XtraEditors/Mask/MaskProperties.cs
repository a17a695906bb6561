// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the input masks of the text editors (numeric, date-time, regular expression, simple).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
  public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
  public enum AutoCompleteType { Default, None, Strong, Optimistic }

  public class MaskProperties
  {
    public MaskProperties() { PlaceHolder = '_'; IgnoreMaskBlank = true; SaveLiteral = true; }

    public MaskType MaskType { get; set; }
    public string EditMask { get; set; }
    public bool IgnoreMaskBlank { get; set; }
    public bool ShowPlaceHolders { get; set; }
    public char PlaceHolder { get; set; }
    public bool UseMaskAsDisplayFormat { get; set; }
    public bool SaveLiteral { get; set; }
    public bool BeepOnError { get; set; }
    public AutoCompleteType AutoComplete { get; set; }
    public CultureInfo Culture { get; set; }

    public virtual void Assign(MaskProperties source)
    {
      MaskType = source.MaskType; EditMask = source.EditMask; IgnoreMaskBlank = source.IgnoreMaskBlank; ShowPlaceHolders = source.ShowPlaceHolders;
      PlaceHolder = source.PlaceHolder; UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat; SaveLiteral = source.SaveLiteral; AutoComplete = source.AutoComplete; Culture = source.Culture;
    }

    /// <summary>Whether the text may stand as the editor's whole text under this mask.</summary>
    public bool IsMatch(string text)
    {
      if (string.IsNullOrEmpty(text)) return IgnoreMaskBlank || MaskType == MaskType.None;
      if (string.IsNullOrEmpty(EditMask)) return true;
      switch (MaskType)
      {
        case MaskType.RegEx:
        case MaskType.Regular:
          try { return Regex.IsMatch(text, "^(?:" + EditMask + ")$"); } catch (ArgumentException) { return true; }
        case MaskType.Numeric:
          decimal d; return decimal.TryParse(text, NumberStyles.Any, Culture ?? CultureInfo.CurrentCulture, out d);
        case MaskType.DateTime:
        case MaskType.DateTimeAdvancingCaret:
          DateTime t; return DateTime.TryParse(text, Culture ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out t);
        default:
          return true;
      }
    }
  }

  /// <summary>The mask engine of a mask box.</summary>
  public abstract class MaskManager
  {
  }

  /// <summary>A mask engine over a regular expression: it admits the texts that match it.</summary>
  public class RegExpMaskManager : MaskManager
  {
    private readonly Regex regex;
    public RegExpMaskManager(string regExp, bool reverseDfa, bool isAutoComplete, bool isOptimistic, bool showPlaceHolders, char anySymbolPlaceHolder, CultureInfo managerCultureInfo)
    {
      regex = new Regex("^(?:" + (regExp ?? string.Empty) + ")$", RegexOptions.CultureInvariant);
    }
    public bool IsMatch(string text) { return regex.IsMatch(text ?? string.Empty); }
  }
}
