// Stand-in for the DevExpress control library, written from the calling code: the scheduler control, which here
// shows the date it starts at, kept within its limit interval.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class SchedulerViewBase
    {
        public SchedulerViewBase() { TimeRulers = new List<TimeRuler>(); }
        public List<TimeRuler> TimeRulers { get; private set; }
    }

    public class SchedulerViewRepository
    {
        public SchedulerViewRepository() { DayView = new SchedulerViewBase(); WorkWeekView = new SchedulerViewBase(); }
        public SchedulerViewBase DayView { get; private set; }
        public SchedulerViewBase WorkWeekView { get; private set; }
    }

    public class SchedulerControl : Control, ISupportInitialize
    {
        private DateTime start = DateTime.Today;

        public SchedulerControl()
        {
            Views = new SchedulerViewRepository();
            LimitInterval = new TimeInterval(DateTime.MinValue, DateTime.MaxValue);
        }

        public SchedulerViewRepository Views { get; private set; }
        public TimeInterval LimitInterval { get; private set; }
        public object MenuManager { get; set; }

        /// <summary>The first day shown; kept within LimitInterval.</summary>
        public DateTime Start
        {
            get { return start < LimitInterval.Start ? LimitInterval.Start : start > LimitInterval.End ? LimitInterval.End : start; }
            set { start = value.Date; Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the start date is drawn, as one line of text, while the DevExpress scheduler
            // draws the time cells and appointments of its current view; TimeRulers and
            // MenuManager here are only stored.
            TextRenderer.DrawText(e.Graphics, Start.ToString("D", CultureInfo.CurrentCulture), Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }
}
