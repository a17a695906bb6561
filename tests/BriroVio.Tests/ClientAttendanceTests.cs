/*
 * Checks the attendance calculation rules. Counted time is dropped when it is below a minimum and
 * capped and rounded when it is above a maximum. A wage item's own rounding step wins over the
 * working-time model's step. A night shift's contracted and core intervals are placed across
 * midnight. Calendar days are matched by their day type. Day masks are converted between an int
 * and bytes. All times are built as offsets from one fixed date, so the expected intervals are
 * exact.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using Xunit;

namespace BriroVio.Tests
{
    public class ClientAttendanceTests
    {
        private static readonly DateTime Den = new DateTime(2024, 3, 4); // pondělí

        [Fact]
        public void SpocitaneHodnoty_ZarovnatCas_DropsBelowMinAndCapsAndRoundsAboveMax()
        {
            var pod = new SpocitaneHodnoty(Guid.NewGuid(), null, Guid.NewGuid());
            pod.AddCas(TimeSpan.FromMinutes(20));
            // 20 minutes is under the 30-minute minimum, so Cas becomes null instead of keeping
            // the short time.
            pod.ZarovnatCas(TimeSpan.FromMinutes(30), null, null);
            Assert.Null(pod.Cas);

            var nad = new SpocitaneHodnoty(Guid.NewGuid(), null, Guid.NewGuid());
            nad.AddCas(TimeSpan.FromMinutes(500));
            // 500 minutes is over the 490-minute maximum, so it is capped at 490 and then rounded
            // down to the 15-minute step: 32 whole steps of 15 give 480.
            nad.ZarovnatCas(null, TimeSpan.FromMinutes(490), TimeSpan.FromMinutes(15));
            Assert.Equal(TimeSpan.FromMinutes(480), nad.Cas);
        }

        [Fact]
        public void CastkovyInterval_ZaokrouhlitInterval_SettingStepWinsOverModelAndMaxCaps()
        {
            var slozka = new MzdovaSlozka(Guid.NewGuid()) { Typ = TypSlozky.Pruchod };
            // The item's own setting rounds each interval to 10 minutes and caps it at 60 minutes.
            slozka.SettingObject = new MzdovaSlozkaPruchod { JednotliveZaokrouhleni = TimeSpan.FromMinutes(10), JednotliveMax = TimeSpan.FromMinutes(60) };
            var model = new ModelPracovniDoby(Guid.NewGuid()) { ZaokrSmena = TimeSpan.FromMinutes(30) };

            var interval = new CastkovyInterval(Den.AddHours(8), Den.AddHours(8).AddMinutes(47), slozka.IdRecord, new MzdovaSlozkaSetting(slozka), false, ZapocetPraceEnum.PocitaSe, null);
            // The interval lasts 47 minutes and is rounded down to the item's 10-minute step,
            // which gives 40. The model's 30-minute step is ignored here.
            interval.ZaokrouhlitInterval(model);
            Assert.Equal(TimeSpan.FromMinutes(40), interval.ZaokrInterval);

            var dlouhy = new CastkovyInterval(Den.AddHours(8), Den.AddHours(10), slozka.IdRecord, new MzdovaSlozkaSetting(slozka), false, ZapocetPraceEnum.PocitaSe, null);
            // The interval lasts two hours, so it is capped at the item's 60-minute maximum.
            dlouhy.ZaokrouhlitInterval(model);
            Assert.Equal(TimeSpan.FromMinutes(60), dlouhy.ZaokrInterval);

            var bezNastaveni = new CastkovyInterval(Den.AddHours(8), Den.AddHours(8).AddMinutes(47), null, null);
            bezNastaveni.ZaokrouhlitInterval(model);
            // With no item setting, the model's 30-minute shift step applies instead, so the same
            // 47 minutes becomes 30.
            Assert.Equal(TimeSpan.FromMinutes(30), bezNastaveni.ZaokrInterval);
        }

        [Fact]
        public void MaskaProSmenu_NightShiftEndsNextDayAndCoreFollowsIt()
        {
            var smena = new Smena(Guid.NewGuid())
            {
                Zacatek = new TimeSpan(22, 0, 0),
                Konec = new TimeSpan(6, 0, 0),
                JadroZacatek = new TimeSpan(0, 0, 0),
                JadroKonec = new TimeSpan(4, 0, 0),
                DPTypSmeny = new TypSmeny(Guid.NewGuid())
            };
            var den = new KalendarniDen(Den, null, DayOfWeek.Monday, TypDne.PracovniDen);

            var maska = new MaskaProSmenu(new ModelPracovniDoby(Guid.NewGuid()), smena, null, den);
            // The shift starts at 22:00 and ends at 06:00, so its end falls on the next day. The
            // core runs from 00:00 to 04:00, after midnight, so it is placed on the next day as
            // well. With a fresh model, the limit is the same as the contracted interval.
            Assert.Equal(new DateTimeInterval(Den.AddHours(22), Den.AddDays(1).AddHours(6)), maska.Smluvni);
            Assert.Equal(new DateTimeInterval(Den.AddDays(1), Den.AddDays(1).AddHours(4)), maska.Jadro);
            Assert.Equal(maska.Smluvni, maska.Limit);

            // Skutečná směna začínající po půlnoci patří ke smluvní směně předchozího večera.
            var pozde = new MaskaProSmenu(new ModelPracovniDoby(Guid.NewGuid()), smena, new DateTimeInterval(Den.AddDays(1).AddMinutes(10), Den.AddDays(1).AddHours(6)), den);
            Assert.Equal(Den.AddHours(22), pozde.Smluvni.Zacatek);
        }

        [Fact]
        public void KalendarniDen_VyhovujeTypDne_SaturdayTypeMatchesDayOfWorkLeaveNotWeekdayFlag()
        {
            // The date is a Monday, but the day's type is work-free. Matching goes by the type:
            // DenPracovnihoVolna and Nic match, while Sobota | PracovniDen and null do not.
            var sobotniTyp = new KalendarniDen(Den, null, DayOfWeek.Monday, TypDne.WorkFreeDay);
            Assert.True(sobotniTyp.VyhovujeTypDne(TypZapocitaniDne.DenPracovnihoVolna));
            Assert.False(sobotniTyp.VyhovujeTypDne(TypZapocitaniDne.Sobota | TypZapocitaniDne.PracovniDen));
            Assert.True(sobotniTyp.VyhovujeTypDne(TypZapocitaniDne.Nic));
            Assert.False(sobotniTyp.VyhovujeTypDne(null));
        }

        [Fact]
        public void IntToBit_RoundTripsDayMask()
        {
            // 5 is binary 101. IntToByte gives one byte per bit, lowest bit first, so the first
            // three bytes are 1, 0, 1. ByteToInt reverses the conversion. Compare reports masks 5
            // and 4 as different.
            byte[] dny = IntToBit.IntToByte(5);
            Assert.Equal(new byte[] { 1, 0, 1 }, new[] { dny[0], dny[1], dny[2] });
            Assert.Equal(5, IntToBit.ByteToInt(dny));
            Assert.False(IntToBit.Compare(dny, IntToBit.IntToByte(4)));
        }
    }
}
