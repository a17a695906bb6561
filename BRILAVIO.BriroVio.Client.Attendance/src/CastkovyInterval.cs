/*
 * Models one stretch of time within a day's attendance calculation. It keeps raw bounds
 * (zacatek/konec), a second pair of bounds (zaokrZacatek/zaokrKonec), and a separately stored
 * duration (zaokrInterval), together with the component id, a day reference and bit-flag counting
 * rules. Public setters raise base.Changed only when a value really differs. Moving Zacatek or
 * Konec can also pull the zaokr bounds inward. RozdelInterval, RozdelVPulnoci, ZkratZacatek and
 * ZkratKonec cut pieces off an interval and share zaokrInterval between the parts.
 * ZaokrouhlitInterval then snaps zaokrInterval down to a step and clamps it with the limits from
 * msSetting or the model.
 */
namespace BRILAVIO.BriroVio.Client.Attendance
{
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using System;

    /// <summary>
    /// Binary serialization writes every field except the four marked NonSerialized, so after a
    /// round trip kalendarniDen, dalsiInterval, msSetting and maska are null and must be reattached
    /// before the code that reads them runs.
    /// </summary>
    [Serializable]
    public class CastkovyInterval : BaseObject
    {
        /// <summary>
        /// The raw bounds; SkutecnaDelka and JeNocni are computed from these, not from the zaokr
        /// pair.
        /// </summary>
        private DateTime zacatek;
        private DateTime konec;
        private Guid? idzacatek;
        private Guid? idkonec;
        private DateTime zaokrZacatek;
        private DateTime zaokrKonec;
        /// <summary>
        /// Stored, not derived: constructors start it at zaokrKonec - zaokrZacatek, but rounding,
        /// clamping, the Korekce methods and splits change it on their own, so it can differ from
        /// the span of the zaokr bounds.
        /// </summary>
        private TimeSpan zaokrInterval;
        private Guid? mzdovaSlozka;
        private DateTime zapocetDen;
        private bool jePrenos;
        private int varovani;
        /// <summary>
        /// Null means no value yet; AddDny treats null as zero before adding.
        /// </summary>
        private float? dny;
        private bool generovano;
        /// <summary>
        /// Used as a set of bit flags: the ZapocetJe* properties test, set and clear single bits
        /// with &amp; and |.
        /// </summary>
        private ZapocetPraceEnum zapocetPrace;
        private TypDne typDne;
        private bool systemovaMzdovaSlozka;
        [NonSerialized]
        private KalendarniDen kalendarniDen;
        [NonSerialized]
        private CastkovyInterval dalsiInterval;
        [NonSerialized]
        private MzdovaSlozkaSetting msSetting;
        [NonSerialized]
        private MaskaProSmenu maska;

        /// <summary>
        /// Leaves every field at its default and does not set IsNew; ZkratZacatek and ZkratKonec
        /// build their new pieces through it.
        /// </summary>
        public CastkovyInterval()
        {
            this.OnConstructor();
        }

        /// <summary>
        /// Copies each value verbatim, including zaokrInterval, without deriving anything;
        /// zapocetPrace, typDne and the non-serialized references stay at their defaults and IsNew
        /// is not set.
        /// </summary>
        public CastkovyInterval(DateTime zacatek, DateTime konec, Guid? idzacatek, Guid? idkonec, DateTime zaokrZacatek, DateTime zaokrKonec, TimeSpan zaokrInterval, Guid? mzdovaSlozka, DateTime zapocetDen, bool jePrenos, int varovani, float? dny, bool generovano)
        {
            this.zacatek = zacatek;
            this.konec = konec;
            this.idzacatek = idzacatek;
            this.idkonec = idkonec;
            this.zaokrZacatek = zaokrZacatek;
            this.zaokrKonec = zaokrKonec;
            this.zaokrInterval = zaokrInterval;
            this.mzdovaSlozka = mzdovaSlozka;
            this.zapocetDen = zapocetDen;
            this.jePrenos = jePrenos;
            this.varovani = varovani;
            this.dny = dny;
            this.generovano = generovano;
            this.OnConstructor();
        }

