using System;

namespace BRILAVIO.Controls.DevExpr
{
  /// <summary>
  /// A span of days from Begin to End, both included.
  /// </summary>
  public class DatePeriod
  {
    public DateTime Begin { get; set; }
    public DateTime End { get; set; }

    /// <summary>
    /// A period of the one day given.
    /// </summary>
    public DatePeriod(DateTime day) : this(day, day) { }

    public DatePeriod(DateTime begin, DateTime end)
    {
      Begin = begin;
      End = end;
    }
  }
}
