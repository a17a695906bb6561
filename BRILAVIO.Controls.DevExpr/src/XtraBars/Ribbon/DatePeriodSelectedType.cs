namespace BRILAVIO.Controls.DevExpr.XtraBars.Ribbon
{
  /// <summary>
  /// How a period was chosen: as a month (the default), a week, a day, a year or from-to dates.
  /// </summary>
  public enum DatePeriodSelectedType
  {
    Mesic,
    Tyden,
    Den,
    Rok,
    Vlastni
  }
}