        public virtual DateTime Zacatek
        {
            get
            {
                return this.zacatek;
            }
            set
            {
                // Only a real change marks the object changed and runs the correction, so
                // assigning the same time is a no-op.
                if (this.zacatek != value)
                {
                    DateTime oldValue = this.zacatek;
                    this.zacatek = value;
                    base.Changed = true;
                    // The correction runs after the field is updated because it compares the new
                    // start against both the zaokr start and the previous start.
                    this.KorekceZacatek(oldValue);
                }
            }
        }

        public virtual DateTime Konec
        {
            get
            {
                return this.konec;
            }
            set
            {
                if (this.konec != value)
                {
                    DateTime oldValue = this.konec;
                    this.konec = value;
                    base.Changed = true;
                    // Same pattern as Zacatek: the field is updated first, then KorekceKonec
                    // receives the previous end.
                    this.KorekceKonec(oldValue);
                }
            }
        }

        public virtual Guid? IDZacatek
        {
            get
            {
                return this.idzacatek;
            }
            set
            {
                if (this.idzacatek != value)
                {
                    this.idzacatek = value;
                    base.Changed = true;
                }
            }
        }

        public virtual Guid? IDKonec
        {
            get
            {
                return this.idkonec;
            }
            set
            {
                if (this.idkonec != value)
                {
                    this.idkonec = value;
                    base.Changed = true;
                }
            }
        }

        public virtual DateTime ZaokrZacatek
        {
            get
            {
                return this.zaokrZacatek;
            }
            set
            {
                if (this.zaokrZacatek != value)
                {
                    this.zaokrZacatek = value;
                    base.Changed = true;
                }
            }
        }

        public virtual DateTime ZaokrKonec
        {
            get
            {
                return this.zaokrKonec;
            }
            set
            {
                if (this.zaokrKonec != value)
                {
                    this.zaokrKonec = value;
                    base.Changed = true;
                }
            }
        }

        public virtual TimeSpan ZaokrInterval
        {
            get
            {
                return this.zaokrInterval;
            }
            set
            {
                if (this.zaokrInterval != value)
                {
                    this.zaokrInterval = value;
                    base.Changed = true;
                }
            }
        }

        public virtual Guid? MzdovaSlozka
        {
            get
            {
                return this.mzdovaSlozka;
            }
            set
            {
                if (this.mzdovaSlozka != value)
                {
                    this.mzdovaSlozka = value;
                    base.Changed = true;
                }
            }
        }

        public virtual DateTime ZapocetDen
        {
            get
            {
                return this.zapocetDen;
            }
            set
            {
                if (this.zapocetDen != value)
                {
                    this.zapocetDen = value;
                    base.Changed = true;
                }
            }
        }

        public virtual bool JePrenos
        {
            get
            {
                return this.jePrenos;
            }
            set
            {
                if (this.jePrenos != value)
                {
                    this.jePrenos = value;
                    base.Changed = true;
                }
            }
        }

        public virtual int Varovani
        {
            get
            {
                return this.varovani;
            }
            set
            {
                if (this.varovani != value)
                {
                    this.varovani = value;
                    base.Changed = true;
                }
            }
        }

        public virtual float? Dny
        {
            get
            {
                return this.dny;
            }
            set
            {
                // Comparing both the value and HasValue makes null and 0 count as different: null
                // vs 0 gives equal GetValueOrDefault but unequal HasValue, so the change is
                // recorded.
                float? nullable = this.dny;
                float? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this.dny = value;
                    base.Changed = true;
                }
            }
        }

        public virtual bool Generovano
        {
            get
            {
                return this.generovano;
            }
            set
            {
                if (this.generovano != value)
                {
                    this.generovano = value;
                    base.Changed = true;
                }
            }
        }

