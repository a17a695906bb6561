/*
 * Represents a time period as an integer amount plus a unit of s, m or h. It is stored in text
 * form as "amount|unit". DbValue and ToString produce that text, and the string constructor parses
 * it back, so the two round-trip. SecondsValue converts the period to seconds. Description falls
 * back to the same text when no description is set.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Access
{
  [Serializable]
  public class Perioda
  {
    #region Variables

    private int hodnota;
    private PeriodaJednotka jednotka;
    private string description;

    #endregion

    #region Properties

    public int Hodnota { get { return hodnota; } set { hodnota = value; } }
    public PeriodaJednotka Jednotka { get { return jednotka; } set { jednotka = value; } }
    /// <summary>
    /// The enum prints as its member name, so 5 minutes gives "5|m".
    /// </summary>
    public string DbValue { get { return string.Format("{0}|{1}", hodnota, jednotka); } }
    public int SecondsValue
    {
      get
      {
        // A unit matching no case leaves the result at 0.
        int secondsValue = 0;
        switch (Jednotka)
        {
          case PeriodaJednotka.s: secondsValue = Hodnota; break;
          // Example: 5 m gives 5 * 60 = 300. The multiplication is unchecked, so very large
          // amounts wrap around.
          case PeriodaJednotka.m: secondsValue = Hodnota * 60; break;
          case PeriodaJednotka.h: secondsValue = Hodnota * 3600; break;
        }
        return secondsValue;
      }
    }
    /// <summary>
    /// A null or empty description returns the "amount|unit" text instead.
    /// </summary>
    public string Description { get { if (string.IsNullOrEmpty(description)) { return string.Format("{0}|{1}", Hodnota, jednotka); } return description; } set { description = value; } }

    #endregion

    #region Contructors

    /// <summary>
    /// The default period is 0 seconds.
    /// </summary>
    public Perioda() : this(0, PeriodaJednotka.s) { }
    public Perioda(string dbValue)
    {
      // Null or empty input returns early, leaving hodnota 0 and jednotka at the enum default.
      if (string.IsNullOrEmpty(dbValue)) { return; }
      // "90|s" splits into "90" and "s". Input without '|' makes parts[1] throw, and any text
      // after a second '|' is ignored.
      string[] parts = dbValue.Split(new char[] { '|' });
      try
      {
        // Any parse, index or unit failure is rewrapped as an exception that includes the whole
        // dbValue and the inner message.
        hodnota = int.Parse(parts[0]);
        switch (parts[1])
        {
          case "s": jednotka = PeriodaJednotka.s; break;
          case "m": jednotka = PeriodaJednotka.m; break;
          case "h": jednotka = PeriodaJednotka.h; break;
          default: throw new Exception(string.Format("Incorrect value ({0}) of 'Unit'.", parts[1]));
        }
      }
      catch (Exception exc) { throw new Exception(string.Format("Incorrect value ({0}) of 'dbValue' parameter.\n\n{1}", dbValue, exc.Message)); }
    }
    public Perioda(int hodnota, PeriodaJednotka jednotka) { this.hodnota = hodnota; this.jednotka = jednotka; }

    #endregion

    #region ToString

    /// <summary>
    /// Returns DbValue, so the output can be passed straight to Perioda(string).
    /// </summary>
    public override string ToString()
    {
      return DbValue;
    }

    #endregion
  }
}
