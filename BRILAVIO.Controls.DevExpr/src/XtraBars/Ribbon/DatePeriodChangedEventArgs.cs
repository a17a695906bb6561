/*
 * DatePeriodChangedEventArgs carries a changed date period and how it was selected. Begin and End
 * are read through the stored DatePeriod.
 */
using System;

namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
 public class DatePeriodChangedEventArgs : EventArgs
 {
  public DatePeriod DatePeriod { get; set; }

  public DateTime Begin { get { return DatePeriod.Begin; } }
  public DateTime End { get { return DatePeriod.End; } }

  public DatePeriodSelectedType TypObdobi { get; set; }


  /// <summary>
  /// This overload builds a new DatePeriod from the two dates. The other overload stores the period
  /// it is given.
  /// </summary>
  public DatePeriodChangedEventArgs(DateTime begin, DateTime end,DatePeriodSelectedType typObdobi)
  {
   DatePeriod = new DatePeriod(begin, end);
   TypObdobi = typObdobi;
  }
  public DatePeriodChangedEventArgs(DatePeriod period, DatePeriodSelectedType typObdobi)
  {
   DatePeriod = period;
   TypObdobi = typObdobi;
  }
 }
}