        /// <summary>
        /// Main constructor: the zaokr bounds start equal to the raw bounds and zaokrInterval is
        /// their difference. zapocetDen and typDne come from kalendarniDen only when it is
        /// non-null, otherwise they stay default. Fields are written directly, so Changed stays
        /// false while IsNew is set; OnConstructor is not called here.
        /// </summary>
        public CastkovyInterval(DateTime zacatek, DateTime konec, Guid? idzacatek, Guid? idkonec, Guid? mzdovaSlozka, MzdovaSlozkaSetting msSetting, bool systemovaSlozka, ZapocetPraceEnum zapocetPrace, KalendarniDen kalendarniDen)
        {
            this.zacatek = zacatek;
            this.konec = konec;
            this.idzacatek = idzacatek;
            this.idkonec = idkonec;
            this.zaokrZacatek = zacatek;
            this.zaokrKonec = konec;
            this.mzdovaSlozka = mzdovaSlozka;
            this.msSetting = msSetting;
            this.jePrenos = false;
            this.zapocetPrace = zapocetPrace;
            if (kalendarniDen != null)
            {
                this.zapocetDen = kalendarniDen.Zacatek.Date;
                this.typDne = kalendarniDen.TypDne;
            }
            this.varovani = 0;
            this.zaokrInterval = this.zaokrKonec - this.zaokrZacatek;
            this.kalendarniDen = kalendarniDen;
            this.systemovaMzdovaSlozka = systemovaSlozka;
            base.IsNew = true;
        }

        /// <summary>
        /// Both ids are passed as null.
        /// </summary>
        public CastkovyInterval(DateTime zacatek, DateTime konec, Guid? mzdovaSlozka, MzdovaSlozkaSetting msSetting, bool systemovaSlozka, ZapocetPraceEnum zapocetPrace, KalendarniDen kalendarniDen) : this(zacatek, konec, null, null, mzdovaSlozka, msSetting, systemovaSlozka, zapocetPrace, kalendarniDen)
        {
        }

        /// <summary>
        /// Takes its bounds from the DateTimeInterval with Neutralni counting and a non-system
        /// component.
        /// </summary>
        public CastkovyInterval(DateTimeInterval interval, Guid? mzdovaSlozka, MzdovaSlozkaSetting msSetting, KalendarniDen kalendarniDen) : this(interval.Zacatek, interval.Konec, null, null, mzdovaSlozka, msSetting, false, ZapocetPraceEnum.Neutralni, kalendarniDen)
        {
        }

        /// <summary>
        /// Passes a null msSetting and marks the component as system with Neutralni counting, so
        /// ZaokrouhlitInterval later falls back to the model step.
        /// </summary>
        public CastkovyInterval(DateTime zacatek, DateTime konec, Guid? mzdovaSlozka, KalendarniDen kalendarniDen) : this(zacatek, konec, mzdovaSlozka, null, true, ZapocetPraceEnum.Neutralni, kalendarniDen)
        {
        }

        /// <summary>
        /// Takes both bounds from maska.RealnaSmena and the component and its setting from
        /// maska.MzdovaSlozkaID; maska, its RealnaSmena and its Den must be non-null.
        /// </summary>
        public CastkovyInterval(MaskaProSmenu maska, Guid? idzacatek, Guid? idkonec, ZapocetPraceEnum zapocetPrace)
        {
            this.maska = maska;
            this.zacatek = maska.RealnaSmena.Zacatek;
            this.konec = maska.RealnaSmena.Konec;
            this.idzacatek = idzacatek;
            this.idkonec = idkonec;
            this.zaokrZacatek = this.zacatek;
            this.zaokrKonec = this.konec;
            this.mzdovaSlozka = new Guid?(maska.MzdovaSlozkaID);
            this.msSetting = maska.MSSetting(maska.MzdovaSlozkaID);
            this.jePrenos = false;
            this.zapocetPrace = zapocetPrace;
            this.zapocetDen = maska.Den.Zacatek.Date;
            this.typDne = maska.Den.TypDne;
            this.varovani = 0;
            this.zaokrInterval = this.zaokrKonec - this.zaokrZacatek;
            this.kalendarniDen = maska.Den;
            this.systemovaMzdovaSlozka = false;
            base.IsNew = true;
        }

