/*
 * Formats a Perioda as its numeric Hodnota followed by a space and a localized unit word for
 * seconds, minutes or hours.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public static class PeriodaExtension
    {
        public static string Description(this Perioda perioda)
        {
            string units = null;

            // A unit outside these three cases leaves units null, which string.Format renders as
            // empty; a Hodnota of 30 with such a unit gives "30 " with a trailing space.
            switch (perioda.Jednotka)
            {
                case PeriodaJednotka.s:
                    units = GlobalWin.ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitSecond");
                    break;
                case PeriodaJednotka.m:
                    units = GlobalWin.ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitMinute");
                    break;
                case PeriodaJednotka.h:
                    units = GlobalWin.ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitHour");
                    break;
            }
            return string.Format("{0} {1}", perioda.Hodnota, units);
        }
    }
}
