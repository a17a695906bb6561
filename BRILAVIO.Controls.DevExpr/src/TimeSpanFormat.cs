namespace BRILAVIO.Controls.DevExpr
{
  /// <summary>
  /// Range of a duration editor: Day formats keep hours within 0-23 (Day24 also admits 24:00),
  /// the others allow up to seven hour digits; the AllowNegative forms admit a leading minus.
  /// The callers name the same ranges under other names too; each is an alias of one of them.
  /// </summary>
  public enum TimeSpanFormat
  {
    DayPositive,
    DayAllowNegative,
    Positive,
    AllowNegative,
    Day24,

    DEFAULT = DayPositive,
    Standard = DayPositive,
    Signed = DayAllowNegative,
    Extended = Positive,
    SignedExtended = AllowNegative,
    Hours = DayPositive,
    HoursUnlimited = Positive,
    Minutes = DayPositive,
    HoursMinutes = DayPositive,
    HoursMinutesSeconds = DayPositive,
    HoursMinuteSecond = DayPositive,
    hh_mm_ss = DayPositive,
    d_hh_mm = Positive,
    DOUBLEHOUR = Positive
  }
}