        /// <summary>
        /// Builds the interval between two passages: prvni supplies the start, id and component,
        /// and druhy supplies the end and id. The zaokr bounds come from each ZaokrouhlenyCas, so
        /// zaokrInterval can differ from SkutecnaDelka. prvni.MzdovaSlozkaID must have a value or
        /// .Value throws. varovani and systemovaMzdovaSlozka stay default.
        /// </summary>
        public CastkovyInterval(MaskaProSmenu maska, Pruchod prvni, Pruchod druhy)
        {
            this.maska = maska;
            this.zacatek = prvni.CasUdalosti;
            this.konec = druhy.CasUdalosti;
            this.idzacatek = new Guid?(prvni.ID);
            this.idkonec = new Guid?(druhy.ID);
            this.zaokrZacatek = prvni.ZaokrouhlenyCas;
            this.zaokrKonec = druhy.ZaokrouhlenyCas;
            this.mzdovaSlozka = prvni.MzdovaSlozkaID;
            this.msSetting = maska.MSSetting(prvni.MzdovaSlozkaID.Value);
            this.jePrenos = false;
            this.zapocetDen = maska.Den.Zacatek.Date;
            this.typDne = maska.Den.TypDne;
            this.zaokrInterval = this.zaokrKonec - this.zaokrZacatek;
            // Short-circuit: prvni.MzdovaSlozkaSetting is read only when JeZakladni is false.
            // Exactly one flag results, PocitaSe or KratiDobu, replacing any other bits.
            if (prvni.JeZakladni || (prvni.MzdovaSlozkaSetting.MzdovaSlozka.JePritomnost || prvni.MzdovaSlozkaSetting.JeUznano))
            {
                this.zapocetPrace = ZapocetPraceEnum.PocitaSe;
            }
            else
            {
                this.zapocetPrace = ZapocetPraceEnum.KratiDobu;
            }
            this.kalendarniDen = maska.Den;
            base.IsNew = true;
        }

        public ZapocetPraceEnum ZapocetPrace
        {
            get
            {
                return this.zapocetPrace;
            }
            set
            {
                if (this.zapocetPrace != value)
                {
                    this.zapocetPrace = value;
                    base.Changed = true;
                }
            }
        }

