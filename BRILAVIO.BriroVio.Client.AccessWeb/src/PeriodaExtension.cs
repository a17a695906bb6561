/*
 * Turns a Perioda into display text: its number, a space, then the unit name read from the web
 * resource strings for seconds, minutes or hours.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
    public static class PeriodaExtension
    {
        /// <summary>
        /// vraci retezec definujicici hodnotu celkove periody
        /// </summary>
        /// <param name="perioda">data reprezentujici periodu</param>
        public static string Description(this Perioda perioda)
        {
            // Stays null for any other unit, and string.Format prints null as empty, so a value of
            // 5 then yields "5 " with a trailing space.
            string unitText = null;
            switch (perioda.Jednotka)
            {
                case PeriodaJednotka.s:
                    unitText = GlobalWeb.WebResourceManager.GetString("Access_PeriodaEditor_UnitSecond");
                    break;
                case PeriodaJednotka.m:
                    unitText = GlobalWeb.WebResourceManager.GetString("Access_PeriodaEditor_UnitMinute");
                    break;
                case PeriodaJednotka.h:
                    unitText = GlobalWeb.WebResourceManager.GetString("Access_PeriodaEditor_UnitHour");
                    break;
                default:
                    break;
            }
            // Hodnota is printed as stored, never converted between units.
            return string.Format("{0} {1}", perioda.Hodnota, unitText);
        }
    }
}
