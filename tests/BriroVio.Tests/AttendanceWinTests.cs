/*
 * Exercises the Attendance editing controls one by one: fixed-break text parsing, day-of-week bit
 * masks in a checker and a calendar template, hour-and-minute text in a time-span control, and a
 * week's day types.
 */
using System;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.AttendanceWin;
using Xunit;

namespace BriroVio.Tests
{
    public class AttendanceWinTests
    {
        [Fact]
        public void PevnePrestavky_ParseReadsLinesAndRejectsOtherForms()
        {
            // The blank middle line is skipped, and both "12:00 - 12:30" and "9:15-9:30" parse, so
            // spaces around the dash and one-digit hours are optional.
            var prestavky = PevnePrestavkyControl.Parse("12:00 - 12:30\r\n\r\n9:15-9:30");
            Assert.Equal(2, prestavky.Count);
            Assert.Equal(new TimeSpan(12, 30, 0), prestavky[0].Konec);
            Assert.Equal(new TimeSpan(9, 15, 0), prestavky[1].Zacatek);
            // A line with only a start time and no range is rejected.
            Assert.Throws<FormatException>(() => PevnePrestavkyControl.Parse("12:00"));
        }

        [Fact]
        public void DayOfWeekChecker_ClearsDaysCheckedInPartner()
        {
            var control = new DayOfWeekCheckerControl();
            control.EditValue = 1 | 4 | 128;   // pondělí, středa, svátek
            int changes = 0;
            control.PropertyChanged += delegate { changes++; };
            // The partner's mask 4|2 shares only Wednesday (4) with 1|4|128, so 133 becomes 129
            // and one change is raised. Tuesday (2) was not set, so it changes nothing.
            control.ValueCheckChange(4 | 2);
            Assert.Equal(1 | 128, (int)control.EditValue);
            Assert.Equal(1, changes);           // záznam se dozví o odškrtnutém dni
            // No bit in common means no change and no notification.
            control.ValueCheckChange(2);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void SablonaKalendare_DaysReadFromBits()
        {
            // Bit 1 is Monday and bit 64 is Sunday, so bit 2, Tuesday, stays unset. Bit 128 is the
            // holiday.
            var sablona = new SablonaKalendare(Guid.NewGuid()) { PreskocitDenVTydnu = 1 | 64, VynechatDenVTydnu = 128 };
            Assert.True(sablona.PreskocitPondeli && sablona.PreskocitNedeli && !sablona.PreskocitUtery);
            Assert.True(sablona.VynechatSvatek && !sablona.VynechatPondeli);
        }

        [Fact]
        public void TimeSpanControl_ReadsHoursOverADayAndSignFromHourText()
        {
            var control = new TimeSpanControl(BRILAVIO.Controls.DevExpr.TimeSpanFormat.SignedExtended);
            control.TextEdit.Text = "30:15";
            // Hours past 24 carry into days: 30:15 becomes 1 day, 6 h 15 min.
            Assert.Equal(new TimeSpan(1, 6, 15, 0), control.EditValue);
            control.TextEdit.Text = "-0:30";
            Assert.Equal(TimeSpan.FromMinutes(-30), control.EditValue);
            control.TextEdit.Text = "12";
            // Text without minutes is not a valid time and yields null.
            Assert.Null(control.EditValue);
        }

        // A loaded value is shown in the mask's h:mm form, with days in the hours, and reads back the same.
        [Fact]
        public void TimeSpanControl_ShowsALoadedValueAsHoursAndMinutes()
        {
            var control = new TimeSpanControl(BRILAVIO.Controls.DevExpr.TimeSpanFormat.SignedExtended);
            control.EditValue = new TimeSpan(1, 6, 15, 0);
            Assert.Equal("30:15", control.TextEdit.Text);
            Assert.Equal(new TimeSpan(1, 6, 15, 0), control.EditValue);
            control.EditValue = TimeSpan.FromMinutes(-30);
            Assert.Equal("-0:30", control.TextEdit.Text);
            Assert.Equal(TimeSpan.FromMinutes(-30), control.EditValue);
        }

        [Fact]
        public void DayOfWeekControl_KeepsDayTypeOfEachDay()
        {
            var control = new DayOfWeekControl();
            var tyden = new byte[] { (byte)TypDne.Prace, 1, 1, 1, 1, (byte)TypDne.VolnoPlacene, (byte)TypDne.VolnoNeplacene };
            control.EditValue = tyden;
            // The seven bytes come back element for element, one per day.
            Assert.Equal(tyden, (byte[])control.EditValue);
        }
    }
}
