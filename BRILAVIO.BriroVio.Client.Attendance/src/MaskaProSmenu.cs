/*
 * Holds the time mask of one shift on one calendar day: the contract, core and limit intervals,
 * the computed intervals, the actual interval, overtime and lost-time allowances, breaks and
 * wage-component settings. Each constructor fills the mask from a different source: a shift
 * template, a planned shift, or a bare actual interval. Later steps read and adjust the mask
 * through its properties. The ModelPracovniDoby and the wage-component list are not serialized, so
 * after deserialization both are null until they are set again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    [Serializable]
    public class MaskaProSmenu
    {
        #region Attributes

        private DateTimeInterval smluvni;
        private DateTimeInterval jadro;
        private DateTimeInterval limit;
        private TimeSpan celkovaDelka;

        private DateTimeInterval dopocitany;
        private DateTimeInterval dopocitanePreruseni;

        private TimeSpan? prescasPred;
        private TimeSpan? prescasPo;
        private TimeSpan? ztratovyCasPred;
        private TimeSpan? ztratovyCasPo;

        /// <summary>
        /// Excluded from serialization, so it is null after deserialization until MzdoveSlozkyList
        /// is assigned.
        /// </summary>
        [NonSerialized]
        private List<MzdovaSlozkaSetting> mzdoveSlozkyList;
        private List<PevnaPrestavka> prestavkyList;

        private TimeSpan prestavkyCelkem;

        private Guid mzdovaSlozkaID;

        private DateTimeInterval realnaSmena;
        private TypZpracovatSmenu zpracovatSmenu;

        private bool delena;
        private Guid? typSmenyID;

        #endregion

        /// <summary>
        /// Used only as the fallback source for lost time. It is not serialized and has no setter,
        /// so it stays null after deserialization.
        /// </summary>
        [NonSerialized]
        private ModelPracovniDoby model;

        public KalendarniDen Den { get; set; }
        public CastkovyInterval PrvniInterval { get; set; }
        public CastkovyInterval DruhyInterval { get; set; }

        /// <summary>
        /// Starts at the first part's rounded start and ends at the second part's rounded end, or
        /// at the first part's rounded end when there is no second part. PrvniInterval must be set
        /// first. For example, parts 06:00–10:00 and 10:30–14:30 give 06:00–14:30.
        /// </summary>
        public DateTimeInterval RealnyInterval
        {
            get { return new DateTimeInterval(PrvniInterval.ZaokrZacatek, DruhyInterval != null ? DruhyInterval.ZaokrKonec : PrvniInterval.ZaokrKonec); }
        }

        public virtual Guid? TypSmenyID
        {
            get { return typSmenyID; }
            set { typSmenyID = value; }
        }

        /// <summary>
        /// Leaves every field at its default value. The list properties stay null until they are
        /// assigned.
        /// </summary>
        public MaskaProSmenu()
        { }

        /// <summary>
        /// With an actual interval, the shift derives all five intervals from it. Without one, the
        /// contract interval is the day's date plus the shift's start and end times. The actual
        /// interval is then set equal to that contract interval.
        /// </summary>
        public MaskaProSmenu(ModelPracovniDoby model, Smena smena, DateTimeInterval? realnaSmena, KalendarniDen den)
        {
            if (realnaSmena.HasValue)
            {
                this.smluvni = smena.GetSmluvniSmena(realnaSmena.Value);
                this.jadro = smena.GetJadroSmena(realnaSmena.Value);
                this.limit = smena.GetLimitniSmena(realnaSmena.Value);

                this.dopocitany = smena.GetDopocitany(realnaSmena.Value);
                this.dopocitanePreruseni = smena.GetDopocitanePreruseni(realnaSmena.Value);
            }
            else
            {
                this.smluvni = new DateTimeInterval(den.Zacatek.Date + smena.Zacatek, den.Zacatek.Date + smena.Konec);
                // Handles an overnight shift. For example, 22:00–06:00 would otherwise end before
                // it starts, so the end moves to 06:00 of the next day. DateTimeInterval is a
                // struct, and this call changes the field in place.
                if (this.smluvni.Zacatek > this.smluvni.Konec)
                    this.smluvni.KonecAddDays(1);
                realnaSmena = this.smluvni;

                this.jadro = smena.GetJadroSmena(this.smluvni);
                this.limit = smena.GetLimitniSmena(this.smluvni);

                this.dopocitany = smena.GetDopocitany(this.smluvni);
                this.dopocitanePreruseni = smena.GetDopocitanePreruseni(this.smluvni);
            }

            this.celkovaDelka = smena.CelkovaDelka;

            this.prescasPred = smena.PrescasPred;
            this.prescasPo = smena.PrescasPo;
            this.ztratovyCasPred = smena.ZtratovyCasPred;
            this.ztratovyCasPo = smena.ZtratovyCasPo;

            this.mzdoveSlozkyList = smena.MzdoveSlozkyList;
            this.prestavkyList = smena.PrestavkyList;
            this.prestavkyCelkem = smena.PrestavkyCelkem;

            this.mzdovaSlozkaID = MzdovaSlozka.MSZakladniPruchod;
            this.typSmenyID = smena.DPTypSmeny.IdRecord;
            this.realnaSmena = realnaSmena.Value;
            this.zpracovatSmenu = TypZpracovatSmenu.Zacatek;
            this.delena = false;

            this.model = model;
            this.Den = den;
        }

        /// <summary>
        /// Every interval is copied from the planned shift's interval. The wage component comes
        /// from the planned shift rather than the default. A missing actual interval becomes
        /// DateTimeInterval.Empty.
        /// </summary>
        public MaskaProSmenu(ModelPracovniDoby model, PlanovanaSmena smena, DateTimeInterval? realnaSmena, KalendarniDen den)
        {
            this.smluvni = smena.Smena;
            // Reads the Smluvni property, so the smluvni field has to be assigned on the line
            // before.
            this.jadro = this.Smluvni;
            this.limit = this.Smluvni;

            this.celkovaDelka = smena.Interval;

            this.dopocitany = this.Smluvni;
            this.dopocitanePreruseni = this.Smluvni;

            this.prescasPred = smena.PrescasPred;
            this.prescasPo = smena.PrescasPo;
            this.ztratovyCasPred = smena.ZtratovyCasPred;
            this.ztratovyCasPo = smena.ZtratovyCasPo;

            this.mzdoveSlozkyList = smena.MzdoveSlozkyList;
            this.prestavkyList = smena.PrestavkyList;
            this.prestavkyCelkem = smena.PrestavkyCelkem;

            this.mzdovaSlozkaID = smena.DpMzdovaSlozka.IdRecord;
            this.typSmenyID = smena.DPTypSmeny.IdRecord;
            this.realnaSmena = realnaSmena.HasValue ? realnaSmena.Value : DateTimeInterval.Empty;
            this.zpracovatSmenu = TypZpracovatSmenu.Zacatek;

            this.delena = false;
            this.model = model;
            this.Den = den;
        }

        /// <summary>
        /// Builds a mask with no shift template. All intervals equal the actual interval, and the
        /// break list is empty. CelkovaDelka and PrestavkyCelkem stay zero and TypSmenyID stays
        /// null. The overtime and lost-time fields also stay null, so their getters fall back to
        /// zero or to the model.
        /// </summary>
        public MaskaProSmenu(ModelPracovniDoby model, DateTimeInterval realnaSmena, List<MzdovaSlozkaSetting> mzdoveSlozkyList, KalendarniDen den)
        {
            this.smluvni = realnaSmena;
            this.jadro = this.Smluvni;
            this.limit = this.Smluvni;
            this.dopocitany = this.Smluvni;
            this.dopocitanePreruseni = this.Smluvni;

            this.mzdoveSlozkyList = mzdoveSlozkyList;
            this.prestavkyList = new List<PevnaPrestavka>();

            this.mzdovaSlozkaID = MzdovaSlozka.MSZakladniPruchod;
            this.realnaSmena = realnaSmena;
            this.zpracovatSmenu = TypZpracovatSmenu.Zacatek;

            this.delena = false;

            this.model = model;
            this.Den = den;
        }

        #region Properties

        public DateTimeInterval Smluvni
        {
            get { return smluvni; }
            set { smluvni = value; }
        }

        public DateTimeInterval Jadro
        {
            get { return jadro; }
            set { jadro = value; }
        }

        public DateTimeInterval Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public virtual TimeSpan CelkovaDelka
        {
            get { return celkovaDelka; }
            set { celkovaDelka = value; }
        }

        public DateTimeInterval Dopocitany
        {
            get { return dopocitany; }
            set { dopocitany = value; }
        }

        public DateTimeInterval DopocitanePreruseni
        {
            get { return dopocitanePreruseni; }
            set { dopocitanePreruseni = value; }
        }

        public virtual TimeSpan PrescasPred
        {
            // A null value reads as zero. Once the setter has run, the field always holds a value.
            get { return prescasPred ?? TimeSpan.Zero; }
            set { this.prescasPred = value; }
        }

        public virtual TimeSpan PrescasPo
        {
            get { return prescasPo ?? TimeSpan.Zero; }
            set { this.prescasPo = value; }
        }

        public virtual TimeSpan ZtratovyCasPred
        {
            get
            {
                // Falls back from the shift's own value to the model's, and to zero when there is
                // no model.
                if (this.ztratovyCasPred.HasValue)
                    return this.ztratovyCasPred.Value;
                else
                    return this.model?.ZtratovyCasPred ?? TimeSpan.Zero;
            }
            set { this.ztratovyCasPred = value; }
        }

        public virtual TimeSpan ZtratovyCasPo
        {
            get
            {
                if (this.ztratovyCasPo.HasValue)
                    return this.ztratovyCasPo.Value;
                else
                    return this.model?.ZtratovyCasPo ?? TimeSpan.Zero;
            }
            set { this.ztratovyCasPo = value; }
        }

        public bool IsPlanNull
        {
            // True when the contract interval is empty, for example a planned shift without an
            // interval, or the bare-interval constructor given an empty interval.
            get { return smluvni.JePrazdny; }
        }

        public DateTimeInterval RealnaSmena
        {
            get { return realnaSmena; }
            set { realnaSmena = value; }
        }

        public Guid MzdovaSlozkaID
        {
            get { return mzdovaSlozkaID; }
            set { mzdovaSlozkaID = value; }
        }

        public TypZpracovatSmenu ZpracovatSmenu
        {
            get { return zpracovatSmenu; }
            set { zpracovatSmenu = value; }
        }

        public List<PevnaPrestavka> PrestavkyList
        {
            get { return prestavkyList; }
            set { prestavkyList = value; }
        }

        public virtual TimeSpan PrestavkyCelkem
        {
            get { return prestavkyCelkem; }
            set { prestavkyCelkem = value; }
        }

        public List<MzdovaSlozkaSetting> MzdoveSlozkyList
        {
            get { return mzdoveSlozkyList; }
            set { mzdoveSlozkyList = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Needs MzdoveSlozkyList to be non-null. Returns null when no setting has the given ID.
        /// SingleOrDefault throws InvalidOperationException if two settings share that ID.
        /// </summary>
        public MzdovaSlozkaSetting MSSetting(Guid mzdovaSlozkaID)
        {
            return this.MzdoveSlozkyList.SingleOrDefault(item => item.MzdovaSlozka.IdRecord == mzdovaSlozkaID);
        }

        /// <summary>
        /// DateTimeInterval is a struct, so changing the value returned by the RealnaSmena property
        /// would only change a copy. This method and RealnaSmenaSetKonec change the stored field
        /// itself.
        /// </summary>
        public void RealnaSmenaSetZacatek(DateTime value)
        {
            this.realnaSmena.SetZacatek(value);
        }

        public void RealnaSmenaSetKonec(DateTime value)
        {
            this.realnaSmena.SetKonec(value);
        }

        /// <summary>
        /// Every constructor that takes arguments sets this to false. Only the setter changes it
        /// afterwards.
        /// </summary>
        public bool Delena
        {
            get { return delena; }
            set { delena = value; }
        }
        #endregion
    }
}
