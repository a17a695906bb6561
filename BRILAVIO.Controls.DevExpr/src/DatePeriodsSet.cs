using System.Collections;

namespace BRILAVIO.Controls.DevExpr
{
  /// <summary>
  /// The periods chosen in a period editor, which stores the set as its value.
  /// </summary>
  public class DatePeriodsSet
  {
    private readonly ArrayList periods = new ArrayList();

    /// <summary>
    /// Holds DatePeriod items.
    /// </summary>
    public ArrayList Periods { get { return periods; } }

    /// <summary>
    /// A new set holding copies of the periods, so changing them leaves this set as it is.
    /// </summary>
    public DatePeriodsSet GetCopy()
    {
      DatePeriodsSet copy = new DatePeriodsSet();
      foreach (DatePeriod period in periods)
        copy.Periods.Add(new DatePeriod(period.Begin, period.End));
      return copy;
    }
  }
}
