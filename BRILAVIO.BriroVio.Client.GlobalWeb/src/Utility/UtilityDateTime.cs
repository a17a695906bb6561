/*
 * Computes Easter Monday for a year with Gauss's Easter formula: it finds Easter Sunday as a day
 * in March or April and adds one day.
 */
using System;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Utility
{
    public static class UtilityDateTime
    {
        public static DateTime VelikonocniPondeli(int Rok)
        {
            // metoda Gausse
            double a = Rok % 19;
            double b = Rok % 4;
            double c = Rok % 7;

            // y is (19a + 24) mod 30. With the constants 24 here and 5 below, the formula gives
            // Gregorian dates for the years 1900 to 2099.
            double x = 19 * a + 24;
            double y = x - (int)(x / (double)30) * 30;

            double z = 5 + 2 * b + 4 * c + 6 * y;

            // d is a day of March that may run past 31 into April. For 2024: a = 10, b = 0, c = 1,
            // y = 4, z = 33, so d = 5 + 4 + 22 = 31. That gives Easter Sunday on 31 March and
            // Monday on 1 April.
            int d = (int)Math.Truncate(z - (int)(z / 7) * 7 + y + 22);

            DateTime Velikonoce;

            if (d <= 31)
            {
                Velikonoce = new DateTime(Rok, 3, d);
            }
            else
            {
                // d is at most 57, so this branch catches a computed 26 April and uses 19 April.
                if ((d - 31) >= 26)
                    d = 19;
                // A computed 25 April with y = 28 and a > 10 is replaced by 18 April.
                else if ((d - 31) == 25 && y == 28 && a > 10)
                    d = 18;
                else
                    d -= 31;

                Velikonoce = new DateTime(Rok, 4, d);
            }
            Velikonoce = Velikonoce.AddDays(1);
            return Velikonoce;
        }

    }
}
