using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  /// <summary>
  /// The drop-down calendar of the period editor. It shows the first period of the value as its
  /// selection; a pick is widened by the LevelSelection option to a period, kept in TotalPeriods,
  /// and then OkClick is raised.
  /// </summary>
  public class VistaDatePeriodEditCalendar : DateEditCalendar
  {
    private DatePeriodsSet totalPeriods = new DatePeriodsSet();

    public VistaDatePeriodEditCalendar(RepositoryItemDateEdit properties, object editValue)
      : base(properties, null)
    {
      MonthCalendar.MaxSelectionCount = 42;
      DatePeriodsSet periods = editValue as DatePeriodsSet;
      if (periods != null && periods.Periods.Count > 0)
      {
        totalPeriods = periods.GetCopy();
        DatePeriod period = (DatePeriod)totalPeriods.Periods[0];
        if (period.Begin >= MonthCalendar.MinDate && period.End <= MonthCalendar.MaxDate && period.End >= period.Begin && (period.End - period.Begin).TotalDays < 42)
          MonthCalendar.SelectionRange = new SelectionRange(period.Begin.Date, period.End.Date);
      }
    }

    public DatePeriodsSet TotalPeriods { get { return totalPeriods; } }

    protected override void OnDateSelected(DateTime start, DateTime end)
    {
      RepositoryItemDatePeriodEdit periodProperties = Properties as RepositoryItemDatePeriodEdit;
      LevelSelection level = periodProperties != null ? periodProperties.OptionsSelection.LevelSelection : LevelSelection.Days;
      totalPeriods = new DatePeriodsSet();
      totalPeriods.Periods.Add(GetPeriod(start, end, level));
      RaiseOkClick();
    }

    /// <summary>
    /// The period that picking start..end selects: the days themselves, the Monday-to-Sunday week
    /// of start, or the calendar month of start. For example, Sunday 10 March 2024 gives Monday
    /// 4 March - Sunday 10 March in weeks, and 1 - 31 March in months.
    /// </summary>
    public static DatePeriod GetPeriod(DateTime start, DateTime end, LevelSelection level)
    {
      start = start.Date;
      switch (level)
      {
        case LevelSelection.Months:
          DateTime first = new DateTime(start.Year, start.Month, 1);
          return new DatePeriod(first, first.AddMonths(1).AddDays(-1));
        case LevelSelection.Weeks:
          DateTime monday = start.AddDays(-(((int)start.DayOfWeek + 6) % 7));
          return new DatePeriod(monday, monday.AddDays(6));
      }
      return new DatePeriod(start, end.Date);
    }
  }
}
