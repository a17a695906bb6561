// Stand-in for the DevExpress control library, written from the calling code: the scheduler's time values.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A span of time from Start to End.</summary>
    public class TimeInterval
    {
        public TimeInterval() { }
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>The ruler of hours beside a day view.</summary>
    public class TimeRuler
    {
    }
}
