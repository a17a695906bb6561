/*
 * Models one recorded attendance event (Pruchod) and a few helpers around it. Most Pruchod setters
 * set Changed only when the value really differs, and a handful of fields are kept outside that
 * tracking. Classification properties derive their answer from the Prichod byte, the jakoPrichod
 * flag and the attached MzdovaSlozkaSetting. The rounding methods adjust a time cut to whole
 * minutes that is built lazily from CasUdalosti. Statics formats and parses hour:minute text and
 * cuts seconds, TimeSpanInterval keeps a time-of-day range clamped to one day, and Zamestnanec
 * takes its description from its linked Osoba.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;



namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Record passing
    /// </summary>
    /// 

    [Serializable]
    public class Pruchod : BaseObject
    {
        #region attributes

        /// <summary>
        /// casZmeny backs both CasZmeny and DatumUlozeni, so writing through either property
        /// changes the other.
        /// </summary>
        private DateTime casZmeny;
        private Guid osobaID;
        private Guid? mzdovaSlozkaID;
        private DateTime casUdalosti;
        /// <summary>
        /// Holds a TypPruchodu value stored as a byte; the TypPruchodu property casts it in both
        /// directions.
        /// </summary>
        private byte prichod;
        private bool neplatny;
        private bool duplicitni;
        private bool dopocitany;
        private bool rucni;
        private bool jeDochazkovy;
        private bool ignorovatLimity;
        private bool ignorovatZarovnani;
        private short? typMzdoveSlozky;
        /// <summary>
        /// Bit set made of VarovaniNeparovany (1), VarovaniPozdniPrichod (2) and
        /// VarovaniPredcasnyOdchod (4); for example 6 means the last two are set.
        /// </summary>
        private int varovani;
        private byte[] historie;
        private string poznamka;
        private Guid? zacatekSmenyID;
        private string mzdovaSlozkaNazev;
        private bool smazany;
        private string zmenil;
        private Guid? id_Zmenil;
        private Guid? id_Parent;
        private int operace;
        /// <summary>
        /// Stays null until ZaokrouhlenyCas is first read. Once filled, it is kept until
        /// ZaokrouhlenyCas is assigned again, and later changes to CasUdalosti do not reset it.
        /// </summary>
        private DateTime? zaokrouhlenyCas;
        /// <summary>
        /// Decides whether a Nerozliseno event reads as JePrichod (true) or JeOdchod (false).
        /// Setting it does not mark Changed.
        /// </summary>
        private bool jakoPrichod;
        /// <summary>
        /// The setting is left out when the object is serialized, so a deserialized instance has it
        /// null (JeNullMzdovaSlozka is true). It must be assigned again before any property that
        /// reads MzdovaSlozkaSetting.MzdovaSlozka is used.
        /// </summary>
        [NonSerialized]
        private MzdovaSlozkaSetting mzdovaSlozkaSetting;
        private MzdovaSlozka mzdovaSlozka;
        /// <summary>
        /// Every instance starts with a fresh Guid; the constructors that take an id overwrite it.
        /// </summary>
        private Guid id = Guid.NewGuid();

        #endregion

        #region constructors

        public Pruchod()
        {
            OnConstructor();
        }

        public Pruchod(Guid id)
        {
            this.id = id;
            OnConstructor();
        }

        /// <summary>
        /// Loading constructor: datumUlozeni goes into casZmeny. Values are written straight to the
        /// fields, so no setter change tracking runs. smazany, zmenil, mzdovaSlozkaNazev and
        /// zaokrouhlenyCas keep their defaults.
        /// </summary>
        public Pruchod(
            Guid id,
            Guid osobaID,
            Guid? mzdovaSlozkaID,
            DateTime datumUlozeni,
            DateTime casUdalosti,
            byte prichod,
            bool neplatny,
            bool duplicitni,
            bool dopocitany,
            bool rucni,
            bool jeDochazkovy,
            bool ignorovatLimity,
            bool ignorovatZarovnani,
            short? typMzdoveSlozky,
            int varovani,
            byte[] historie,
            string poznamka,
            Guid? zacatekSmenyID,
            Guid idZmenil,
            Guid? idParent,
            int operace
            )
        {
            this.id = id;
            this.osobaID = osobaID;
            this.mzdovaSlozkaID = mzdovaSlozkaID;
            casZmeny = datumUlozeni;
            this.casUdalosti = casUdalosti;
            this.prichod = prichod;
            this.neplatny = neplatny;
            this.duplicitni = duplicitni;
            this.dopocitany = dopocitany;
            this.rucni = rucni;
            this.jeDochazkovy = jeDochazkovy;
            this.ignorovatLimity = ignorovatLimity;
            this.ignorovatZarovnani = ignorovatZarovnani;
            this.typMzdoveSlozky = typMzdoveSlozky;
            this.varovani = varovani;
            this.historie = historie;
            this.poznamka = poznamka;
            this.zacatekSmenyID = zacatekSmenyID;
            id_Zmenil = idZmenil;
            id_Parent = idParent;
            this.operace = operace;
            OnConstructor();
        }

        /// <summary>
        /// Builds an event from raw values with a new id, jeDochazkovy true, typMzdoveSlozky 2 and
        /// every other flag false. Unlike the setting-based constructor, it neither sets IsNew or
        /// Changed nor calls OnConstructor.
        /// </summary>
        public Pruchod(Guid osobaID, Guid? mzdovaSlozkaID, DateTime casUdalosti, TypPruchodu pruchod, bool neplatny)
        {
            id = Guid.NewGuid();
            this.osobaID = osobaID;
            this.mzdovaSlozkaID = mzdovaSlozkaID;
            this.casUdalosti = casUdalosti;
            prichod = (byte)pruchod;
            this.neplatny = neplatny;
            duplicitni = false;
            dopocitany = false;
            rucni = false;
            jeDochazkovy = true;
            ignorovatLimity = false;
            ignorovatZarovnani = false;
            typMzdoveSlozky = 2;
            varovani = 0;
            historie = null;
            poznamka = null;
            zacatekSmenyID = null;
        }

        /// <summary>
        /// Builds a dopocitany event. The id of the component comes from the setting, or is null
        /// when no setting is given; a non-null setting must carry a non-null MzdovaSlozka. IsNew
        /// and Changed are set so the instance counts as new and modified.
        /// </summary>
        public Pruchod(Guid osobaID, MzdovaSlozkaSetting mzdovaSlozkaSetting, DateTime casUdalosti, TypPruchodu pruchod)
        {
            id = Guid.NewGuid();
            this.osobaID = osobaID;
            mzdovaSlozkaID = mzdovaSlozkaSetting != null ? (Guid?)mzdovaSlozkaSetting.MzdovaSlozka.IdRecord : null;
            this.mzdovaSlozkaSetting = mzdovaSlozkaSetting;
            this.casUdalosti = casUdalosti;
            prichod = (byte)pruchod;
            neplatny = false;
            duplicitni = false;
            dopocitany = true;
            rucni = false;
            jeDochazkovy = true;
            ignorovatLimity = false;
            ignorovatZarovnani = false;
            typMzdoveSlozky = 2;
            varovani = 0;
            historie = null;
            poznamka = null;
            zacatekSmenyID = null;
            IsNew = true;
            Changed = true;
        }

        #endregion

        #region properties

        /// <summary>
        /// A setter only marks Changed when the value actually differs, so writing back the same id
        /// leaves the record unmodified.
        /// </summary>
        public virtual Guid ID
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    Changed = true;
                }
            }
        }

        public virtual DateTime CasZmeny
        {
            get { return casZmeny; }
            set
            {
                if (casZmeny != value)
                {
                    casZmeny = value;
                    Changed = true;
                }
            }
        }

        public virtual Guid OsobaID
        {
            get { return osobaID; }
            set
            {
                if (osobaID != value)
                {
                    osobaID = value;
                    Changed = true;
                }
            }
        }

        public virtual Guid? MzdovaSlozkaID
        {
            get { return mzdovaSlozkaID; }
            set
            {
                if (mzdovaSlozkaID != value)
                {
                    mzdovaSlozkaID = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Alias of CasZmeny over the same field.
        /// </summary>
        public virtual DateTime DatumUlozeni
        {
            get { return casZmeny; }
            set
            {
                if (casZmeny != value)
                {
                    casZmeny = value;
                    Changed = true;
                }
            }
        }

        public virtual DateTime CasUdalosti
        {
            get { return casUdalosti; }
            set
            {
                if (casUdalosti != value)
                {
                    casUdalosti = value;
                    Changed = true;
                }
            }
        }

        public virtual byte Prichod
        {
            get { return prichod; }
            set
            {
                if (prichod != value)
                {
                    prichod = value;
                    Changed = true;
                }
            }
        }

        public virtual bool Neplatny
        {
            get { return neplatny; }
            set
            {
                if (neplatny != value)
                {
                    neplatny = value;
                    Changed = true;
                }
            }
        }

        public virtual bool Smazany
        {
            get { return smazany; }
            set
            {
                if (smazany != value)
                {
                    smazany = value;
                    Changed = true;
                }
            }
        }

        public virtual bool Duplicitni
        {
            get { return duplicitni; }
            set
            {
                if (duplicitni != value)
                {
                    duplicitni = value;
                    Changed = true;
                }
            }
        }

        public virtual bool Dopocitany
        {
            get { return dopocitany; }
            set
            {
                if (dopocitany != value)
                {
                    dopocitany = value;
                    Changed = true;
                }
            }
        }

        public virtual bool Rucni
        {
            get { return rucni; }
            set
            {
                if (rucni != value)
                {
                    rucni = value;
                    Changed = true;
                }
            }
        }

        public virtual bool JeDochazkovy
        {
            get { return jeDochazkovy; }
            set
            {
                if (jeDochazkovy != value)
                {
                    jeDochazkovy = value;
                    Changed = true;
                }
            }
        }

        public virtual bool IgnorovatLimity
        {
            get { return ignorovatLimity; }
            set
            {
                if (ignorovatLimity != value)
                {
                    ignorovatLimity = value;
                    Changed = true;
                }
            }
        }

        public virtual bool IgnorovatZarovnani
        {
            get { return ignorovatZarovnani; }
            set
            {
                if (ignorovatZarovnani != value)
                {
                    ignorovatZarovnani = value;
                    Changed = true;
                }
            }
        }

        public virtual short? TypMzdoveSlozky
        {
            get { return typMzdoveSlozky; }
            set
            {
                if (typMzdoveSlozky != value)
                {
                    typMzdoveSlozky = value;
                    Changed = true;
                }
            }
        }

        public virtual int Varovani
        {
            get { return varovani; }
            set
            {
                if (varovani != value)
                {
                    varovani = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Compares array references, not contents, so assigning a new array with identical bytes
        /// still marks Changed.
        /// </summary>
        public virtual byte[] Historie
        {
            get { return historie; }
            set
            {
                if (historie != value)
                {
                    historie = value;
                    Changed = true;
                }
            }
        }

        public virtual string Poznamka
        {
            get { return poznamka; }
            set
            {
                if (poznamka != value)
                {
                    poznamka = value;
                    Changed = true;
                }
            }
        }

        public virtual Guid? ZacatekSmenyID
        {
            get { return zacatekSmenyID; }
            set
            {
                if (zacatekSmenyID != value)
                {
                    zacatekSmenyID = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Keeps mzdovaSlozkaID in step with the object: null clears it, otherwise it takes
        /// value.IdRecord. Setting MzdovaSlozkaID directly does not update this object. The
        /// comparison is by reference, so a distinct but equal object still counts as a change.
        /// </summary>
        public virtual MzdovaSlozka MzdovaSlozka
        {
            get { return mzdovaSlozka; }
            set
            {
                if (!object.ReferenceEquals(mzdovaSlozka, value))
                {
                    mzdovaSlozkaID = value == null ? null : (Guid?)value.IdRecord;
                    mzdovaSlozka = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Display-only value: assigning it never marks Changed.
        /// </summary>
        public virtual string MzdovaSlozkaNazev
        {
            get { return mzdovaSlozkaNazev; }
            set
            {
                if (mzdovaSlozkaNazev != value) mzdovaSlozkaNazev = value;
            }
        }

        public virtual DateTime ZaokrouhlenyCas
        {
            get
            {
                // Example: a CasUdalosti of 08:07:45.300 gives 08:07:00.
                if (zaokrouhlenyCas == null)
                    zaokrouhlenyCas = Statics.CutSeconds(casUdalosti);
                return (DateTime)zaokrouhlenyCas;
            }
            set
            {
                if (zaokrouhlenyCas != value) zaokrouhlenyCas = value;
            }
        }



        /// <summary>
        /// Writes go through Prichod, so changing the type is change-tracked.
        /// </summary>
        public TypPruchodu TypPruchodu
        {
            get { return (TypPruchodu)Prichod; }
            set { Prichod = (byte)value; }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this reads as (Nerozliseno and jakoPrichod) or
        /// Prichod. JeOdchod mirrors it with !jakoPrichod and Odchod.
        /// </summary>
        public bool JePrichod
        {
            get { return TypPruchodu == TypPruchodu.Nerozliseno && jakoPrichod || TypPruchodu == TypPruchodu.Prichod; }
        }

        public bool JeOdchod
        {
            get { return TypPruchodu == TypPruchodu.Nerozliseno && !jakoPrichod || TypPruchodu == TypPruchodu.Odchod; }
        }

        /// <summary>
        /// Widens JePrichod with KonecPreruseni and ZacatekDne; PovazovatZaOdchod likewise adds
        /// ZacatekPreruseni and KonecDne to JeOdchod.
        /// </summary>
        public bool PovazovatZaPrichod
        {
            get { return JePrichod || TypPruchodu == TypPruchodu.KonecPreruseni || TypPruchodu == TypPruchodu.ZacatekDne; }
        }

        public bool PovazovatZaOdchod
        {
            get { return JeOdchod || TypPruchodu == TypPruchodu.ZacatekPreruseni || TypPruchodu == TypPruchodu.KonecDne; }
        }

        /// <summary>
        /// Counts when the event is JeZakladni, or the setting's component is JePritomnost, or the
        /// setting is JeUznano. Because || short-circuits, a JeZakladni event never touches the
        /// setting. Any other matching event needs MzdovaSlozkaSetting and its MzdovaSlozka to be
        /// non-null.
        /// </summary>
        public bool JeZapocitatelnyPrichod
        {
            get { return JePrichod && (JeZakladni || MzdovaSlozkaSetting.MzdovaSlozka.JePritomnost || MzdovaSlozkaSetting.JeUznano); }
        }

        public bool JeZapocitatelnyOdchod
        {
            get { return JeOdchod && (JeZakladni || MzdovaSlozkaSetting.MzdovaSlozka.JePritomnost || MzdovaSlozkaSetting.JeUznano); }
        }

        /// <summary>
        /// Has no JeZakladni shortcut, so whenever JePrichod is true it reads the setting, which
        /// must then be non-null. JeNezapocitatelnyOdchod behaves the same way for JeOdchod.
        /// </summary>
        public bool JeNezapocitatelnyPrichod
        {
            get { return JePrichod && !MzdovaSlozkaSetting.MzdovaSlozka.JePritomnost && !MzdovaSlozkaSetting.JeUznano; }
        }

        public bool JeNezapocitatelnyOdchod
        {
            get { return JeOdchod && !MzdovaSlozkaSetting.MzdovaSlozka.JePritomnost && !MzdovaSlozkaSetting.JeUznano; }
        }

        public bool JeNerozliseny
        {
            get { return TypPruchodu == TypPruchodu.Nerozliseno; }
        }

        public bool JakoPrichod
        {
            get { return jakoPrichod; }
            set { jakoPrichod = value; }
        }

        /// <summary>
        /// True when ZacatekSmenyID points at this record's own ID.
        /// </summary>
        public bool JeZacatek
        {
            get { return ZacatekSmenyID == ID; }
        }

        public bool JeZakladni
        {
            get { return MzdovaSlozkaID == MzdovaSlozka.MSZakladniPruchod; }
        }

        public bool JeZakladniPrichod
        {
            get { return JePrichod && MzdovaSlozkaID == MzdovaSlozka.MSZakladniPruchod; }
        }

        public bool JeZakladniOdchod
        {
            get { return JeOdchod && MzdovaSlozkaID == MzdovaSlozka.MSZakladniPruchod; }
        }

        /// <summary>
        /// Derived from zacatekSmenyID. Assigning false clears that id without marking Changed;
        /// assigning true does nothing.
        /// </summary>
        public bool JeSpocitany
        {
            get { return zacatekSmenyID != null; }
            set { if (!value) zacatekSmenyID = null; }
        }

        /// <summary>
        /// Nastavení mzdové složky pro tento příchod/odchod
        /// </summary>
        public MzdovaSlozkaSetting MzdovaSlozkaSetting
        {
            get { return mzdovaSlozkaSetting; }
            set { mzdovaSlozkaSetting = value; }
        }

        public bool JeNullMzdovaSlozka
        {
            get { return mzdovaSlozkaSetting == null; }
        }

        /// <summary>
        /// The setter goes through Varovani, so flipping a bit is change-tracked. Example: varovani
        /// 6 with JeNeparovany = true gives 7, and clearing it again gives 6.
        /// </summary>
        public bool JeNeparovany
        {
            get { return (varovani & VarovaniNeparovany) != 0; }
            set
            {
                if (value) Varovani |= VarovaniNeparovany;
                else Varovani &= ~VarovaniNeparovany;
            }
        }

        public bool JePozdniPrichod
        {
            get { return (varovani & VarovaniPozdniPrichod) != 0; }
            set
            {
                if (value) Varovani |= VarovaniPozdniPrichod;
                else Varovani &= ~VarovaniPozdniPrichod;
            }
        }

        public bool JePredcasnyOdchod
        {
            get { return (varovani & VarovaniPredcasnyOdchod) != 0; }
            set
            {
                if (value) Varovani |= VarovaniPredcasnyOdchod;
                else Varovani &= ~VarovaniPredcasnyOdchod;
            }
        }

        /// <summary>
        /// Date part of CasUdalosti, with the time of day at midnight.
        /// </summary>
        public DateTime Den
        {
            get { return CasUdalosti.Date; }
        }

        /// <summary>
        /// Zmenil, ID_Zmenil and ID_Parent are plain stores that do not mark Changed.
        /// </summary>
        public string Zmenil
        {
            get { return zmenil; }
            set { zmenil = value; }
        }

        public Guid? ID_Zmenil
        {
            get { return id_Zmenil; }
            set { id_Zmenil = value; }
        }

        public Guid? ID_Parent
        {
            get { return id_Parent; }
            set { id_Parent = value; }
        }

        public int Operace
        {
            get { return operace; }
            set
            {
                if (operace != value)
                {
                    operace = value;
                    this.Changed = true;
                }
            }
        }

        #endregion

        #region constants

        /// <summary>
        /// Distinct powers of two, so each warning can be set or cleared on its own inside
        /// varovani.
        /// </summary>
        public static int VarovaniNeparovany = 1;
        public static int VarovaniPozdniPrichod = 2;
        public static int VarovaniPredcasnyOdchod = 4;

        #endregion


        #region methods

        /// <summary>
        /// Zaokrouhlí nahoru
        /// </summary>
        /// <param name="referTime">Čas od kdy se začne brát interval</param>
        /// <param name="round">Jakým intervalem se zaokrouhluje</param>
        public void ZaokrouhlitNahoru(TimeSpan? referTime, TimeSpan round)
        {
            // With ignorovatZarovnani set, both rounding methods leave ZaokrouhlenyCas untouched.
            if (this.ignorovatZarovnani) return;

            if (round.Ticks > 0L)
            {
                // refT is the offset of the reference time inside one interval. The time is
                // shifted back by it, moved up to the interval grid counted from DateTime's zero
                // tick, then shifted forward again. Example: round 15 min and referTime 08:05 give
                // refT 5 min. A time of 08:07 becomes 08:02, m is 2 min, mod is 13 min, and the
                // result is 08:02 + 13 + 5 = 08:20.
                long refT = referTime == null ? 0L : ((TimeSpan)referTime).Ticks % round.Ticks;
                DateTime cas = ZaokrouhlenyCas.AddTicks(-refT);
                long m = cas.Ticks % round.Ticks;
                // A time already on the grid gives m = 0 and stays as it is; in the example, 08:20
                // stays 08:20.
                long mod = m > 0L ? round.Ticks - m : 0L; // modulo  
                // Both methods read and write ZaokrouhlenyCas, so repeated calls work on the
                // already rounded value. The first call also triggers the lazy cut to whole
                // minutes.
                ZaokrouhlenyCas = cas.AddTicks(mod + refT);
                return;
            }

            // A negative interval rounds the other way by its magnitude, and a zero interval
            // leaves the time unchanged; ZaokrouhlitDolu mirrors this.
            if (round.Ticks < 0L)
            {
                ZaokrouhlitDolu(referTime, round.Negate());
                return;
            }
        }

        /// <summary>
        /// Zaokrouhlí dolů
        /// </summary>
        /// <param name="referTime">Čas od kdy se začne brát interval</param>
        /// <param name="round">Jakým intervalem se zaokrouhluje</param>
        public void ZaokrouhlitDolu(TimeSpan? referTime, TimeSpan round)
        {
            if (this.ignorovatZarovnani) return;

            if (round.Ticks > 0L)
            {
                // Here refT is turned into the distance from the reference offset up to the next
                // grid point. The time is shifted forward by that distance, cut down to the grid,
                // then shifted back. Example: round 15 min and referTime 08:05 give refT 5, then
                // 10. A time of 08:17 becomes 08:27, whose remainder is 12 min, so the result is
                // 08:27 − 12 − 10 = 08:05.
                long refT = referTime == null ? 0L : ((TimeSpan)referTime).Ticks % round.Ticks;
                if (refT > 0L) refT = round.Ticks - refT;
                DateTime cas = ZaokrouhlenyCas.AddTicks(refT);
                ZaokrouhlenyCas = cas.AddTicks(-(cas.Ticks % round.Ticks) - refT);
                return;
            }

            if (round.Ticks < 0L)
            {
                ZaokrouhlitNahoru(referTime, round.Negate());
                return;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries an Access.Hlaseni and one Access.HlaseniPolozka built from a single flat set of
    /// values. The ListRecord constructor unboxes the Guid and int columns directly, so those
    /// columns must hold values of exactly those types or the casts throw.
    /// </summary>
    [Serializable]
    public class HlaseniHlaseniPolozka
    {
        /// <summary>
        /// Record of notification
        /// </summary>
        public BRILAVIO.BriroVio.Client.Access.Hlaseni HlaseniItem { get; set; }

        /// <summary>
        /// Record of notification item
        /// </summary>
        public BRILAVIO.BriroVio.Client.Access.HlaseniPolozka HlaseniPolozkaItem { get; set; }

        /// <summary>
        /// Konstructur for HlaseniHlaseniPolozka object
        /// </summary>
        public HlaseniHlaseniPolozka(
            Guid idHlaseni,
            string nazev,
            int jazyk,
            string poznamka,
            int klavesa,
            int typ,
            string popis
            )
        {
            // The notification is created with its id first, and its fields are filled in
            // afterwards.
            HlaseniItem = new BRILAVIO.BriroVio.Client.Access.Hlaseni(idHlaseni);
            HlaseniItem.Nazev = nazev;
            HlaseniItem.Jazyk = jazyk;
            HlaseniItem.Poznamka = poznamka;

            // The typed null picks the HlaseniPolozka constructor overload that takes a
            // GlobalniHlaseni, so the item is linked to no global notification.
            HlaseniPolozkaItem = new BRILAVIO.BriroVio.Client.Access.HlaseniPolozka(
                klavesa, typ, popis, (BRILAVIO.BriroVio.Client.Access.GlobalniHlaseni)null);
        }

        /// <summary>
        /// Konstructur for HlaseniHlaseniPolozka object from list record
        /// </summary>
        /// <param name="source"></param>
        public HlaseniHlaseniPolozka(ListRecord source)
            : this(
            (Guid)source.GetColValue("ID_Hlaseni"),
            (string)source.GetColValue("HlaseniNazev"),
            (int)source.GetColValue("Jazyk"),
            (string)source.GetColValue("Poznamka"),
            (int)source.GetColValue("HlaseniPolozkaKlavesa"),
            (int)source.GetColValue("HlaseniPolozkaTyp"),
            (string)source.GetColValue("HlaseniPolozkaPopis")
            )
        { }
    }

    /// <summary>
    /// Text conversion for hour:minute values and the minute cut used by Pruchod.ZaokrouhlenyCas.
    /// </summary>
    public static class Statics
    {
        /// <summary>
        /// Hours are printed as Days * 24 + Hours, with at least hodinyMist digits; seconds are
        /// dropped, not rounded. Example: 1 day 2 h 5 min 40 s gives "26:05". With canNegate, the
        /// magnitude is printed after a "-" for negative values or a "0" otherwise: −1:30 gives
        /// "-01:30" and 1:30 gives "001:30". Both keep the same width.
        /// </summary>
        public static string TimeSpanToString(TimeSpan? value, int hodinyMist, bool canNegate)
        {
            if (value == null) return "";

            // Builds the zero-padding pattern for the hour field; for example, hodinyMist 3 gives
            // "000".
            string zerros = "";
            for (int i = 0; i < hodinyMist; i++) zerros += "0";

            TimeSpan ts = canNegate ? ((TimeSpan)value).Duration() : (TimeSpan)value;
            return
                (canNegate ? (value < TimeSpan.Zero ? "-" : "0") : "") +
                string.Format("{0:" + zerros + "}:{1:00}", ts.Days * 24 + ts.Hours, ts.Minutes);
        }

        public static string TimeSpanToString(TimeSpan? value, bool canNegate)
        {
            return TimeSpanToString(value, 2, canNegate);
        }

        public static string TimeSpanToString(TimeSpan? value)
        {
            return TimeSpanToString(value, 2, false);
        }

        /// <summary>
        /// Splits the trimmed text on ':' and reads integers in turn as hours, minutes and seconds,
        /// stopping at the first part that is not an integer. Parts past the third are parsed but
        /// ignored. Examples: "7:30" gives 07:30:00, and "8:xx:10" gives 08:00:00. TimeSpan
        /// normalises overflow, so "1:90" gives 02:30:00.
        /// </summary>
        public static TimeSpan? StringToTimeSpan(string value, TimeSpan? defValue)
        {
            if (value != null && value.Trim() != "")
            {
                int count = 0;
                int hours = 0;
                int minutes = 0;
                int seconds = 0;

                string[] values = value.Trim().Split(':');

                int i;
                foreach (string s in values)
                {
                    if (!int.TryParse(s, out i)) break;
                    if (count == 0) hours = i;
                    else if (count == 1) minutes = i;
                    else if (count == 2) seconds = i;

                    count++;
                }

                TimeSpan ts = new TimeSpan(hours, minutes, seconds);
                // A zero result falls back to defValue, so "0:00" returns the same value as empty
                // or null input.
                if (ts != TimeSpan.Zero) return ts;
            }

            return defValue;
        }

        /// <summary>
        /// Drops seconds and sub-second ticks. The result's Kind is Unspecified whatever the
        /// input's Kind was.
        /// </summary>
        public static DateTime CutSeconds(DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
        }

    }

    /// <summary>
    /// Časový interval
    /// </summary>
    [Serializable]
    public class TimeSpanInterval
    {
        #region coonstructors

        /// <summary>
        /// Null ends default to 0 and CelyDen (24 h), so (null, null) covers the whole day. Both
        /// values pass through the clamping setters.
        /// </summary>
        public TimeSpanInterval(TimeSpan? zacatek, TimeSpan? konec)
        {
            Zacatek = zacatek != null ? (TimeSpan)zacatek : TimeSpan.Zero;
            Konec = konec != null ? (TimeSpan)konec : CelyDen;
        }

        /// <summary>
        /// Only TimeOfDay is taken from each end and the dates are lost. A range that crosses
        /// midnight ends up with Konec before Zacatek, and an end exactly at midnight becomes 0.
        /// </summary>
        public TimeSpanInterval(DateTimeInterval interval)
        {

            Zacatek = interval.Zacatek.TimeOfDay;
            Konec = interval.Konec.TimeOfDay;
        }

        #endregion

        #region attributes

        private TimeSpan zacatek;
        private TimeSpan konec;

        #endregion

        #region properties

        /// <summary>
        /// Clamped to the range 0 to CelyDen; for example, 25 h is stored as 24 h and −1 h as 0.
        /// Konec is clamped the same way.
        /// </summary>
        public TimeSpan Zacatek
        {
            get { return zacatek; }
            set
            {
                zacatek = value;
                if (zacatek < TimeSpan.Zero) zacatek = TimeSpan.Zero;
                else if (zacatek > CelyDen) zacatek = CelyDen;
            }
        }

        public TimeSpan Konec
        {
            get { return konec; }
            set
            {
                konec = value;
                if (konec < TimeSpan.Zero) konec = TimeSpan.Zero;
                else if (konec > CelyDen) konec = CelyDen;
            }
        }

        /// <summary>
        /// Když se zadá konstrukce (null,null) nastaví se od půlnoci do půlnoci;
        /// </summary>
        public bool JeCelyDen
        {
            // Also true when both ends are equal, so 08:00–08:00 counts as the whole day, just
            // like 00:00–24:00.
            get { return (zacatek == TimeSpan.Zero && konec == CelyDen) || zacatek == konec; }
        }

        #endregion


        /// <summary>
        /// Returns the greater value of the two TimesSpans passed in.
        /// </summary>
        /// <param name="time1">The first TimeSpan</param> 
        /// <param name="time2">The second TimeSpan</param>
        public static TimeSpan MaxTime(TimeSpan time1, TimeSpan time2)
        {
            // When the values are equal, time2 is returned; MinTime behaves the same way.
            return time1 > time2 ? time1 : time2;
        }

        /// <summary>
        /// Returns the lesser of the two TimeSpans passed in.
        /// </summary>
        /// <param name="time1">The first TimeSpan</param>
        /// <param name="time2">The second TimeSpan</param>
        public static TimeSpan MinTime(TimeSpan time1, TimeSpan time2)
        {
            return time1 < time2 ? time1 : time2;
        }

        /// <summary>
        /// Serves both as the default end of an interval and as the upper bound when clamping.
        /// </summary>
        public static TimeSpan CelyDen = new TimeSpan(24, 0, 0);
    }

    /// <summary>
    /// Record of employee
    /// </summary>
    [Serializable]
    public class Zamestnanec : BRILAVIO.BriroVio.Client.BaseObjects.EditRecord
    {
        #region properties

        /// <summary>
        /// Source of this record's description; when it is null the description is empty.
        /// </summary>
        public Client.Base.Osoba Osoba { get; set; }

        #endregion

        /// <summary>
        /// Ignores the description argument and returns the person's description, or "" when Osoba
        /// is null.
        /// </summary>
        public override string SpecialDescription(string description)
        {
            if (Osoba != null) return Osoba.GetDescription();
            return "";
        }

        /// <summary>
        /// Konstructur for Zamestnanec object
        /// </summary>
        /// <param name="id">ID of Zamestnanec record</param>
        public Zamestnanec(Guid id)
            : base(60, id)
        {
            OnConstructor();
        }

        /// <summary>
        /// Konstructur for Zamestnanec object from history
        /// </summary>
        /// <param name="id">ID of Zamestnanec record</param>
        public Zamestnanec(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(60, id, casZmeny, idZmenil, zmenil, history)
        {
            OnConstructor();
        }

        public override string GetDescription()
        {
            // The formatted value is an empty string, and SpecialDescription discards it anyway,
            // so the result depends only on Osoba.
            string description = String.Format("");

            return SpecialDescription(description);
        }


    }



}
