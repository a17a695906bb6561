// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// the day cells of the drop-down calendar of a date editor, and its custom-draw event.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Calendar
{
  public class DayNumberCellInfo
  {
    public DayNumberCellInfo(DateTime date) { Date = date; }
    public DateTime Date { get; private set; }
    public Rectangle Bounds { get; set; }
    public string Text { get { return Date.Day.ToString(); } }
  }

  public class CustomDrawDayNumberCellEventArgs : EventArgs
  {
    public CustomDrawDayNumberCellEventArgs(Graphics graphics, DayNumberCellInfo cell, AppearanceObject style)
    { Graphics = graphics; Cell = cell; Style = style; Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics); }
    public Graphics Graphics { get; private set; }
    public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
    public DayNumberCellInfo Cell { get; private set; }
    public DateTime Date { get { return Cell.Date; } }
    public Rectangle Bounds { get { return Cell.Bounds; } }
    public AppearanceObject Style { get; private set; }
    public bool Handled { get; set; }
  }
  public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);
}
