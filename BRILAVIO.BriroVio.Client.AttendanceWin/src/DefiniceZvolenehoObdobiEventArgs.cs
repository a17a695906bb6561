/*
 * Event data carrying a start DateTime, an end DateTime and a DefiniceObdobiTyp value; the
 * constructor sets all three and they stay writable afterwards.
 */
using System;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class DefiniceZvolenehoObdobiEventArgs : EventArgs
    {
        public DateTime ObdobiOd { get; set; }
        public DateTime ObdobiDo { get; set; }
        public DefiniceObdobiTyp TypObdobi { get; set; }
        public DefiniceZvolenehoObdobiEventArgs(DateTime obdobiOd, DateTime obdobiDo, DefiniceObdobiTyp typObdobi)
        {
            ObdobiOd = obdobiOd;
            ObdobiDo = obdobiDo;
            TypObdobi = typObdobi;
        }
    }
}
