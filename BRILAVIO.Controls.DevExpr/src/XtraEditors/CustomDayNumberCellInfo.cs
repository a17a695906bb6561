/*
 * A calendar day cell for one date that carries three flags, Marked, ContainMark and OverMark.
 * Each starts false and callers set and read it freely, since nothing in this class acts on the
 * flags.
 */
using System;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Calendar;

namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
  /// <summary>
  /// Summary description for CustomDayNumberCellInfo.
  /// </summary>
  public class CustomDayNumberCellInfo : DayNumberCellInfo {
    bool marked;
    bool containMark;
    bool overMark;

    public CustomDayNumberCellInfo(DateTime date) : base(date) {
      marked = false;
      containMark = false;
      overMark = false;
    }

	
    public bool Marked
    {
      get { return this.marked; }
      set { this.marked = value; }
    }

    public bool ContainMark
    {
      get { return this.containMark; }
      set { this.containMark = value; }
    }

    public bool OverMark
    {
      get { return this.overMark; }
      set { this.overMark = value; }
    }
  }
}
