/*
 * Static helpers that turn text, whole numbers and floats into TimeSpan values of hours and
 * minutes. They also format values back as hours, then either ':' and minutes or ',' and
 * hundredths of an hour. The editor uses Parse for typed and assigned values, and TimeSpanToString
 * for display.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  public class TimeSpanHelper
  {
    private const char timeSeparator = ':';
    private const char timeSeparatorDecimal = ',';
    /// <summary>
    /// Separators are comma, period and colon, in that order.
    /// </summary>
    public static char[] TimeSeparators = new char[] { TimeSeparatorDecimal, '.', ':' };
    public TimeSpanHelper()
    {
    }

    public static char TimeSeparator { get { return timeSeparator; } }
    public static char TimeSeparatorDecimal { get { return timeSeparatorDecimal; } }
    
   #region string functions
    protected static int StringContainCount(string str, char ch)
    {
      char[] chars = {ch};
      return StringContainCount( str, chars);
    }
    protected static int StringContainCount(string str, char[] aCh)
    {
      int iRet=0;
      foreach(char ch in str)
        foreach(char ch1 in aCh)
          if (ch1==ch)
            iRet++;
      return iRet;
    }
    /// <summary>
    /// With more than one separator, one character is dropped: the colon before a final character
    /// if there is one, otherwise the last character. So "12:3:4" becomes "12:34" and "1:2:"
    /// becomes "1:2".
    /// </summary>
    public static string ChechInputText(string str, TimeSpanFormat format)
    {
      if (str.Length>1 && StringContainCount(str, TimeSpanHelper.TimeSeparators)>1)
      {
        if (str[str.Length-1]!=':' && str[str.Length-2]==':')
          str = str.Remove(str.Length-2,1);
        else
          str = str.Remove(str.Length-1);
      }
      return str;
    }

    #endregion
    #region Methods
      #region parse functions
    /// <summary>
    /// Empty text gives null and a whole number means hours, so "2" gives 2:00. Otherwise a float
    /// is tried, then TimeSpan text, with a trailing colon completed by 0.
    /// </summary>
    public static TimeSpan? Parse(string str)
    {
      if (str==string.Empty)
        return null;
      try{
        int iRet = int.Parse(str);
        return Parse(iRet);
      }catch{}
      try{
        float iRet = float.Parse(str);
        return Parse(iRet);
      }catch{}
      
      {
        TimeSpan retTimeSpan;
        try{
          if (str[str.Length-1]==':')
            str+=0;
          retTimeSpan = TimeSpan.Parse(str);
        }
        catch (OverflowException)
        {
          // Hours above 23 overflow TimeSpan.Parse, so they are split off and rebuilt: "30:15"
          // parses "00:15" and becomes 30 hours 15 minutes. Negative hours also make the minutes
          // negative, and other failures give null.
          int iTemp=0;
          int iPos = str.IndexOf(TimeSeparator);
          String sTemp = str.Substring(0, iPos);
          str=str.Remove(0, iPos);
          str=str.Insert(0, "00");
          try{
            iTemp = int.Parse(sTemp);
          }catch{
            return new TimeSpan(0);
          }
          try{
            retTimeSpan = TimeSpan.Parse(str);
          }catch{
            return new TimeSpan(0);
          }
          if (iTemp<0)
            retTimeSpan = retTimeSpan.Negate();
          retTimeSpan = new TimeSpan(iTemp, retTimeSpan.Minutes, retTimeSpan.Seconds);
        }
        catch
        {
          return null;
        }
        return retTimeSpan;
      }
    }
    /// <summary>
    /// The whole part becomes hours and the fraction times 60, rounded, becomes minutes, so 0.25
    /// gives 0:15.
    /// </summary>
    public static TimeSpan Parse(float f)
    {
      try{
        Int32 iMinutes = (Int32) f;
        Int32 iSeconds = Convert.ToInt32(Math.Round(60 * (f % 1)));
        return new TimeSpan(iMinutes, iSeconds, 0);
      }catch{
        return new TimeSpan(0,0,0);
      }
    }
    public static TimeSpan Parse( int i)
    {
      try{
        return new TimeSpan(i, 0, 0);
      }catch{
        return new TimeSpan(0,0,0);
      }
    }
      #endregion
      #region string functions from TimeSpan
    /// <summary>
    /// The sign comes from the ticks, and the hours are the truncated absolute TotalHours. Comma
    /// mode writes minutes as whole hundredths, so 1:20 gives "1,33"; seconds are never shown.
    /// </summary>
    public static string TimeSpanToString(TimeSpan? value, TimeSpanFormat timeSpanFormat, bool isDecimalSeparation)
    {
      if (!value.HasValue)
      {
        return string.Empty;
      }
      string sPart1, sPart2;
      string sEmpty = value.HasValue && value.Value.Ticks<0? "-" : "";
      sPart1 = sEmpty + Math.Abs((int) value.Value.TotalHours).ToString("0");
      if (isDecimalSeparation)
        return sPart1 + TimeSeparatorDecimal + (Math.Abs(value.Value.Minutes) * 100 / 60).ToString("00");
      return sPart1 + TimeSeparator + Math.Abs(value.Value.Minutes).ToString("00");
    }

    #endregion
    #endregion

  }
}
