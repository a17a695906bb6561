using System;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.AccessWin;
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
    }
}
