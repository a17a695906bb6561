/*
 * Settings object behind TimeSpanEdit that registers the editor under the name TimeSpanEdit. It
 * turns TimeSpanFormat and CommaEditMask into a regular-expression mask for hours and minutes
 * split by ':', or hours and hundredths of an hour split by ','. UpdateFormats pushes that pattern
 * into the mask and both formats; the TimeSpanFormat setter calls it, while a change of
 * CommaEditMask needs an explicit call. Display text comes from TimeSpanHelper, and validation
 * rejects empty text when IsRequired is set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.Skins;
using DevExpress.XtraEditors.ViewInfo;

namespace BRILAVIO.Controls.DevExpr.XtraEditors {
  [UserRepositoryItem("RegisterTimeSpanEdit")]
  public class RepositoryItemTimeSpanEdit : RepositoryItemBaseSpinEdit {
    public const string TimeSpanEditName = "TimeSpanEdit";

    /// <summary>
    /// Links the editor name to TimeSpanEdit, this item type, the spin view info and a button
    /// painter in the DevExpress editor registry; the static constructors of both classes call it.
    /// </summary>
    public static void RegisterTimeSpanEdit() {
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
        TimeSpanEditName, typeof(TimeSpanEdit), typeof(RepositoryItemTimeSpanEdit),
        typeof(BaseSpinEditViewInfo), new ButtonEditPainter(), true
      ));
    }
    #region Static
    static RepositoryItemTimeSpanEdit() {
      RegisterTimeSpanEdit();
    }
    #endregion
    #region Store/Restore
    public override string EditorTypeName {
      get {
        return TimeSpanEditName;
      }
    }
    #endregion
    /// <summary>
    /// UpdateFormats runs first so the mask already matches the default TimeSpanFormat value before
    /// any property is set.
    /// </summary>
    public RepositoryItemTimeSpanEdit() {
      UpdateFormats();
      this.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      this.Validating += new CancelEventHandler(RepositoryItemTimeSpanEdit_Validating);
    }

    private void RepositoryItemTimeSpanEdit_EditValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Cancelling keeps the value from being accepted when one is required and the text is null or
    /// empty.
    /// </summary>
    private void RepositoryItemTimeSpanEdit_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = this.IsRequired && String.IsNullOrEmpty(this.OwnerEdit.Text);
    }

    private TimeSpanFormat timeSpanFormat;
    private bool isRequired;

    #region LayoutCategory
    public TimeSpanFormat TimeSpanFormat {
      get { return timeSpanFormat; }
      set {
        timeSpanFormat = value;
        UpdateFormats();
      }
    }
    #endregion

    #region Mask Properties
    /// <summary>
    /// Hidden from the property grid because UpdateFormats overwrites the format strings and mask
    /// settings from EditMask.
    /// </summary>
    [Browsable(false)]
    public override FormatInfo EditFormat {
      get { 
        return base.EditFormat; 
      }
    }

    [Browsable(false)]
    public override DevExpress.Utils.FormatInfo DisplayFormat {
      get { 
        return base.DisplayFormat; 
      }
    }

    [Browsable(false)]
    public override MaskProperties Mask {
      get { 
        return base.Mask;
      }
    }

    public bool IsRequired {
      get { 
        return isRequired;
      }
      set { 
        isRequired = value;
      }
    }

    /// <summary>
    /// Setting this alone leaves the active mask unchanged; callers follow it with UpdateFormats,
    /// as TimeSpanEdit does.
    /// </summary>
    public bool CommaEditMask { get; set; }

    /// <summary>
    /// Comma patterns take hours, a comma and two digits 00–99; colon patterns take hours, a colon
    /// and minutes 00–59. Day formats allow hours 0–23 with an optional leading zero, Positive and
    /// AllowNegative allow up to seven digits, AllowNegative variants accept a leading '-', and
    /// Day24 also accepts exactly 24:00 or 24,00. An unlisted format falls back to the DayPositive
    /// pattern.
    /// </summary>
    public virtual string EditMask { 
      get { 
        if (CommaEditMask)
        {
          switch (this.TimeSpanFormat)
          {
            case TimeSpanFormat.DayPositive:
              return @"(0?\d|1\d|2[0-3])\,\d{2}";
            case TimeSpanFormat.DayAllowNegative:
              return @"-?(0?\d|1\d|2[0-3])\,\d{2}";
            case TimeSpanFormat.Positive:
              return @"(\d{0,7})\,\d{2}";
            case TimeSpanFormat.AllowNegative:
              return @"-?(\d{0,7})\,\d{2}";
            case TimeSpanFormat.Day24:
              return @"((0?\d|1\d|2[0-3])\,\d{2})|(24,00)";
          }
          return @"(0?\d|1\d|2[0-3])\,\d{2}";
        }

        switch (this.TimeSpanFormat)
        {
          case TimeSpanFormat.DayPositive:
            return @"(0?\d|1\d|2[0-3])\:[0-5]\d";
          case TimeSpanFormat.DayAllowNegative:
            return @"-?((0?\d|1\d|2[0-3])\:[0-5]\d)";
          case TimeSpanFormat.Positive:
            return @"(\d{0,7})\:[0-5]\d";
          case TimeSpanFormat.AllowNegative:
            return @"-?(\d{0,7})\:[0-5]\d";
          case TimeSpanFormat.Day24:
            return @"((0?\d|1\d|2[0-3])\:[0-5]\d)|(24:00)";
        }

        return @"(0?\d|1\d|2[0-3])\:[0-5]\d";
      }
    }

    protected internal virtual char TimeSeparator {
      get{
        return TimeSpanHelper.TimeSeparator;
      }
    }

    /// <summary>
    /// The same pattern string goes to Mask.EditMask and to both format strings, with '_' shown for
    /// positions not yet typed.
    /// </summary>
    public virtual void UpdateFormats() {
      this.Mask.MaskType = MaskType.RegEx;
      this.Mask.IgnoreMaskBlank = true;
      this.Mask.ShowPlaceHolders = true;
      this.Mask.PlaceHolder = '_';
      this.Mask.EditMask = EditMask;
      this.EditFormat.FormatString = EditMask;
      this.DisplayFormat.FormatString = EditMask;
    }
    #endregion

    /// <summary>
    /// The base settings are copied, then TimeSpanFormat, IsRequired and CommaEditMask from the
    /// source item.
    /// </summary>
    public override void Assign(RepositoryItem item) {
      BeginUpdate();
      try {
        base.Assign(item);
        RepositoryItemTimeSpanEdit source = item as RepositoryItemTimeSpanEdit;
        // An item of another type contributes only the base settings, and the finally block still
        // runs EndUpdate.
        if (source == null) return;
        this.CommaEditMask = source.CommaEditMask;
        this.IsRequired = source.IsRequired;
        // Copied last because its setter calls UpdateFormats, which then sees the already copied
        // CommaEditMask.
        this.TimeSpanFormat = source.TimeSpanFormat;
      }
      finally {
        EndUpdate();
      }
    }
    /// <summary>
    /// Null gives NullText, and a string is shown as it is. A TimeSpan is formatted with this
    /// item's format and comma setting, so 1:30 shows as 1,50 in comma mode. Any other type
    /// recurses with null and so also yields NullText.
    /// </summary>
    public override string GetDisplayText(FormatInfo format, object editValue) {
      if (editValue == null) return NullText;
      if (editValue is TimeSpan)
      {
        return TimeSpanHelper.TimeSpanToString((TimeSpan?)editValue, this.TimeSpanFormat, CommaEditMask);
      }
      else if (editValue is string)
      {
        return editValue.ToString();
      }
      return GetDisplayText(null, null);
    }

    /// <summary>
    /// Returns the EditMask of the MaskProperties made by CreateMaskProperties; neither argument is
    /// used.
    /// </summary>
    protected internal virtual string GetFormatMaskAccessFunction(string editMask, System.Globalization.CultureInfo managerCultureInfo)
    {
      return this.CreateMaskProperties().EditMask;
    }

  }
}