        /// <summary>
        /// Each ZapocetJe* setter goes through the ZapocetPrace property, so flipping one bit also
        /// sets Changed; the other bits are kept.
        /// </summary>
        public bool ZapocetJeNeutralni
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.Neutralni) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.Neutralni;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.Neutralni;
                }
            }
        }

        public bool ZapocetJePocitaSe
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.PocitaSe) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.PocitaSe;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.PocitaSe;
                }
            }
        }

        public bool ZapocetJeKratiDobu
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.KratiDobu) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.KratiDobu;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.KratiDobu;
                }
            }
        }

        public bool ZapocetJePosouvaOkraje
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.PosouvaOkraje) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.PosouvaOkraje;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.PosouvaOkraje;
                }
            }
        }

        public bool ZapocetJeNahrazujePozdniPrichod
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.NahrazujePozdniPrichod) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.NahrazujePozdniPrichod;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.NahrazujePozdniPrichod;
                }
            }
        }

        public bool ZapocetJeNahrazujePredcasnyOdchod
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.NahrazujePredcasnyOdchod) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.NahrazujePredcasnyOdchod;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.NahrazujePredcasnyOdchod;
                }
            }
        }

        public bool ZapocetJePredSmenou
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.PredSmenou) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.PredSmenou;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.PredSmenou;
                }
            }
        }

        public bool ZapocetJePoSmene
        {
            get
            {
                return ((this.zapocetPrace & ZapocetPraceEnum.PoSmene) != 0);
            }
            set
            {
                if (value)
                {
                    this.ZapocetPrace |= ZapocetPraceEnum.PoSmene;
                }
                else
                {
                    this.ZapocetPrace &= ~ZapocetPraceEnum.PoSmene;
                }
            }
        }

        public TypDne TypDne
        {
            get
            {
                return this.typDne;
            }
            set
            {
                if (this.typDne != value)
                {
                    this.typDne = value;
                    base.Changed = true;
                }
            }
        }

        /// <summary>
        /// Example: 22:00 to 06:00 the next day gives 8 hours, whatever the zaokr bounds say.
        /// </summary>
        public TimeSpan SkutecnaDelka
        {
            get
            {
                return (this.konec - this.zacatek);
            }
        }

        /// <summary>
        /// True when the end falls on a later calendar date than the start, e.g. 22:00 to 06:00; an
        /// end exactly at the next midnight also counts.
        /// </summary>
        public bool JeNocni
        {
            get
            {
                return (this.zacatek.Date < this.konec.Date);
            }
        }

        /// <summary>
        /// These plain setters, like those of KalendarniDen, MsSetting and Maska, do not raise
        /// Changed.
        /// </summary>
        public bool SystemovaMzdovaSlozka
        {
            get
            {
                return this.systemovaMzdovaSlozka;
            }
            set
            {
                this.systemovaMzdovaSlozka = value;
            }
        }

        /// <summary>
        /// Returns a new object on every read, so changes to it do not flow back into this
        /// interval.
        /// </summary>
        public DateTimeInterval ZaokrDTInterval
        {
            get
            {
                return new DateTimeInterval(this.zaokrZacatek, this.zaokrKonec);
            }
        }

        public KalendarniDen KalendarniDen
        {
            get
            {
                return this.kalendarniDen;
            }
            set
            {
                this.kalendarniDen = value;
            }
        }

        public MzdovaSlozkaSetting MsSetting
        {
            get
            {
                return this.msSetting;
            }
            set
            {
                this.msSetting = value;
            }
        }

        public MaskaProSmenu Maska
        {
            get
            {
                return this.maska;
            }
            set
            {
                this.maska = value;
            }
        }

        public string StringVypis
        {
            get
            {
                // Uses the current culture: {0:g} is short date plus short time and {6:d} is short
                // date; the interval text comes from Statics.TimeSpanToString.
                return string.Format("začátek:{0:g}, konec:{1:g}, zaokr.zač.:{2:g}, zaokr.kon.:{3:g}, zaokr.interval:{4}, přenos:{5}, zápočet ke dni:{6:d}, zápočet práce:{7}, mzdová složka:{8}", new object[] { this.zacatek, this.konec, this.zaokrZacatek, this.zaokrKonec, Statics.TimeSpanToString(new TimeSpan?(this.zaokrInterval)), this.jePrenos, this.zapocetDen, this.ZapocetPrace, this.mzdovaSlozka });
            }
        }

        /// <summary>
        /// Splits at midnight at the start of konec's date; the piece returned gets the given day's
        /// type and reference but keeps the first part's start date as its zapocetDen. The updates
        /// apply to whatever RozdelInterval returns.
        /// </summary>
        public CastkovyInterval RozdelVPulnoci(KalendarniDen kalendarniDen)
        {
            CastkovyInterval interval = this.RozdelInterval(this.konec.Date);
            if (interval != null)
            {
                interval.typDne = kalendarniDen.TypDne;
                interval.kalendarniDen = kalendarniDen;
                interval.zapocetDen = this.zacatek.Date;
            }
            return interval;
        }

        /// <summary>
        /// Clones first so the copy still holds the old end, zaokr end and idkonec. This part then
        /// ends at casDeleni and the clone starts there; the cut point has no id on either side. If
        /// casDeleni is not before konec nothing changes and the stored dalsiInterval (null if
        /// never split) is returned.
        /// </summary>
        public CastkovyInterval RozdelInterval(DateTime casDeleni)
        {
            if (casDeleni < this.konec)
            {
                this.dalsiInterval = (CastkovyInterval) this.Clone();
                this.konec = casDeleni;
                this.zaokrKonec = this.konec;
                this.idkonec = null;
                this.dalsiInterval.zacatek = this.konec;
                this.dalsiInterval.zaokrZacatek = this.konec;
                this.dalsiInterval.idzacatek = null;
                // The clone's share must be computed before this.zaokrInterval is overwritten.
                // Example: zaokrZacatek 22:00, zaokrInterval 8h, cut at 00:00 gives this part 2h
                // and the clone 8h - 2h = 6h.
                this.dalsiInterval.zaokrInterval = this.zaokrInterval - (this.zaokrKonec - this.zaokrZacatek);
                this.zaokrInterval = this.zaokrKonec - this.zaokrZacatek;
            }
            return this.dalsiInterval;
        }

        /// <summary>
        /// Carves a new leading piece that runs from zacatek to zaokrZacatek + value and has its
        /// own component and rules. This interval then starts where the piece ends, gives up
        /// idzacatek and loses value from zaokrInterval. Example: zacatek 7:55, zaokrZacatek 8:00,
        /// value 30 min gives a piece 7:55 to 8:30 and leaves 8:30 onward. The piece is not marked
        /// IsNew and has no msSetting or day reference; Changed is not set on either.
        /// </summary>
        public CastkovyInterval ZkratZacatek(TimeSpan value, Guid? mzdovaSlozka, bool systemovaSlozka, ZapocetPraceEnum zapocetPrace)
        {
            CastkovyInterval interval = new CastkovyInterval();
            interval.zacatek = this.zacatek;
            interval.konec = this.zaokrZacatek.Add(value);
            interval.zaokrZacatek = interval.zacatek;
            interval.zaokrKonec = interval.konec;
            interval.zaokrInterval = value;
            interval.idzacatek = this.idzacatek;
            interval.mzdovaSlozka = mzdovaSlozka;
            interval.systemovaMzdovaSlozka = systemovaSlozka;
            interval.zapocetPrace = zapocetPrace;
            interval.zapocetDen = this.zapocetDen;
            this.zacatek = interval.konec;
            this.zaokrZacatek = this.zacatek;
            this.idzacatek = null;
            this.zaokrInterval -= value;
            return interval;
        }

        /// <summary>
        /// Mirror of ZkratZacatek at the end: the piece runs from zaokrKonec - value to konec,
        /// takes idkonec, and this interval now ends at the piece's start with value removed from
        /// zaokrInterval.
        /// </summary>
        public CastkovyInterval ZkratKonec(TimeSpan value, Guid? mzdovaSlozka, bool systemovaSlozka, ZapocetPraceEnum zapocetPrace)
        {
            CastkovyInterval interval = new CastkovyInterval();
            interval.konec = this.konec;
            interval.zacatek = this.zaokrKonec.Subtract(value);
            interval.zaokrZacatek = interval.zacatek;
            interval.zaokrKonec = interval.konec;
            interval.zaokrInterval = value;
            interval.idkonec = this.idkonec;
            interval.mzdovaSlozka = mzdovaSlozka;
            interval.systemovaMzdovaSlozka = systemovaSlozka;
            interval.zapocetPrace = zapocetPrace;
            interval.zapocetDen = this.zapocetDen;
            this.konec = interval.zacatek;
            this.zaokrKonec = this.konec;
            this.idkonec = null;
            this.zaokrInterval -= value;
            return interval;
        }

        /// <summary>
        /// Acts only when the start moved later past a zaokr start that lay at or after the old
        /// start; moving the start earlier never matches. Example: old start 8:00, zaokrZacatek
        /// 8:00, zaokrInterval 8h, new start 8:20 gives zaokrZacatek 8:20 and zaokrInterval 7:40.
        /// The shortening is skipped when zaokrInterval is already zero or less, and the result is
        /// floored at zero.
        /// </summary>
        private void KorekceZacatek(DateTime oldValue)
        {
            if ((this.zaokrZacatek < this.zacatek) && (this.zaokrZacatek >= oldValue))
            {
                if (this.zaokrInterval > TimeSpan.Zero)
                {
                    this.zaokrInterval -= this.zacatek - this.zaokrZacatek;
                    if (this.zaokrInterval < TimeSpan.Zero)
                    {
                        this.zaokrInterval = TimeSpan.Zero;
                    }
                }
                this.zaokrZacatek = this.zacatek;
            }
        }

        /// <summary>
        /// Mirror for the end: acts only when the end moved earlier past a zaokr end that lay at or
        /// before the old end, trimming zaokrInterval by the overshoot and flooring it at zero.
        /// </summary>
        private void KorekceKonec(DateTime oldValue)
        {
            if ((this.zaokrKonec > this.konec) && (this.zaokrKonec <= oldValue))
            {
                if (this.zaokrInterval > TimeSpan.Zero)
                {
                    this.zaokrInterval -= this.zaokrKonec - this.konec;
                    if (this.zaokrInterval < TimeSpan.Zero)
                    {
                        this.zaokrInterval = TimeSpan.Zero;
                    }
                }
                this.zaokrKonec = this.konec;
            }
        }

        /// <summary>
        /// Shifts all four bounds by the same amount; zaokrInterval, zapocetDen and Changed are
        /// left as they are.
        /// </summary>
        public void PosunInterval(TimeSpan value)
        {
            this.zacatek += value;
            this.konec += value;
            this.zaokrZacatek += value;
            this.zaokrKonec += value;
        }

        /// <summary>
        /// Adds whatever is missing to reach the next multiple of round. Example: 1:07 with 15 min
        /// has remainder 7, so 8 min are added, giving 1:15. A negative round rounds down by its
        /// magnitude, and zero returns the value unchanged.
        /// </summary>
        public static TimeSpan ZaokrouhlitIntervalNahoru(TimeSpan value, TimeSpan round)
        {
            if (round.Ticks > 0L)
            {
                long ticks = value.Ticks % round.Ticks;
                return value.Add(new TimeSpan((ticks > 0L) ? (round.Ticks - ticks) : 0L));
            }
            if (round.Ticks < 0L)
            {
                return ZaokrouhlitIntervalDolu(value, round.Negate());
            }
            return value;
        }

        /// <summary>
        /// Subtracts the tick remainder, e.g. 1:07 with 15 min gives 1:00. A negative round rounds
        /// up by its magnitude, and zero returns the value unchanged.
        /// </summary>
        public static TimeSpan ZaokrouhlitIntervalDolu(TimeSpan value, TimeSpan round)
        {
            if (round.Ticks > 0L)
            {
                return value.Subtract(new TimeSpan(value.Ticks % round.Ticks));
            }
            if (round.Ticks < 0L)
            {
                return ZaokrouhlitIntervalNahoru(value, round.Negate());
            }
            return value;
        }

        /// <summary>
        /// First step: at most one rounding applies, chosen in priority order JePruchod, JePrescas,
        /// JeSmena, each only if its step has a value. The model's ZaokrSmena is used only when
        /// none applied, including when msSetting is null. model is read only in that case.
        /// Clamping then applies every matching rule in turn.
        /// </summary>
        public void ZaokrouhlitInterval(ModelPracovniDoby model)
        {
            bool flag = false;
            if (this.msSetting != null)
            {
                if (this.msSetting.JePruchod && this.msSetting.JednotliveZaokrouhleni.HasValue)
                {
                    this.zaokrInterval = ZaokrouhlitIntervalDolu(this.zaokrInterval, this.msSetting.JednotliveZaokrouhleni.Value);
                    flag = true;
                }
                else if (this.msSetting.JePrescas && this.msSetting.PrescasSmenaZaokrouhleni.HasValue)
                {
                    this.zaokrInterval = ZaokrouhlitIntervalDolu(this.zaokrInterval, this.msSetting.PrescasSmenaZaokrouhleni.Value);
                    flag = true;
                }
                else if (this.msSetting.JeSmena && this.msSetting.SmenaSmenaZaokrouhleni.HasValue)
                {
                    this.zaokrInterval = ZaokrouhlitIntervalDolu(this.zaokrInterval, this.msSetting.SmenaSmenaZaokrouhleni.Value);
                    flag = true;
                }
            }
            if (!flag && model.ZaokrSmena.HasValue)
            {
                this.zaokrInterval = ZaokrouhlitIntervalDolu(this.zaokrInterval, model.ZaokrSmena.Value);
            }
            if (this.msSetting != null)
            {
                if (this.msSetting.JePruchod)
                {
                    // Example: with a 15 min step, 52 min rounds to 45 min; with JednotliveMin of
                    // 1h it becomes zero, and above JednotliveMax it is capped.
                    if (this.msSetting.JednotliveMin > this.zaokrInterval)
                    {
                        this.zaokrInterval = TimeSpan.Zero;
                    }
                    else if (this.msSetting.JednotliveMax < this.zaokrInterval)
                    {
                        this.zaokrInterval = this.msSetting.JednotliveMax;
                    }
                }
                if (this.msSetting.JePrescas)
                {
                    // A total under the minimum for either active side (before or after the shift)
                    // drops to zero. Otherwise the cap for the before side is checked first and
                    // the after side's cap only if that did not apply.
                    if ((this.ZapocetJePredSmenou && (this.msSetting.PrescasSmenaMinPred > this.zaokrInterval)) || (this.ZapocetJePoSmene && (this.msSetting.PrescasSmenaMinPo > this.zaokrInterval)))
                    {
                        this.zaokrInterval = TimeSpan.Zero;
                    }
                    else if (this.ZapocetJePredSmenou && (this.msSetting.PrescasSmenaMaxPred < this.zaokrInterval))
                    {
                        this.zaokrInterval = this.msSetting.PrescasSmenaMaxPred;
                    }
                    else if (this.ZapocetJePoSmene && (this.msSetting.PrescasSmenaMaxPo < this.zaokrInterval))
                    {
                        this.zaokrInterval = this.msSetting.PrescasSmenaMaxPo;
                    }
                }
                if (this.msSetting.JeSmena)
                {
                    if (this.msSetting.SmenaSmenaMin > this.zaokrInterval)
                    {
                        this.zaokrInterval = TimeSpan.Zero;
                        // Returning here skips only the maximum check below; below the minimum the
                        // result stays zero.
                        return;
                    }
                    if (this.msSetting.SmenaSmenaMax < this.zaokrInterval)
                    {
                        this.zaokrInterval = this.msSetting.SmenaSmenaMax;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the interval to the MzdovaSlozka.MSPrestavka component as a system component.
        /// With msSetting cleared, later rounding uses only the model step. Bounds and
        /// zaokrInterval are untouched and Changed is not set.
        /// </summary>
        public void PredelejNaPrestavku()
        {
            this.mzdovaSlozka = new Guid?(BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozka.MSPrestavka);
            this.systemovaMzdovaSlozka = true;
            this.msSetting = null;
            this.jePrenos = false;
        }

        public bool VyhovujeTypDne(TypZapocitaniDne? typZapocitaniDne)
        {
            // With no day reference attached, every day type matches.
            return ((this.kalendarniDen == null) || this.kalendarniDen.VyhovujeTypDne(typZapocitaniDne));
        }

        /// <summary>
        /// Writes the field directly, so Changed is not set. Example: null plus 0.5 gives 0.5.
        /// </summary>
        public void AddDny(float value)
        {
            if (!this.dny.HasValue)
            {
                this.dny = 0.0f;
            }
            this.dny = this.dny + value;
        }
    }
}
