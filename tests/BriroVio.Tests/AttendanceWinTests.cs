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
            var prestavky = PevnePrestavkyControl.Parse("12:00 - 12:30\r\n\r\n9:15-9:30");
            Assert.Equal(2, prestavky.Count);
            Assert.Equal(new TimeSpan(12, 30, 0), prestavky[0].Konec);
            Assert.Equal(new TimeSpan(9, 15, 0), prestavky[1].Zacatek);
            Assert.Throws<FormatException>(() => PevnePrestavkyControl.Parse("12:00"));
        }

        [Fact]
        public void DayOfWeekChecker_ClearsDaysCheckedInPartner()
        {
            var control = new DayOfWeekCheckerControl();
            control.EditValue = 1 | 4 | 128;   // pondělí, středa, svátek
            control.ValueCheckChange(4 | 2);
            Assert.Equal(1 | 128, (int)control.EditValue);
        }

        [Fact]
        public void SablonaKalendare_DaysReadFromBits()
        {
            var sablona = new SablonaKalendare(Guid.NewGuid()) { PreskocitDenVTydnu = 1 | 64, VynechatDenVTydnu = 128 };
            Assert.True(sablona.PreskocitPondeli && sablona.PreskocitNedeli && !sablona.PreskocitUtery);
            Assert.True(sablona.VynechatSvatek && !sablona.VynechatPondeli);
        }
    }
}
