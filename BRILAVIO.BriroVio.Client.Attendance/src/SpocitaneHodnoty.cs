/*
 * Defines a tracked record of computed quantities (time, money, days, occurrences) keyed by
 * person, wage component and date, plus a date-time interval struct with set-style operators.
 * Every public setter of the record writes its field and raises the base-class Changed flag only
 * when the value actually differs. The Add methods accumulate nullable quantities, starting from
 * zero when the stored value is null, and the Zarovnat methods drop, cap or round them. The
 * interval struct normalizes its ends only through the Zacatek and Konec setters; other mutators
 * write the fields directly.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    [Serializable]
    public class SpocitaneHodnoty : BaseObject
    {
        #region Variables
        /// <summary>
        /// Starts as a fresh Guid, so every instance from a constructor that does not take an id
        /// gets a distinct identifier.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private DateTime version;
        private Guid osobaID;
        private Guid? seznamIntervaluID;
        private Guid mzdovaSlozkaID;
        private Boolean spocteny;
        private DateTime datumObdobi;
        private DateTime datum;
        private TimeSpan? cas;
        private decimal? penize;
        private float? dny;
        private int? vyskyt;
        /// <summary>
        /// Holds the raw byte behind TypSledovani, so every TypSledovatSoucty value must fit into a
        /// byte to round-trip through the cast.
        /// </summary>
        private Byte sledovani;
        private bool prenos;
        private DateTime? prenosObdobi;
        private DateTime? platnostDo;
        private bool? preneseno;
        private bool kopirovat;
        private bool neplatny;
        private bool schvalit;
        private Guid? schvalilID;
        private DateTime? schvalilDne;
        private String poznamka;
        private Byte[] historie;
        #endregion

        #region Constructors
        /// <summary>
        /// Assigns fields directly, and TypSledovani writes the sledovani field rather than the
        /// Sledovani property, so none of this marks the object Changed. Cas, Penize, Dny and
        /// Vyskyt start as null, Neplatny as false, and unlike the id-based constructors this one
        /// does not call OnConstructor.
        /// </summary>
        public SpocitaneHodnoty(Boolean isNew, Guid osobaID, Guid? seznamIntervaluID, Guid mzdovaSlozkaID, Boolean spocteny, DateTime datumObdobi, DateTime datum, TypSledovatSoucty sledovani, bool prenos, DateTime? prenosObdobi, DateTime? platnostDo, Boolean kopirovat, Boolean schvalit)
        {
            this.IsNew = isNew;
            this.osobaID = osobaID;
            this.seznamIntervaluID = seznamIntervaluID;
            this.mzdovaSlozkaID = mzdovaSlozkaID;
            this.spocteny = spocteny;
            this.datumObdobi = datumObdobi;
            this.datum = datum;
            this.TypSledovani = sledovani;
            this.prenos = prenos;
            this.prenosObdobi = prenosObdobi;
            this.platnostDo = platnostDo;
            this.kopirovat = kopirovat;
            this.schvalit = schvalit;
        }

        /// <summary>
        /// Chains to the full constructor with Prenos false and with PrenosObdobi and PlatnostDo
        /// null.
        /// </summary>
        public SpocitaneHodnoty(Boolean isNew, Guid osobaID, Guid? seznamIntervaluID, Guid mzdovaSlozkaID, Boolean spocteny, DateTime datumObdobi, DateTime datum, TypSledovatSoucty sledovani, Boolean kopirovat, Boolean schvalit):this(isNew, osobaID, seznamIntervaluID, mzdovaSlozkaID, spocteny, datumObdobi, datum, sledovani, false,null, null, kopirovat,schvalit)
        {
        }

        /// <summary>
        /// Builds a new, already computed record with daily tracking; both dates are
        /// DateTime.MinValue until the caller sets them.
        /// </summary>
        public SpocitaneHodnoty(Guid osobaID, Guid? seznamIntervaluID,  Guid mzdovaSlozkaID)
        {
            IsNew = true;
            this.osobaID = osobaID;
            this.seznamIntervaluID = seznamIntervaluID;
            this.mzdovaSlozkaID = mzdovaSlozkaID;
            this.spocteny = true;
            this.datumObdobi = DateTime.MinValue;
            this.datum = DateTime.MinValue;
            this.TypSledovani = TypSledovatSoucty.Denni;
            this.prenos = false;
            this.kopirovat = false;
            this.neplatny = false;
            this.schvalit = false;
        }
        
        /// <summary>
        /// Plain auto-property outside change tracking, so assigning it never sets Changed.
        /// </summary>
        public String MzdovaSlozkaNazev { get; set; }

        /// <summary>
        /// Returns an empty string when Cas is null; otherwise the text comes from
        /// Statics.TimeSpanToString.
        /// </summary>
        public String CasFormat
        {
            get
            {
                if (cas.HasValue) return Statics.TimeSpanToString(cas); 
                else return "";
            }
        }

        public TypSledovatSoucty TypSledovani
        {
            get
            {
                return (TypSledovatSoucty)sledovani;
            }
            set
            {
                sledovani = (byte)value;
            }
        }

        /// <summary>
        /// OnConstructor is a base-class hook that runs after the fields are set, here after id has
        /// received its default Guid.
        /// </summary>
        public SpocitaneHodnoty() { this.OnConstructor(); }

        public SpocitaneHodnoty(Guid id) { this.id = id; this.OnConstructor(); }

        /// <summary>
        /// Takes every stored field, including the raw byte for sledovani, and writes them without
        /// setting Changed before running OnConstructor.
        /// </summary>
        public SpocitaneHodnoty(Guid id, Guid osobaID, Nullable<Guid> seznamIntervaluID, Guid mzdovaSlozkaID, Boolean spocteny, DateTime datumObdobi, DateTime datum, TimeSpan? cas, decimal? penize, Single? dny, Int32? vyskyt, Byte sledovani, Boolean prenos, DateTime? prenosObdobi, DateTime? platnostDo, Boolean? preneseno, Boolean kopirovat, Boolean neplatny, Boolean schvalit, Guid? schvalilID, DateTime? schvalilDne, String poznamka, Byte[] historie) {
            this.id = id;this.osobaID = osobaID;this.seznamIntervaluID = seznamIntervaluID;this.mzdovaSlozkaID = mzdovaSlozkaID;this.spocteny = spocteny;this.datumObdobi = datumObdobi;this.datum = datum;this.cas = cas;this.penize = penize;this.dny = dny;this.vyskyt = vyskyt;this.sledovani = sledovani;this.prenos = prenos;this.prenosObdobi = prenosObdobi;this.platnostDo = platnostDo;this.preneseno = preneseno;this.kopirovat = kopirovat;this.neplatny = neplatny;this.schvalit = schvalit;this.schvalilID = schvalilID;this.schvalilDne = schvalilDne;this.poznamka = poznamka;this.historie = historie; this.OnConstructor(); }
        #endregion

        #region Friendly properties
        public virtual Guid ID
        {
          get
          {
            return id;
          }
          set
          {
            // Changed is only ever set to true here, never back to false, so assigning the current
            // value leaves the flag as it was.
            if (id != value)
            {
              id = value;
              Changed = true;
            }
          }
        }
        /// <summary>
        /// Each property below follows the same pattern as ID: write the field and set Changed only
        /// when the new value differs, using lifted equality for nullable types.
        /// </summary>
        public virtual DateTime Version { get { return version; } set { if (version != value) { version = value; Changed = true; } } }
        public virtual Guid OsobaID { get { return osobaID; } set { if (osobaID != value) { osobaID = value; Changed = true; } } }
        public virtual Guid? SeznamIntervaluID { get { return seznamIntervaluID; } set { if (seznamIntervaluID != value) { seznamIntervaluID = value; Changed = true; } } }
        public virtual Guid MzdovaSlozkaID { get { return mzdovaSlozkaID; } set { if (mzdovaSlozkaID != value) { mzdovaSlozkaID = value; Changed = true; } } }
        public virtual Boolean Spocteny { get { return spocteny; } set { if (spocteny != value) { spocteny = value; Changed = true; } } }
        public virtual DateTime DatumObdobi { get { return datumObdobi; } set { if (datumObdobi != value) { datumObdobi = value; Changed = true; } } }
        public virtual DateTime Datum { get { return datum; } set { if (datum != value) { datum = value; Changed = true; } } }
        public virtual TimeSpan? Cas { get { return cas; } set { if (cas != value) { cas = value; Changed = true; } } }
        public virtual decimal? Penize { get { return penize; } set { if (penize != value) { penize = value; Changed = true; } } }
        public virtual Single? Dny { get { return dny; } set { if (dny != value) { dny = value; Changed = true; } } }
        public virtual Int32? Vyskyt { get { return vyskyt; } set { if (vyskyt != value) { vyskyt = value; Changed = true; } } }
        public virtual Byte Sledovani { get { return sledovani; } set { if (sledovani != value) { sledovani = value; Changed = true; } } }
        public virtual Boolean Prenos { get { return prenos; } set { if (prenos != value) { prenos = value; Changed = true; } } }
        public virtual DateTime? PrenosObdobi { get { return prenosObdobi; } set { if (prenosObdobi != value) { prenosObdobi = value; Changed = true; } } }
        public virtual DateTime? PlatnostDo { get { return platnostDo; } set { if (platnostDo != value) { platnostDo = value; Changed = true; } } }
        public virtual Boolean? Preneseno { get { return preneseno; } set { if (preneseno != value) { preneseno = value; Changed = true; } } }
        public virtual Boolean Kopirovat { get { return kopirovat; } set { if (kopirovat != value) { kopirovat = value; Changed = true; } } }
        public virtual Boolean Neplatny { get { return neplatny; } set { if (neplatny != value) { neplatny = value; Changed = true; } } }
        public virtual Boolean Schvalit { get { return schvalit; } set { if (schvalit != value) { schvalit = value; Changed = true; } } }
        public virtual Guid? SchvalilID { get { return schvalilID; } set { if (schvalilID != value) { schvalilID = value; Changed = true; } } }
        public virtual DateTime? SchvalilDne { get { return schvalilDne; } set { if (schvalilDne != value) { schvalilDne = value; Changed = true; } } }
        public virtual String Poznamka { get { return poznamka; } set { if (poznamka != value) { poznamka = value; Changed = true; } } }
        /// <summary>
        /// Byte arrays are compared by reference, so assigning a new array with identical contents
        /// still sets Changed.
        /// </summary>
        public virtual Byte[] Historie { get { return historie; } set { if (historie != value) { historie = value; Changed = true; } } }
        #endregion

        public String StringVypis
        {
            get
            {
                // Null quantities are printed as zero and a null Cas as "0:00". Sledovani appears
                // as its raw byte number and the wage component as its Guid. The {0:d} and {1:g}
                // formats follow the current culture.
                return string.Format("období:{0:d}, datum a čas:{1:g}, časový interval:{2}, peníze:{3}, počet dnů:{4}, výskyty:{5}, sledování:{6}, přenos:{7}, kopírovat:{8}, schválit:{9}, mzdová složka:{10}",
                                     datumObdobi, datum, (!cas.HasValue) ? "0:00" : CasFormat, penize.GetValueOrDefault(), dny.GetValueOrDefault(), vyskyt.GetValueOrDefault(), sledovani, prenos, kopirovat,
                                     schvalit, mzdovaSlozkaID);
            }
        }

        /// <summary>
        /// Připočítá nebo odečte čas, peníze, dny a výskyty od respektive hodnoty v Spočítaných hodnotách vyjma null hodnot. (cosi += cosi2)
        /// </summary>
        public void AddCasPenizeDnyVyskyt(TimeSpan? cas, decimal? penize, float? dny, int? vyskyt)
        {
            // Null arguments leave their counterpart untouched. Negative arguments subtract, and
            // every write goes through the properties, so Changed is set.
            AddCas(cas);
            AddPenize(penize);
            if (dny != null)
            {
                // Lifted addition with a null operand yields null, so the stored value is first
                // set to zero; Dny null plus 1.5 gives 1.5, not null.
                if (Dny == null) Dny = 0;
                Dny += dny;
            }
            if (vyskyt != null)
            {
                if (Vyskyt == null) Vyskyt = 0;
                Vyskyt += vyskyt;
            }
        }

        /// <summary>
        /// Připočítá nebo odečte čas od hodnoty času. Pokud má čas v Spočítaných hodnotách hodnotu null tak se přičte
        /// od hodnoty zero. (cosi += cosi2)
        /// </summary>
        public void AddCas(TimeSpan? cas)
        {
            // Example: Cas 1:30 plus 0:45 gives 2:15; Cas null plus 0:45 gives 0:45; a null
            // argument does nothing.
            if(cas !=null)
            {
                if (Cas == null) Cas = TimeSpan.Zero;
                Cas += cas;
            }
        }

        /// <summary>
        /// Připočítá nebo odečte peníze od hodnoty peněz. Pokud má peníze v Spočítaných hodnotách hodnotu null tak se přičte
        /// od hodnoty zero. (cosi += cosi2)
        /// </summary>
        public void AddPenize(decimal? penize)
        {
            // Same null-to-zero rule as AddCas: Penize null plus 120 gives 120, and a null
            // argument changes nothing.
            if (penize != null)
            {
                if (Penize == null) Penize = 0;
                Penize += penize;
            }
        }

        /// <summary>
        /// Hodnotu času v Spočítaných hodnotách zarovná dle zadaných nastavení.
        /// </summary>
        public void ZarovnatCas(TimeSpan? min, TimeSpan? max, TimeSpan? zaokr)
        {
            // A value below min is removed (set to null), not raised to min. A value above max is
            // capped to max, and whatever remains is then rounded down to a multiple of zaokr by
            // CastkovyInterval.ZaokrouhlitIntervalDolu. A null or zero zaokr skips the rounding.
            if(cas!=null)
            {
                if(min!=null)
                {
                    if (cas < min)
                    {
                        // Once the field is null, the max comparison below evaluates as false and
                        // the rounding guard fails, so a removed value stays null.
                        Cas = null;
                    }
                }
                if (max != null)
                {
                    if (cas > max)
                    {
                        Cas = max;
                    }
                }
                if (cas != null && zaokr != null && zaokr.Value != TimeSpan.Zero) Cas = CastkovyInterval.ZaokrouhlitIntervalDolu(cas.Value, zaokr.Value);
            }
        }

        /// <summary>
        /// Hodnotu peněz v Spočítaných hodnotách zarovná dle zadaných nastavení.
        /// </summary>
        public void ZarovnatPenize(decimal? min, decimal? max, Int32? decimals)
        {
            // Same drop/cap order as ZarovnatCas. Positive decimals round to that many decimal
            // places, and negative decimals round to a power of ten; null or zero decimals skip
            // rounding.
            if(penize!=null)
            {
                if (min != null)
                {
                    if (penize < min)
                    {
                        Penize = null;
                    }
                }
                if (max != null)
                {
                    if (penize > max)
                    {
                        Penize = max;
                    }
                }
                if(penize!=null && decimals != null && decimals != 0)
                {
                    // Math.Round on a decimal uses banker's rounding and accepts only 0 to 28
                    // places: 12.345 with 2 places gives 12.34.
                    if (decimals > 0) Penize = Math.Round(penize.Value, decimals.Value);
                    else if (decimals < 0)
                    {
                        // Example with decimals -2: the scale is 100, so 1250 becomes 12.5, rounds
                        // to even 12 and gives 1200, while 1350 gives 1400.
                        decimal scaleCislice = Convert.ToDecimal(Math.Pow(10, Math.Abs(decimals.Value)));
                        Penize = Math.Round(penize.Value / scaleCislice) * scaleCislice;
                    }
                }
            }
        }

        /// <summary>
        /// Hodnotu dnů v Spočítaných hodnotách zarovná dle zadaných nastavení.
        /// </summary>
        public void ZarovnatDny(Single? min, Single? max, Int32? decimals)
        {
            // Works like ZarovnatPenize but on a float, which is converted to decimal for rounding
            // and cast back. The stored result therefore carries float precision.
            if (dny != null)
            {
                if (min != null)
                {
                    if (dny < min)
                    {
                        Dny = null;
                    }
                }
                if (max != null)
                {
                    if (dny > max)
                    {
                        Dny = max;
                    }
                }
                if (dny != null && decimals != null && decimals != 0)
                {
                    // Example: 2.75 rounded to 1 place with banker's rounding gives 2.8; with
                    // decimals -1, 25 becomes 2.5, rounds to 2 and gives 20.
                    if (decimals > 0) Dny = (float)Math.Round(Convert.ToDecimal(dny.Value), decimals.Value);
                    else if (decimals < 0)
                    {
                        decimal scaleCislice = Convert.ToDecimal(Math.Pow(10, Math.Abs(decimals.Value)));
                        Dny = (float)(Math.Round(Convert.ToDecimal(dny.Value) / scaleCislice) * scaleCislice);
                    }
                }
            }
        }

        /// <summary>
        /// Hodnotu výskytů v Spočítaných hodnotách zarovná dle zadaných nastavení.
        /// </summary>
        public void ZarovnatVyskyt(Int32? min, Int32? max)
        {
            // No rounding for occurrences: below min clears the value, above max caps it. For
            // example, min 1 and max 5 turn 0 into null and 7 into 5.
            if (vyskyt != null)
            {
                if (min != null)
                {
                    if (vyskyt < min)
                    {
                        Vyskyt = null;
                    }
                }
                if (max != null)
                {
                    if (vyskyt > max)
                    {
                        Vyskyt = max;
                    }
                }
            }
        }
    }

    [Serializable]
    public struct DateTimeInterval
    {
        private DateTime zacatek;
        private DateTime konec;
        /// <summary>
        /// Vytvoří datový objekt typu DateTimeInterval
        /// </summary>
        /// <param name="zacatek">datum a čas začátku intervalu</param>
        /// <param name="konec">datum a čas konce intervalu</param>
        public DateTimeInterval(DateTime zacatek, DateTime konec)
        {
            // The constructor does not order the ends, so a start after the end is kept as given.
            this.zacatek = zacatek;
            this.konec = konec;
        }
        /// <summary>
        /// Datum a čas začátku intervalu
        /// </summary>
        public DateTime Zacatek
        {
            get { return zacatek; }
            set
            {
                zacatek = value;
                // Keeps the interval non-negative by dragging the end forward: [8:00, 10:00] with
                // Zacatek set to 11:00 becomes the empty [11:00, 11:00].
                if (zacatek > konec) konec = zacatek;
            }
        }
        /// <summary>
        /// Datum a čas konce intervalu
        /// </summary>
        public DateTime Konec
        {
            get { return konec; }
            set
            {
                konec = value;
                // Mirror rule: setting Konec before the start pulls the start back to it, leaving
                // an empty interval.
                if (zacatek > konec) zacatek = konec;
            }
        }
        /// <summary>
        /// Čas reprezentující začátek intervalu (bez části datumu)
        /// </summary>
        public TimeSpan ZacatekCas
        {
          // Time of day of the start; for example, Monday 22:30 gives 22:30.
          get { return zacatek.Subtract(zacatek.Date); }
        }
        /// <summary>
        /// Čas reprezentující konec intervalu (bez části datumu)
        /// </summary>
        public TimeSpan KonecCas
        {
            get { return konec.Subtract(konec.Date); }
        }
        /// <summary>
        /// Datumo-časový interval mezi začátkem a koncem
        /// </summary>
        public TimeSpan Interval
        {
            // Negative when the ends were written out of order through the constructor or the
            // direct mutators.
            get { return konec.Subtract(zacatek); }
        }
        /// <summary>
        /// Je-li true, pak konec je v jiném dni než začátek (může se jednat o noční směnu, ale také o směnu, která končí druhý den)
        /// </summary>
        public Boolean JeNocni
        {
            // Compares calendar dates only, so 23:00 to 00:00 the next day also counts as true.
            get { return zacatek.Date < konec.Date; }
        }
        public Boolean JePrazdny
        {
            get { return zacatek == konec; }
        }
        /// <summary>
        /// Both ends are DateTime.MinValue, so JePrazdny is true; any interval whose ends are equal
        /// is likewise JePrazdny.
        /// </summary>
        public static DateTimeInterval Empty
        {
          get { return new DateTimeInterval(DateTime.MinValue, DateTime.MinValue); }
        }
        /// <summary>
        /// Goes through the Zacatek setter and so normalizes the end; the Add, Subtract and AddDays
        /// methods below write the field directly and do not.
        /// </summary>
        public void SetZacatek(DateTime value) { Zacatek = value; }
        public void ZacatekAdd(TimeSpan value)
        {
            zacatek = zacatek.Add(value);
        }
        public void ZacatekSubtract(TimeSpan value)
        {
            zacatek = zacatek.Subtract(value);
        }
        public void ZacatekAddDays(Double value)
        {
          zacatek = zacatek.AddDays(value);
        }

        public void SetKonec(DateTime value) { Konec = value; }
        public void KonecAdd(TimeSpan value)
        {
            konec = konec.Add(value);
        }
        public void KonecSubtract(TimeSpan value)
        {
            konec = konec.Subtract(value);
        }
        public void KonecAddDays(Double value)
        {
          konec = konec.AddDays(value);
        }

        /// <summary>
        /// Shifts both ends by the same number of days, so the length and the ordering are
        /// unchanged.
        /// </summary>
        public void AddDays(Double value)
        {
            ZacatekAddDays(value);
            KonecAddDays(value);
        }
        /// <summary>
        /// Nastaví konec intervalu tak, že bude ve vzdálenosti 'value' od začátku.
        /// </summary>
        /// <param name="value">Délka intervalu.</param>
        public void ZmenKonec(TimeSpan value)
        {
            // A negative length puts the end before the start; no normalization is applied.
            konec = zacatek.Add(value);
        }
        public void PosunInterval(TimeSpan value)
        {
          zacatek += value;
          konec += value;
        }

        /// <summary>
        /// Vrací interval typu DateTimeInterval, jehož začátek a konec se nachází v rámci tohoto intervalu a který reprezentují časy typu TimeSpan. Pokud výsledný interval do tohoto intervalu nepadne, posune se o den dopředu nebo dozadu. Pokud interval nelze vytvořit, vrátí se null.
        /// </summary>
        /// <param name="zac">Čas začátku v rámci dne.</param>
        /// <param name="kon">Čas konce v rámci dne.</param>
        public DateTimeInterval? FromTimeSpan(TimeSpan zac, TimeSpan kon)
        {
            // The times are placed on the start date. An end earlier than the start moves to the
            // next day, then the whole interval is shifted at most once by a day and accepted only
            // if it lies entirely inside this interval. Example: this [Mon 20:00, Tue 08:00] with
            // 02:00–04:00 gives Mon 02:00–04:00, which starts too early, is shifted to Tue
            // 02:00–04:00 and is returned.
            DateTimeInterval noviceDatumCasInterval = new DateTimeInterval(this.zacatek.Date + zac, this.zacatek.Date + kon);

            if (noviceDatumCasInterval.konec < noviceDatumCasInterval.zacatek) noviceDatumCasInterval.KonecAddDays(1);
            if (noviceDatumCasInterval.zacatek< this.zacatek) noviceDatumCasInterval.AddDays(1);
            else if (noviceDatumCasInterval.konec > this.konec) noviceDatumCasInterval.AddDays(-1);

            // A result that only partly overlaps is rejected as null; the & operator with
            // TimeSpanInterval clips it instead.
            if (noviceDatumCasInterval.zacatek >= this.zacatek && noviceDatumCasInterval.konec <= this.konec) return noviceDatumCasInterval;
            return null;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed DateTimeInterval can be equal; a boxed DateTimeInterval? with a value
            // boxes as the same type, so it also qualifies.
            if (obj == null || obj.GetType() != typeof(DateTimeInterval))
            {
                return false;
            }

            DateTimeInterval i = (DateTimeInterval)obj;

            return zacatek == i.zacatek && konec == i.konec;
        }

        public override int GetHashCode()
        {
            // Uses only the start, which stays consistent with Equals because equal intervals
            // share a start. Intervals that differ only in their end share a hash.
            return zacatek.GetHashCode();
        }

        public static DateTime MaxDate(DateTime date1, DateTime date2)
        {
            return (date1 > date2) ? date1 : date2;
        }
        public static DateTime MinDate(DateTime date1, DateTime date2)
        {
            return (date1 < date2) ? date1 : date2;
        }
        /// <summary>
        /// Both ends are inclusive, so the start and end moments are In.
        /// </summary>
        public Boolean In(DateTime value)
        {
            return (value >= this.zacatek && value <= this.konec);
        }

        public static bool operator ==(DateTimeInterval a, DateTimeInterval b)
        {
          return ((a.zacatek == b.zacatek) && (a.konec == b.konec));
        }

        public static bool operator !=(DateTimeInterval a, DateTimeInterval b)
        {
            return ((a.zacatek != b.zacatek) || (a.konec != b.konec));
        }

        /// <summary>
        /// These compare a moment with one end of the interval: &gt; and &gt;= against the end,
        /// &lt; and &lt;= against the start. With b [8:00, 10:00], 9:00 is neither &lt; b nor &gt;
        /// b, while 10:00 satisfies &gt;= and 8:00 satisfies &lt;=.
        /// </summary>
        public static Boolean operator >(DateTime a, DateTimeInterval b)
        {
          return (a > b.konec);
        }
        public static Boolean operator >=(DateTime a, DateTimeInterval b)
        {
          return (a >= b.konec);
        }
        public static Boolean operator <(DateTime a, DateTimeInterval b)
        {
          return (a < b.zacatek);
        }
        public static Boolean operator <=(DateTime a, DateTimeInterval b)
        {
          return (a <= b.zacatek);
        }

        /// <summary>
        /// Průnik
        /// </summary>
        public static DateTimeInterval? operator &(DateTimeInterval a, DateTimeInterval b)
        {
            // Konec menší než začátek druhého nebo začátek větší než konec druhého => nemají nic společného
            if (a.konec < b.zacatek || a.zacatek > b.konec) return null;

            // Touching intervals still intersect: [8:00, 10:00] & [10:00, 12:00] yields the empty
            // [10:00, 10:00] rather than null.
            return new DateTimeInterval(MaxDate(a.zacatek, b.zacatek), MinDate(a.konec, b.konec));
        }
        public static DateTimeInterval? operator &(DateTimeInterval a, TimeSpanInterval b)
        {
            // b's Zacatek and Konec are added to a's start date as times of day, and the end rolls
            // to the next day when it falls before the start. The interval is then moved one day
            // toward a if it misses it, and the result is clipped by intersection. Example: a [Mon
            // 20:00, Tue 08:00] with 06:00–10:00 moves to Tue 06:00–10:00 and yields Tue
            // 06:00–08:00.
            DateTimeInterval noviceDatumCasInterval = new DateTimeInterval(a.Zacatek.Date + b.Zacatek, a.Zacatek.Date + b.Konec);

            if (noviceDatumCasInterval.konec < noviceDatumCasInterval.zacatek) noviceDatumCasInterval.KonecAddDays(1);
            if (noviceDatumCasInterval.konec < a.zacatek) noviceDatumCasInterval.AddDays(1);
            else if (noviceDatumCasInterval.zacatek > a.konec) noviceDatumCasInterval.AddDays(-1);

            return a & noviceDatumCasInterval;
        }
        /// <summary>
        /// Sjednocení
        /// </summary>
        public static DateTimeInterval? operator |(DateTimeInterval a, DateTimeInterval b)
        {
            // Konec menší než začátek druhého nebo začátek větší než konec druhého => nemají nic společného
            if (a.konec < b.zacatek || a.zacatek > b.konec) return null;

            // A union exists only when the intervals overlap or touch: [8:00, 10:00] | [10:00,
            // 12:00] gives [8:00, 12:00], while [8:00, 9:00] | [10:00, 12:00] gives null.
            return new DateTimeInterval(MinDate(a.zacatek, b.zacatek), MaxDate(a.konec, b.konec));
        }
        /// <summary>
        /// Xor
        /// </summary>
        public static DateTimeInterval? operator ^(DateTimeInterval a, DateTimeInterval b)
        {
            // Disjoint inputs return b unchanged, and containment in either direction returns
            // null. Otherwise the result is the single span between the two starts: [8:00, 12:00]
            // ^ [10:00, 14:00] yields [8:00, 10:00].
            DateTimeInterval? puvodni = (a & b);
            if (puvodni == null) return b;
            if ((a.zacatek >= b.zacatek && a.konec <= b.konec) || (b.zacatek >= a.zacatek && b.konec <= a.konec)) return null;

            if (a.Zacatek < b.Zacatek) return new DateTimeInterval(a.Zacatek, b.Zacatek);
            if (b.Zacatek < a.Zacatek) return new DateTimeInterval(b.Zacatek, a.Zacatek);

            if (a.Konec < b.Konec) return new DateTimeInterval(a.Konec, b.Konec);
            return new DateTimeInterval(b.Konec, a.Konec);
        }
    }
}
