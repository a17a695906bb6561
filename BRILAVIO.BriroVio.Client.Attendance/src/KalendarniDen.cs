/*
 * Describes one calendar day: a start, an end, a day of the week and a set of day-type flags. The
 * end can be left null, and is then worked out the first time it is read. VyhovujeTypDne uses the
 * flags and the day of the week to decide whether the day matches a TypZapocitaniDne mask.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public class KalendarniDen
    {
        private DateTime zacatek;

        public DateTime Zacatek
        {
            get { return zacatek; }
        }

        private DateTime? konec;
        /// <summary>
        /// When no end was given, the end is the midnight after the start's date and is cached in
        /// the field. For example, a start at 08:00 gives an end at 00:00 of the next day.
        /// </summary>
        public DateTime Konec
        {
            get
            {
                if (!konec.HasValue)
                    konec = this.Zacatek.Date.AddDays(1);
                return konec.Value;
            }
        }

        /// <summary>
        /// The day of the week is taken as passed in. It is not derived from zacatek, so the caller
        /// must keep the two consistent.
        /// </summary>
        public KalendarniDen(DateTime zacatek, DateTime? konec, DayOfWeek denVTydnu, TypDne typDne)
        {
            this.zacatek = zacatek;
            this.konec = konec;
            this.denVTydnu = denVTydnu;
            this.typDne = typDne;
        }

        private DayOfWeek denVTydnu;

        public DayOfWeek DenVTydnu
        {
            get { return denVTydnu; }
        }

        private TypDne typDne;

        public TypDne TypDne
        {
            get { return typDne; }
        }

        /// <summary>
        /// TypDne is a flag set, so one day can report more than one of these at once, such as a
        /// working day that is also a holiday.
        /// </summary>
        public bool JePracovni { get { return (typDne & TypDne.PracovniDen) != 0; } }
        public bool JeSobota { get { return (typDne & TypDne.Sobota) != 0; } }
        public bool JeNedele { get { return (typDne & TypDne.Nedele) != 0; } }
        public bool JeSvatek { get { return (typDne & TypDne.Svatek) != 0; } }

        /// <summary>
        /// A null mask never matches, and a mask equal to Nic matches every day. Otherwise the day
        /// matches if any one flag applies: its own weekday bit, PracovniDen on a working day,
        /// Svatek on a holiday, DenPracovnihoVolna on a Saturday-type day, or DenPracovnihoKlidu on
        /// a Sunday-type day. For example, the mask Pondeli|Svatek on a Tuesday that is a holiday
        /// matches through the Svatek check.
        /// </summary>
        public bool VyhovujeTypDne(TypZapocitaniDne? typZapocitaniDne)
        {
            if (typZapocitaniDne.HasValue)
            {
                if (typZapocitaniDne != TypZapocitaniDne.Nic)
                {
                    if ((DenVTydnu == DayOfWeek.Monday) && ((typZapocitaniDne & TypZapocitaniDne.Pondeli) == TypZapocitaniDne.Pondeli))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Tuesday) && ((typZapocitaniDne & TypZapocitaniDne.Utery) == TypZapocitaniDne.Utery))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Wednesday) && ((typZapocitaniDne & TypZapocitaniDne.Streda) == TypZapocitaniDne.Streda))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Thursday) && ((typZapocitaniDne & TypZapocitaniDne.Ctvrtek) == TypZapocitaniDne.Ctvrtek))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Friday) && ((typZapocitaniDne & TypZapocitaniDne.Patek) == TypZapocitaniDne.Patek))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Saturday) && ((typZapocitaniDne & TypZapocitaniDne.Sobota) == TypZapocitaniDne.Sobota))
                        return true;
                    if ((DenVTydnu == DayOfWeek.Sunday) && ((typZapocitaniDne & TypZapocitaniDne.Nedele) == TypZapocitaniDne.Nedele))
                        return true;
                    if (this.JePracovni && ((typZapocitaniDne & TypZapocitaniDne.PracovniDen) == TypZapocitaniDne.PracovniDen))
                        return true;
                    if (this.JeSvatek && ((typZapocitaniDne & TypZapocitaniDne.Svatek) == TypZapocitaniDne.Svatek))
                        return true;
                    if (this.JeSobota && ((typZapocitaniDne & TypZapocitaniDne.DenPracovnihoVolna) == TypZapocitaniDne.DenPracovnihoVolna))
                        return true;
                    if (this.JeNedele && ((typZapocitaniDne & TypZapocitaniDne.DenPracovnihoKlidu) == TypZapocitaniDne.DenPracovnihoKlidu))
                        return true;
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
