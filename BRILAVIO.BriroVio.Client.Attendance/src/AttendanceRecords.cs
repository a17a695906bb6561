/*
 * Defines the calendar and shift records: local calendars and their holidays, calendar templates
 * with weekday bit masks, shift types, and three shift records that share SmenaZaklad for
 * overtime, lost time, breaks and attached payroll components. Thin link objects each carry one
 * referenced record. Setters report a change through PropertyChanged only when the value differs.
 * The non-trivial logic is in Smena, which places its times of day onto real dates.
 * GetSmluvniSmena picks the day whose contracted start lies nearest to the actual start, and the
 * core, limit and computed intervals are then laid relative to that result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Místní kalendář (agenda 50): typ dne pro každý den týdne (Tyden, bajt TypDne na den) a jazyk svátků.
    /// </summary>
    [Serializable]
    public class MistniKalendar : EditRecord
    {
        private string nazev;
        private int lcid;
        /// <summary>
        /// The week pattern array is compared by reference in its setter. Replacing the array is
        /// reported, but changing its bytes in place is not.
        /// </summary>
        private byte[] tyden;

        /// <summary>
        /// Constructor for a new record; the second form carries change metadata and the history
        /// flag. Both call OnConstructor after the base.
        /// </summary>
        public MistniKalendar(Guid id) : base((int)KodAgenda.MistniKalendar, id) { OnConstructor(); }
        public MistniKalendar(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.MistniKalendar, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public int LCID { get { return lcid; } set { if (lcid != value) { lcid = value; PropertyChanged("LCID"); } } }
        public byte[] Tyden { get { return tyden; } set { if (tyden != value) { tyden = value; PropertyChanged("Tyden"); } } }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Svátek místního kalendáře (agenda 51).
    /// </summary>
    [Serializable]
    public class Svatek : EditRecord
    {
        private string nazev;
        /// <summary>
        /// The holiday date is a full DateTime, and the setter compares the whole value, including
        /// the time of day.
        /// </summary>
        private DateTime datum;
        /// <summary>
        /// Owning local calendar, compared by reference in the setter.
        /// </summary>
        private MistniKalendar dpMistniKalendar;

        public Svatek(Guid id) : base((int)KodAgenda.Svatek, id) { OnConstructor(); }
        public Svatek(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.Svatek, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public DateTime Datum { get { return datum; } set { if (datum != value) { datum = value; PropertyChanged("Datum"); } } }
        public MistniKalendar DpMistniKalendar { get { return dpMistniKalendar; } set { if (dpMistniKalendar != value) { dpMistniKalendar = value; PropertyChanged("DpMistniKalendar"); } } }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Šablona kalendáře (agenda 52): cyklus položek o DelkaCyklu dnech nad místním kalendářem.
    /// </summary>
    [Serializable]
    public class SablonaKalendare : EditRecord
    {
        private string nazev;
        /// <summary>
        /// Number of days in one template cycle; a PolozkaSablony places its shift on a day of this
        /// cycle through PoradiDne.
        /// </summary>
        private int delkaCyklu;
        /// <summary>
        /// VynechatDenVTydnu and PreskocitDenVTydnu are bit masks decoded by the Vynechat* and
        /// Preskocit* properties below.
        /// </summary>
        private int vynechatDenVTydnu;
        private int preskocitDenVTydnu;
        private MistniKalendar dpMistniKalendar;

        public SablonaKalendare(Guid id) : base((int)KodAgenda.SablonaKalendare, id) { OnConstructor(); }
        public SablonaKalendare(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.SablonaKalendare, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public int DelkaCyklu { get { return delkaCyklu; } set { if (delkaCyklu != value) { delkaCyklu = value; PropertyChanged("DelkaCyklu"); } } }
        public int VynechatDenVTydnu { get { return vynechatDenVTydnu; } set { if (vynechatDenVTydnu != value) { vynechatDenVTydnu = value; PropertyChanged("VynechatDenVTydnu"); } } }
        public int PreskocitDenVTydnu { get { return preskocitDenVTydnu; } set { if (preskocitDenVTydnu != value) { preskocitDenVTydnu = value; PropertyChanged("PreskocitDenVTydnu"); } } }

        // Dny v PreskocitDenVTydnu a VynechatDenVTydnu: bit 0 pondělí ... bit 6 neděle, bit 7 svátek.
        public bool PreskocitPondeli { get { return JeDen(preskocitDenVTydnu, 0); } }
        public bool PreskocitUtery { get { return JeDen(preskocitDenVTydnu, 1); } }
        public bool PreskocitStredu { get { return JeDen(preskocitDenVTydnu, 2); } }
        public bool PreskocitCtvrtek { get { return JeDen(preskocitDenVTydnu, 3); } }
        public bool PreskocitPatek { get { return JeDen(preskocitDenVTydnu, 4); } }
        public bool PreskocitSobotu { get { return JeDen(preskocitDenVTydnu, 5); } }
        public bool PreskocitNedeli { get { return JeDen(preskocitDenVTydnu, 6); } }
        public bool PreskocitSvatek { get { return JeDen(preskocitDenVTydnu, 7); } }
        public bool VynechatPondeli { get { return JeDen(vynechatDenVTydnu, 0); } }
        public bool VynechatUtery { get { return JeDen(vynechatDenVTydnu, 1); } }
        public bool VynechatStredu { get { return JeDen(vynechatDenVTydnu, 2); } }
        public bool VynechatCtvrtek { get { return JeDen(vynechatDenVTydnu, 3); } }
        public bool VynechatPatek { get { return JeDen(vynechatDenVTydnu, 4); } }
        public bool VynechatSobotu { get { return JeDen(vynechatDenVTydnu, 5); } }
        public bool VynechatNedeli { get { return JeDen(vynechatDenVTydnu, 6); } }
        public bool VynechatSvatek { get { return JeDen(vynechatDenVTydnu, 7); } }

        /// <summary>
        /// Tests a single bit of the mask. With 129 (bits 0 and 7 set), bits 0 and 7 test true and
        /// bits 1–6 test false, which means Monday and holiday. Bits above 7 are never read by the
        /// properties.
        /// </summary>
        private static bool JeDen(int dny, int bit) { return (dny & (1 << bit)) != 0; }
        public MistniKalendar DpMistniKalendar { get { return dpMistniKalendar; } set { if (dpMistniKalendar != value) { dpMistniKalendar = value; PropertyChanged("DpMistniKalendar"); } } }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Typ směny (agenda 53).
    /// </summary>
    [Serializable]
    public class TypSmeny : EditRecord
    {
        private string nazev;

        /// <summary>
        /// A shift type carries only a name; shifts reference it through DPTypSmeny.
        /// </summary>
        public TypSmeny(Guid id) : base((int)KodAgenda.TypSmeny, id) { OnConstructor(); }
        public TypSmeny(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.TypSmeny, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Pevná přestávka směny (od–do v rámci dne); seznam přestávek se ukládá jako PevnePrestavky
    /// (List&lt;PevnaPrestavka&gt; binárně serializovaný, jak jej čte AgendaSmena).
    /// </summary>
    [Serializable]
    public class PevnaPrestavka
    {
        public TimeSpan Zacatek { get; set; }
        public TimeSpan Konec { get; set; }

        /// <summary>
        /// Přestávky uložené v PevnePrestavky; prázdný seznam, když nejsou žádné.
        /// </summary>
        public static List<PevnaPrestavka> Deserialize(byte[] data)
        {
            // Null or empty input returns a new empty list without invoking the formatter, so
            // callers never get null.
            if (data == null || data.Length == 0) return new List<PevnaPrestavka>();
            // A payload that deserializes to anything other than List<PevnaPrestavka> also gives
            // an empty list, through the as/?? pair. A malformed stream still throws from the
            // formatter.
            using (MemoryStream ms = new MemoryStream(data))
                return (new BinaryFormatter().Deserialize(ms) as List<PevnaPrestavka>) ?? new List<PevnaPrestavka>();
        }
    }

    /// <summary>
    /// Společné časy směny, položky šablony a plánované směny (přesčasy, ztrátový čas, přestávky).
    /// </summary>
    [Serializable]
    public abstract class SmenaZaklad : EditRecord
    {
        /// <summary>
        /// Nullable overtime and lost-time durations, where null means no value is stored.
        /// PrestavkyCelkem is non-nullable and always has a value.
        /// </summary>
        private TimeSpan? prescasPred;
        private TimeSpan? prescasPo;
        private TimeSpan? ztratovyCasPred;
        private TimeSpan? ztratovyCasPo;
        private TimeSpan prestavkyCelkem;
        private byte[] pevnePrestavky;
        private TypSmeny dpTypSmeny;
        /// <summary>
        /// Starts as an empty list, so MzdoveSlozkyList is non-null on a new object unless null is
        /// later assigned. Its property setter stores the value without calling PropertyChanged.
        /// </summary>
        private List<MzdovaSlozkaSetting> mzdoveSlozkyList = new List<MzdovaSlozkaSetting>();

        /// <summary>
        /// The protected constructors take the agenda code from the subclass. SmenaZaklad does not
        /// call OnConstructor itself; each concrete subclass does so after base.
        /// </summary>
        protected SmenaZaklad(int idAgenda, Guid id) : base(idAgenda, id) { }
        protected SmenaZaklad(int idAgenda, Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base(idAgenda, id, casZmeny, idZmenil, zmenil, history) { }

        public TimeSpan? PrescasPred { get { return prescasPred; } set { if (prescasPred != value) { prescasPred = value; PropertyChanged("PrescasPred"); } } }
        public TimeSpan? PrescasPo { get { return prescasPo; } set { if (prescasPo != value) { prescasPo = value; PropertyChanged("PrescasPo"); } } }
        public TimeSpan? ZtratovyCasPred { get { return ztratovyCasPred; } set { if (ztratovyCasPred != value) { ztratovyCasPred = value; PropertyChanged("ZtratovyCasPred"); } } }
        public TimeSpan? ZtratovyCasPo { get { return ztratovyCasPo; } set { if (ztratovyCasPo != value) { ztratovyCasPo = value; PropertyChanged("ZtratovyCasPo"); } } }
        public TimeSpan PrestavkyCelkem { get { return prestavkyCelkem; } set { if (prestavkyCelkem != value) { prestavkyCelkem = value; PropertyChanged("PrestavkyCelkem"); } } }
        /// <summary>
        /// Assigning new bytes is the only way to change the fixed breaks. PrestavkyList
        /// deserializes a fresh list on every read, so edits made to that list are not stored back.
        /// </summary>
        public byte[] PevnePrestavky { get { return pevnePrestavky; } set { if (pevnePrestavky != value) { pevnePrestavky = value; PropertyChanged("PevnePrestavky"); } } }
        public TypSmeny DPTypSmeny { get { return dpTypSmeny; } set { if (dpTypSmeny != value) { dpTypSmeny = value; PropertyChanged("DPTypSmeny"); } } }
        /// <summary>
        /// Second spelling of DPTypSmeny that reads and writes through it. There is therefore one
        /// field, and the notification always names "DPTypSmeny".
        /// </summary>
        public TypSmeny DpTypSmeny { get { return DPTypSmeny; } set { DPTypSmeny = value; } }

        /// <summary>
        /// Pevné přestávky rozbalené z PevnePrestavky.
        /// </summary>
        public List<PevnaPrestavka> PrestavkyList { get { return PevnaPrestavka.Deserialize(pevnePrestavky); } }

        /// <summary>
        /// Nastavení mzdových složek, které směna započítává (plní výpočet docházky).
        /// </summary>
        public List<MzdovaSlozkaSetting> MzdoveSlozkyList { get { return mzdoveSlozkyList; } set { mzdoveSlozkyList = value; } }
    }

    /// <summary>
    /// Směna (agenda 56): smluvní začátek a konec, jádro, limit a dopočítané intervaly jako časy dne.
    /// </summary>
    [Serializable]
    public class Smena : SmenaZaklad
    {
        private string nazev;
        private int dny;
        /// <summary>
        /// Contracted start and end as times of day. An end earlier than the start means the shift
        /// crosses midnight (see NaDen).
        /// </summary>
        private TimeSpan zacatek;
        private TimeSpan konec;
        private TimeSpan celkovaDelka;
        private TimeSpan? delkaProNepritomnost;
        /// <summary>
        /// Core, limit and computed intervals as times of day. Each pair is used only when both
        /// ends are set; otherwise the matching Get* method returns the contracted shift.
        /// </summary>
        private TimeSpan? jadroZacatek, jadroKonec, limitZacatek, limitKonec;
        private TimeSpan? dopocitanyZacatek, dopocitanyKonec, dopocitanyZacatekPreruseni, dopocitanyKonecPreruseni;

        public Smena(Guid id) : base((int)KodAgenda.Smena, id) { OnConstructor(); }
        public Smena(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.Smena, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        /// <summary>Dny v týdnu jako bity (IntToBit).</summary>
        public int Dny { get { return dny; } set { if (dny != value) { dny = value; PropertyChanged("Dny"); } } }
        public TimeSpan Zacatek { get { return zacatek; } set { if (zacatek != value) { zacatek = value; PropertyChanged("Zacatek"); } } }
        public TimeSpan Konec { get { return konec; } set { if (konec != value) { konec = value; PropertyChanged("Konec"); } } }
        public TimeSpan CelkovaDelka { get { return celkovaDelka; } set { if (celkovaDelka != value) { celkovaDelka = value; PropertyChanged("CelkovaDelka"); } } }
        public TimeSpan? DelkaProNepritomnost { get { return delkaProNepritomnost; } set { if (delkaProNepritomnost != value) { delkaProNepritomnost = value; PropertyChanged("DelkaProNepritomnost"); } } }
        public TimeSpan? JadroZacatek { get { return jadroZacatek; } set { if (jadroZacatek != value) { jadroZacatek = value; PropertyChanged("JadroZacatek"); } } }
        public TimeSpan? JadroKonec { get { return jadroKonec; } set { if (jadroKonec != value) { jadroKonec = value; PropertyChanged("JadroKonec"); } } }
        public TimeSpan? LimitZacatek { get { return limitZacatek; } set { if (limitZacatek != value) { limitZacatek = value; PropertyChanged("LimitZacatek"); } } }
        public TimeSpan? LimitKonec { get { return limitKonec; } set { if (limitKonec != value) { limitKonec = value; PropertyChanged("LimitKonec"); } } }
        public TimeSpan? DopocitanyZacatek { get { return dopocitanyZacatek; } set { if (dopocitanyZacatek != value) { dopocitanyZacatek = value; PropertyChanged("DopocitanyZacatek"); } } }
        public TimeSpan? DopocitanyKonec { get { return dopocitanyKonec; } set { if (dopocitanyKonec != value) { dopocitanyKonec = value; PropertyChanged("DopocitanyKonec"); } } }
        public TimeSpan? DopocitanyZacatekPreruseni { get { return dopocitanyZacatekPreruseni; } set { if (dopocitanyZacatekPreruseni != value) { dopocitanyZacatekPreruseni = value; PropertyChanged("DopocitanyZacatekPreruseni"); } } }
        public TimeSpan? DopocitanyKonecPreruseni { get { return dopocitanyKonecPreruseni; } set { if (dopocitanyKonecPreruseni != value) { dopocitanyKonecPreruseni = value; PropertyChanged("DopocitanyKonecPreruseni"); } } }

        /// <summary>
        /// Smluvní interval směny položený ke skutečné směně: ze dnů před, v a po dni začátku
        /// skutečné směny se bere ten, kde smluvní začátek leží nejblíže skutečnému; směna přes
        /// půlnoc končí další den.
        /// </summary>
        public DateTimeInterval GetSmluvniSmena(DateTimeInterval realnaSmena)
        {
            // Start with the day of the actual start, and switch to the previous or next day only
            // when that day's contracted start is strictly closer. Example: contracted
            // 22:00–06:00, actual start 00:30 on day D. The distances are 21.5 h for D, 2.5 h for
            // D−1 and 45.5 h for D+1, so D−1 wins and the result runs from D−1 22:00 to D 06:00.
            DateTime den = realnaSmena.Zacatek.Date;
            foreach (int posun in new[] { -1, 1 })
            {
                DateTime jiny = realnaSmena.Zacatek.Date.AddDays(posun);
                // The strict < keeps the earlier candidate on a tie, so day D wins over D−1 at
                // equal distance and D−1 wins over D+1.
                if ((jiny + zacatek - realnaSmena.Zacatek).Duration() < (den + zacatek - realnaSmena.Zacatek).Duration())
                    den = jiny;
            }
            return NaDen(den + zacatek, zacatek, konec);
        }

        /// <summary>
        /// Each method lays its own pair of times against the contracted shift through Vuci, so all
        /// of them follow the day chosen by GetSmluvniSmena.
        /// </summary>
        public DateTimeInterval GetJadroSmena(DateTimeInterval realnaSmena) { return Vuci(realnaSmena, jadroZacatek, jadroKonec); }
        public DateTimeInterval GetLimitniSmena(DateTimeInterval realnaSmena) { return Vuci(realnaSmena, limitZacatek, limitKonec); }
        public DateTimeInterval GetDopocitany(DateTimeInterval realnaSmena) { return Vuci(realnaSmena, dopocitanyZacatek, dopocitanyKonec); }
        public DateTimeInterval GetDopocitanePreruseni(DateTimeInterval realnaSmena) { return Vuci(realnaSmena, dopocitanyZacatekPreruseni, dopocitanyKonecPreruseni); }

        /// <summary>
        /// Interval zadaný časy dne ke smluvní směně (bez zadaných časů je to smluvní směna sama);
        /// čas, který by ležel víc než 12 hodin před smluvním začátkem, patří do dalšího dne.
        /// </summary>
        private DateTimeInterval Vuci(DateTimeInterval realnaSmena, TimeSpan? zac, TimeSpan? kon)
        {
            DateTimeInterval smluvni = GetSmluvniSmena(realnaSmena);
            // One missing end is enough to fall back to the contracted interval.
            if (!zac.HasValue || !kon.HasValue) return smluvni;
            // The start is placed on the date of the contracted start and moved one day forward
            // only if it falls more than 12 hours before that start; it is never moved back.
            // Example: contracted start D−1 22:00, core from 01:00. D−1 01:00 is earlier than D−1
            // 10:00, so the core starts at D 01:00, and a core end of 05:00 becomes D 05:00.
            DateTime z = smluvni.Zacatek.Date + zac.Value;
            if (z < smluvni.Zacatek.AddHours(-12)) z = z.AddDays(1);
            return NaDen(z, zac.Value, kon.Value);
        }

        private static DateTimeInterval NaDen(DateTime z, TimeSpan zac, TimeSpan kon)
        {
            // The end goes on the start's date and moves to the next day only when it is strictly
            // earlier. So 22:00–06:00 spans midnight, while equal times give a zero-length
            // interval rather than 24 hours.
            DateTime k = z.Date + kon;
            if (k < z) k = k.AddDays(1);
            return new DateTimeInterval(z, k);
        }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Položka šablony kalendáře (agenda 58): směna v PoradiDne dni cyklu šablony.
    /// </summary>
    [Serializable]
    public class PolozkaSablony : SmenaZaklad
    {
        private string nazev;
        /// <summary>
        /// Poradi is optional (int?), while PoradiDne, the day within the template cycle, is always
        /// set.
        /// </summary>
        private int? poradi;
        private int poradiDne;
        /// <summary>
        /// Times of day only; this class holds no date logic for them.
        /// </summary>
        private TimeSpan zacatek;
        private TimeSpan konec;
        private SablonaKalendare dpSablonaKalendare;
        private MzdovaSlozka dpMzdovaSlozka;

        public PolozkaSablony(Guid id) : base((int)KodAgenda.PolozkaSablony, id) { OnConstructor(); }
        public PolozkaSablony(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.PolozkaSablony, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public int? Poradi { get { return poradi; } set { if (poradi != value) { poradi = value; PropertyChanged("Poradi"); } } }
        public int PoradiDne { get { return poradiDne; } set { if (poradiDne != value) { poradiDne = value; PropertyChanged("PoradiDne"); } } }
        public TimeSpan Zacatek { get { return zacatek; } set { if (zacatek != value) { zacatek = value; PropertyChanged("Zacatek"); } } }
        public TimeSpan Konec { get { return konec; } set { if (konec != value) { konec = value; PropertyChanged("Konec"); } } }
        public SablonaKalendare DpSablonaKalendare { get { return dpSablonaKalendare; } set { if (dpSablonaKalendare != value) { dpSablonaKalendare = value; PropertyChanged("DpSablonaKalendare"); } } }
        public MzdovaSlozka DpMzdovaSlozka { get { return dpMzdovaSlozka; } set { if (dpMzdovaSlozka != value) { dpMzdovaSlozka = value; PropertyChanged("DpMzdovaSlozka"); } } }

        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Plánovaná směna (agenda 59): směna na konkrétní datum a čas, z položky šablony.
    /// </summary>
    [Serializable]
    public class PlanovanaSmena : SmenaZaklad
    {
        /// <summary>
        /// Full date-times rather than times of day, so Smena and Interval use them directly with
        /// no midnight adjustment.
        /// </summary>
        private DateTime zacatek;
        /// <summary>
        /// If Konec is earlier than Zacatek, Interval comes out negative.
        /// </summary>
        private DateTime konec;
        private SablonaKalendare dpSablonaKalendare;
        private PolozkaSablony dpPolozkaSablony;
        private MzdovaSlozka dpMzdovaSlozka;

        public PlanovanaSmena(Guid id) : base((int)KodAgenda.PlanovanaSmena, id) { OnConstructor(); }
        public PlanovanaSmena(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.PlanovanaSmena, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        public DateTime Zacatek { get { return zacatek; } set { if (zacatek != value) { zacatek = value; PropertyChanged("Zacatek"); } } }
        public DateTime Konec { get { return konec; } set { if (konec != value) { konec = value; PropertyChanged("Konec"); } } }
        public SablonaKalendare DpSablonaKalendare { get { return dpSablonaKalendare; } set { if (dpSablonaKalendare != value) { dpSablonaKalendare = value; PropertyChanged("DpSablonaKalendare"); } } }
        public PolozkaSablony DpPolozkaSablony { get { return dpPolozkaSablony; } set { if (dpPolozkaSablony != value) { dpPolozkaSablony = value; PropertyChanged("DpPolozkaSablony"); } } }
        public MzdovaSlozka DpMzdovaSlozka { get { return dpMzdovaSlozka; } set { if (dpMzdovaSlozka != value) { dpMzdovaSlozka = value; PropertyChanged("DpMzdovaSlozka"); } } }

        /// <summary>Plánovaný interval směny.</summary>
        public DateTimeInterval Smena { get { return new DateTimeInterval(zacatek, konec); } }
        /// <summary>Délka plánované směny.</summary>
        public TimeSpan Interval { get { return konec - zacatek; } }

        /// <summary>
        /// Formats both ends with the current culture's general short date and time pattern ("g").
        /// </summary>
        public override string GetDescription() { return string.Format("{0:g} - {1:g}", zacatek, konec); }
    }

    /// <summary>
    /// Směna modelu pracovní doby (řádek DpModelSmena).
    /// </summary>
    [Serializable]
    public class ModelSmena : BaseObject
    {
        /// <summary>
        /// Carries a single reference as an auto-property, with no change notification, unlike the
        /// EditRecord types above.
        /// </summary>
        public Smena Smena { get; set; }
    }

    /// <summary>
    /// Model pracovní doby, ve kterém je směna (řádek DpSmenaModel).
    /// </summary>
    [Serializable]
    public class SmenaModel : BaseObject
    {
        /// <summary>
        /// Holds only the referenced model; setting it raises no notification.
        /// </summary>
        public ModelPracovniDoby Model { get; set; }
    }

    /// <summary>
    /// Mzdová složka připojená ke směně, položce šablony, plánované směně nebo modelu.
    /// </summary>
    [Serializable]
    public class DataPropojeniMzdovaSlozka : BaseObject
    {
        /// <summary>
        /// One linked payroll component per instance; the owner holds as many instances as there
        /// are links.
        /// </summary>
        public MzdovaSlozka MzdovaSlozka { get; set; }
    }

    /// <summary>Místní kalendář osoby (řádek DpOsobaMistniKalendar).</summary>
    [Serializable]
    public class OsobaMistniKalendar : BaseObject
    {
        /// <summary>
        /// Holds only the referenced calendar; setting it raises no notification.
        /// </summary>
        public MistniKalendar MistniKalendar { get; set; }
    }

    /// <summary>Model pracovní doby osoby (řádek DpOsobaModelPracovniDoby).</summary>
    [Serializable]
    public class OsobaModelPracovniDoby : BaseObject
    {
        /// <summary>
        /// Holds only the referenced working-time model.
        /// </summary>
        public ModelPracovniDoby Model { get; set; }
    }

    /// <summary>Šablona kalendáře osoby (řádek DpOsobaSablonaKalendare).</summary>
    [Serializable]
    public class OsobaSablonaKalendare : BaseObject
    {
        /// <summary>
        /// Holds only the referenced calendar template.
        /// </summary>
        public SablonaKalendare SablonaKalendare { get; set; }
    }
}
