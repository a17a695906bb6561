using System;
namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Almost DateTime
    /// </summary>
    [System.Serializable]
    public class DayTime : IComparable
    {

        private int pocetDnu;
        private DateTime cas;
        
        /// <summary>
        /// Počet dnů
        /// </summary>
        public int PocetDnu
        {
            get
            {
                return this.pocetDnu;
            }
            set
            {
                this.pocetDnu = value;
            }
        }

        /// <summary>
        /// Čas
        /// </summary>
        public DateTime Cas
        {
            get
            {
                return cas;
            }
            set
            {
                cas = value;
            }
        }

        /// <summary>
        /// Celkový počet minut včetně dnů
        /// </summary>
        public int PocetMinutCelkem
        {
            get
            {
                // Day offset counts whole days of 1440 minutes; only the hour and minute of Cas
                // count, so its date part is ignored here.
                return PocetDnu * 24 * 60 + Cas.Hour*60 + Cas.Minute;
            }
            set
            {

                // Splits a minute total into whole days and a clock time. Example: 2280 minutes
                // gives 1 day and Cas at 14:00 of today's date.
                DateTime day = DateTime.Now;
                TimeSpan timeSpan = day.AddMinutes(value) - day;

                this.PocetDnu = timeSpan.Days;
                // Cas takes today's date plus the whole total, so its date can move past today
                // while only its hour and minute carry meaning.
                this.Cas = DateTime.Now.Date.AddMinutes(value);
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pocetMinutCelkem">počet minut v dnech</param>
        public DayTime(Int32 pocetMinutCelkem)
        {
            // Goes through the PocetMinutCelkem setter, so the day count and clock time are both
            // derived from the one total.
            this.PocetMinutCelkem = pocetMinutCelkem;
        }

        public DayTime(DateTime cas, int pocetDnu)
        {
            this.cas = cas;
            this.pocetDnu = pocetDnu;
        }
        /// <summary>
        ///Default konstruktor (1440min + 14hodin)
        /// </summary>
        public DayTime() : this(2280)
        {

        }

        /// <summary>
        /// Ordering uses the minute total of both objects; a null argument throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.PocetMinutCelkem.CompareTo(((DayTime)obj).PocetMinutCelkem);
        }
    }
}
