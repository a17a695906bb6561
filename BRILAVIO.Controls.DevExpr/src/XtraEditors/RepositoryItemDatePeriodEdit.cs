using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  /// <summary>
  /// The form in which a period editor keeps its value.
  /// </summary>
  public enum StoreMode { DatePeriodsSet }

  /// <summary>
  /// Calendar views of a period editor, from the finest.
  /// </summary>
  public enum ViewLevel { Days, Months }

  public enum MultiselectBehaviour { Disabled }

  /// <summary>
  /// What one pick in the calendar selects: the picked days, their whole week (Monday to Sunday) or
  /// their whole month.
  /// </summary>
  public enum LevelSelection { Days, Weeks, Months }

  public class DatePeriodOptionsSelection
  {
    public ViewLevel LowLevel { get; set; }
    public ViewLevel DefaultLevel { get; set; }
    public bool ShowWeekLevel { get; set; }
    public MultiselectBehaviour MultiselectBehaviour { get; set; }
    public LevelSelection LevelSelection { get; set; }
  }

  /// <summary>
  /// Settings of the period editor: a date editor whose value is a DatePeriodsSet.
  /// </summary>
  public class RepositoryItemDatePeriodEdit : RepositoryItemDateEdit
  {
    public const string DatePeriodEditName = "DatePeriodEdit";
    private DatePeriodOptionsSelection optionsSelection = new DatePeriodOptionsSelection();

    static RepositoryItemDatePeriodEdit()
    {
      RegisterDatePeriodEdit();
    }

    public static void RegisterDatePeriodEdit()
    {
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(DatePeriodEditName, typeof(DatePeriodEdit), typeof(RepositoryItemDatePeriodEdit), null, null, true));
    }

    public override string EditorTypeName { get { return DatePeriodEditName; } }
    public StoreMode PeriodsStoreMode { get; set; }
    public DatePeriodOptionsSelection OptionsSelection { get { return optionsSelection; } }

    /// <summary>
    /// An editor made from this item shares its OptionsSelection, so later changes of the options
    /// reach the editor as well.
    /// </summary>
    public override void Assign(RepositoryItem item)
    {
      base.Assign(item);
      RepositoryItemDatePeriodEdit source = item as RepositoryItemDatePeriodEdit;
      if (source == null) return;
      PeriodsStoreMode = source.PeriodsStoreMode;
      optionsSelection = source.optionsSelection;
    }

    /// <summary>
    /// Each period as its first and last day in EditFormat, "1.3.2024 - 31.3.2024"; a one-day
    /// period as that day; several periods separated by "; ".
    /// </summary>
    public override string GetDisplayText(FormatInfo format, object editValue)
    {
      DatePeriodsSet periods = editValue as DatePeriodsSet;
      if (periods == null)
        return base.GetDisplayText(format, editValue);
      string dateFormat = string.IsNullOrEmpty(EditFormat.FormatString) ? "d" : EditFormat.FormatString;
      List<string> texts = new List<string>();
      foreach (DatePeriod period in periods.Periods)
      {
        if (period.Begin.Date == period.End.Date)
          texts.Add(period.Begin.ToString(dateFormat));
        else
          texts.Add(period.Begin.ToString(dateFormat) + " - " + period.End.ToString(dateFormat));
      }
      return string.Join("; ", texts.ToArray());
    }
  }

  /// <summary>
  /// A date editor whose drop-down calendar picks a period, by the item's OptionsSelection.
  /// </summary>
  public class DatePeriodEdit : DateEdit
  {
    static DatePeriodEdit()
    {
      RepositoryItemDatePeriodEdit.RegisterDatePeriodEdit();
    }

    public override string EditorTypeName { get { return RepositoryItemDatePeriodEdit.DatePeriodEditName; } }
    public new RepositoryItemDatePeriodEdit Properties { get { return (RepositoryItemDatePeriodEdit)base.Properties; } }

    protected override DevExpress.XtraEditors.Popup.VistaPopupDateEditForm CreatePopupForm()
    {
      return new VistaPopupDatePeriodEditForm(this);
    }

    /// <summary>
    /// The text is only shown; the value is chosen in the calendar.
    /// </summary>
    protected override object ParseText(string text)
    {
      return EditValue;
    }
  }
}
