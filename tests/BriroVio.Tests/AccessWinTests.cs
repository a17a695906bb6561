using System;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Client.Global;
using Xunit;

namespace BriroVio.Tests
{
    public class AccessWinTests
    {
        // Easter Sunday 2024 was 31 March: the movable holidays are counted from it.
        [Theory]
        [InlineData(KalendarPohyblivySvatek.VelkyPatek, 3, 29)]
        [InlineData(KalendarPohyblivySvatek.VelikonocniPondeli, 4, 1)]
        [InlineData(KalendarPohyblivySvatek.NanebevzetiPane, 5, 9)]
        [InlineData(KalendarPohyblivySvatek.SvatodusniPondeli, 5, 20)]
        public void MovableHolidayDateFollowsEaster(KalendarPohyblivySvatek svatek, int month, int day)
        {
            BarButtonKalendarItem item = new BarButtonKalendarItem();
            item.Rok = 2024;
            item.Svatek = svatek;
            Assert.Equal(new DateTime(2024, month, day), item.Datum);
        }

        // A new mode has no value: every quarter hour of the eleven day rows takes the mode's default
        // (opening modes open by card, 2; the others 0).
        [Theory]
        [InlineData(KodAgenda.ModOtevirani, '2')]
        [InlineData(KodAgenda.ModPristup, '0')]
        [InlineData(KodAgenda.ModDochazka, '0')]
        public void NewModeValueIsTheModesDefault(KodAgenda agenda, char vychozi)
        {
            ModHodnotaControl control = new ModHodnotaControl();
            control.KodAgenda = agenda;
            control.EditValue = null;
            Assert.Equal(new string(vychozi, 96 * 11), (string)control.EditValue);
        }

        [Fact]
        public void ModeValueKeepsEachQuarterHourAndRefusesOtherLengths()
        {
            ModHodnotaControl control = new ModHodnotaControl();
            control.KodAgenda = KodAgenda.ModPristup;
            char[] hodnota = new string('0', 96 * 11).ToCharArray();
            hodnota[200] = '1';          // středa 2:00 - 2:15
            hodnota[96 * 11 - 1] = '3';  // poslední čtvrthodina svátku
            control.EditValue = new string(hodnota);
            Assert.Equal(new string(hodnota), (string)control.EditValue);
            Assert.Throws<Exception>(() => control.EditValue = "0101");
            Assert.Throws<Exception>(() => control.EditValue = 5);
        }

        // A period is shown as its amount and the unit's text; an unknown unit leaves the amount alone.
        [Fact]
        public void PeriodDescriptionNamesItsUnit()
        {
            string minuty = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitMinute");
            Assert.False(string.IsNullOrEmpty(minuty));
            Assert.Equal("5 " + minuty, new Perioda(5, PeriodaJednotka.m).Description());
            Assert.Equal("5 ", new Perioda(5, (PeriodaJednotka)7).Description());
        }
    }
}
