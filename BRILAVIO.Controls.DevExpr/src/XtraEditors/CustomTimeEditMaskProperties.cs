/*
 * Mask properties that can build a regular-expression mask manager from their own EditMask and
 * Culture. They use a manager subclass that passes every argument unchanged to RegExpMaskManager.
 */
using DevExpress.XtraEditors.Mask;
using System.Globalization;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  /// <summary>
  /// Summary description for CustomTimeEditMaskProperties.
  /// </summary>
  public class CustomTimeEditMaskProperties : MaskProperties {
    public CustomTimeEditMaskProperties() {
    }
    /// <summary>
    /// A null Culture falls back to the current culture and a null EditMask to an empty mask. The
    /// manager gets optimistic matching, no reverse matching, no auto-complete, no shown
    /// placeholders and '_' as placeholder.
    /// </summary>
    public virtual MaskManager CreatePatchedMaskManager()
    {
      CultureInfo culture = Culture;
      if (culture == null)
        culture = CultureInfo.CurrentCulture;

      string mask = EditMask;
      if (mask == null)
        mask = string.Empty;

      return new CustomDateTimeMaskManager(mask, false, false, true, false, '_', culture);
    }
  }
  /// <summary>
  /// Summary description for CustomDateTimeMaskManager.
  /// </summary>
  public class CustomDateTimeMaskManager : RegExpMaskManager {
    public CustomDateTimeMaskManager(string regExp, bool reverseDfa, bool isAutoComplete, bool isOptimistic, bool showPlaceHolders, char anySymbolPlaceHolder, CultureInfo managerCultureInfo) :base(regExp, reverseDfa, isAutoComplete, isOptimistic, showPlaceHolders, anySymbolPlaceHolder, managerCultureInfo) {}
  }
}
