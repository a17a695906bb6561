/*
 * Exposes the settings of a MzdovaSlozka to attendance calculations. MzdovaSlozkaSetting wraps one
 * MzdovaSlozka and casts its SettingObject to the settings class matching its kind. Its properties
 * return rounding as nullable values, while limits come back with defaults filled in by the Min
 * and Max helpers. The other classes are serializable groups of nullable values, one per kind of
 * component, plus MzdovaSlozkaSouctovaItem, which describes one child of a sum component. Static
 * helpers turn the TypySmen dictionary and the list of sum items into byte arrays with
 * BinaryFormatter, and back again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Nastavení mzdové složky tak, jak je čte výpočet docházky: složka a hodnoty jejího nastavení
    /// (SettingObject) podle typu; nezadané minimum je nula, nezadané maximum neomezené.
    /// </summary>
    [Serializable]
    public class MzdovaSlozkaSetting
    {
        /// <summary>
        /// The constructor does not check for null, but every property dereferences this field. A
        /// null component therefore makes them throw NullReferenceException.
        /// </summary>
        private readonly MzdovaSlozka mzdovaSlozka;

        public MzdovaSlozkaSetting(MzdovaSlozka mzdovaSlozka)
        {
            this.mzdovaSlozka = mzdovaSlozka;
        }

        public MzdovaSlozka MzdovaSlozka { get { return mzdovaSlozka; } }

        /// <summary>
        /// These flags test only Typ. JePruchod can be true while the Pruchod cast below is null,
        /// when SettingObject is missing or of another class; the values then fall back to
        /// defaults.
        /// </summary>
        public bool JePruchod { get { return mzdovaSlozka.Typ == TypSlozky.Pruchod; } }
        public bool JePrescas { get { return mzdovaSlozka.Typ == TypSlozky.Prescas; } }
        public bool JeSmena { get { return mzdovaSlozka.Typ == TypSlozky.Smena; } }

        /// <summary>
        /// The as cast yields null when SettingObject is null or of a different class. Every getter
        /// checks for that null, so a mismatched settings object reads as all defaults and does not
        /// throw.
        /// </summary>
        private MzdovaSlozkaPruchod Pruchod { get { return mzdovaSlozka.SettingObject as MzdovaSlozkaPruchod; } }
        private MzdovaSlozkaPrescas Prescas { get { return mzdovaSlozka.SettingObject as MzdovaSlozkaPrescas; } }
        private MzdovaSlozkaSmena Smena { get { return mzdovaSlozka.SettingObject as MzdovaSlozkaSmena; } }

        /// <summary>
        /// Průchod s uznáním absence se započítává jako práce, i když složka není přítomnost.
        /// </summary>
        public bool JeUznano { get { return Pruchod != null && Pruchod.UznaniAbsence.GetValueOrDefault() != 0; } }

        /// <summary>
        /// Rounding has no default. Null means not set, and callers must handle it themselves.
        /// </summary>
        public TimeSpan? JednotliveZaokrouhleni { get { return Pruchod == null ? null : Pruchod.JednotliveZaokrouhleni; } }
        /// <summary>
        /// Example: with JednotliveMin and JednotliveMax unset, this returns 00:00:00, and
        /// JednotliveMax returns TimeSpan.MaxValue. A length check of min &lt;= x &lt;= max then
        /// passes for every non-negative duration.
        /// </summary>
        public TimeSpan JednotliveMin { get { return Min(Pruchod == null ? null : Pruchod.JednotliveMin); } }
        public TimeSpan JednotliveMax { get { return Max(Pruchod == null ? null : Pruchod.JednotliveMax); } }

        public TimeSpan? PrescasSmenaZaokrouhleni { get { return Prescas == null ? null : Prescas.SmenaZaokrouhleni; } }
        /// <summary>
        /// The limits before and after the shift are separate values, and each gets its own
        /// default.
        /// </summary>
        public TimeSpan PrescasSmenaMinPred { get { return Min(Prescas == null ? null : Prescas.SmenaMinPred); } }
        public TimeSpan PrescasSmenaMinPo { get { return Min(Prescas == null ? null : Prescas.SmenaMinPo); } }
        public TimeSpan PrescasSmenaMaxPred { get { return Max(Prescas == null ? null : Prescas.SmenaMaxPred); } }
        public TimeSpan PrescasSmenaMaxPo { get { return Max(Prescas == null ? null : Prescas.SmenaMaxPo); } }

        public TimeSpan? SmenaSmenaZaokrouhleni { get { return Smena == null ? null : Smena.SmenaZaokrouhleni; } }
        /// <summary>
        /// Same pattern for a shift component: a missing SmenaMin reads as zero and a missing
        /// SmenaMax reads as unlimited.
        /// </summary>
        public TimeSpan SmenaSmenaMin { get { return Min(Smena == null ? null : Smena.SmenaMin); } }
        public TimeSpan SmenaSmenaMax { get { return Max(Smena == null ? null : Smena.SmenaMax); } }

        /// <summary>
        /// These helpers only fill in defaults; they do not compare values. Max(null) is
        /// TimeSpan.MaxValue, so adding any positive TimeSpan to it throws OverflowException.
        /// </summary>
        private static TimeSpan Min(TimeSpan? value) { return value ?? TimeSpan.Zero; }
        private static TimeSpan Max(TimeSpan? value) { return value ?? TimeSpan.MaxValue; }

        /// <summary>
        /// Typy směn (id typu směny -> dny, ke kterým se složka započítává) pro sloupec TypySmen;
        /// null zůstává null.
        /// </summary>
        public static byte[] SerializeTypySmen(Dictionary<Guid, TypZapocitaniDne> typySmen) { return Serialize(typySmen); }
        /// <summary>
        /// Returns null for both a null and a zero-length array, so a stored empty column reads the
        /// same as a missing one.
        /// </summary>
        public static Dictionary<Guid, TypZapocitaniDne> DeserializeTypySmen(byte[] data) { return Deserialize<Dictionary<Guid, TypZapocitaniDne>>(data); }

        /// <summary>
        /// Podřízené složky součtové složky pro sloupec Slozky; null zůstává null.
        /// </summary>
        public static byte[] SerializeSouctoveSlozky(List<MzdovaSlozkaSouctovaItem> slozky) { return Serialize(slozky); }
        /// <summary>
        /// Same null and empty handling as DeserializeTypySmen. A payload of another type also
        /// yields null.
        /// </summary>
        public static List<MzdovaSlozkaSouctovaItem> DeserializeSouctoveSlozky(byte[] data) { return Deserialize<List<MzdovaSlozkaSouctovaItem>>(data); }

        /// <summary>
        /// A null value returns null and produces no stream, so a missing value is stored as null
        /// rather than as serialized bytes. Otherwise BinaryFormatter writes the whole object
        /// graph. Every type in that graph must be [Serializable], or Serialize throws
        /// SerializationException.
        /// </summary>
        private static byte[] Serialize(object value)
        {
            if (value == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The cast uses as, so a payload that holds a different type returns null instead of
        /// throwing. Malformed bytes still throw from Deserialize.
        /// </summary>
        private static T Deserialize<T>(byte[] data) where T : class
        {
            if (data == null || data.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(data))
                return new BinaryFormatter().Deserialize(ms) as T;
        }
    }

    /// <summary>Nastavení průchodové složky.</summary>
    [Serializable]
    public class MzdovaSlozkaPruchod
    {
        /// <summary>
        /// Platnost, the Prenos values, Schvalovat and TypySmen repeat in each settings class. Each
        /// class keeps its own copy; there is no shared base type.
        /// </summary>
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public Dictionary<Guid, TypZapocitaniDne> TypySmen { get; set; }
        public TimeSpan? DopocetDolni { get; set; }
        public bool? DopocetDolniFond { get; set; }
        public bool? DopocetDolniJadro { get; set; }
        public bool? DopocetDolniLimit { get; set; }
        public bool? DopocetDolniPevny { get; set; }
        public bool? DopocetDolniPreruseni { get; set; }
        public bool? DopocetDolniPrumernyFond { get; set; }
        public bool? DopocetDolniSmluvni { get; set; }
        public bool? DopocetDolniUrceny { get; set; }
        public TimeSpan? DopocetHorni { get; set; }
        public bool? DopocetHorniFond { get; set; }
        public bool? DopocetHorniJadro { get; set; }
        public bool? DopocetHorniLimit { get; set; }
        public bool? DopocetHorniPevny { get; set; }
        public bool? DopocetHorniPreruseni { get; set; }
        public bool? DopocetHorniPrumernyFond { get; set; }
        public bool? DopocetHorniSmluvni { get; set; }
        public bool? DopocetHorniUrceny { get; set; }
        public TimeSpan? JednotliveMax { get; set; }
        public TimeSpan? JednotliveMin { get; set; }
        public TimeSpan? JednotliveZaokrouhleni { get; set; }
        public bool? Kopirovat { get; set; }
        public TimeSpan? MaxPoSmene { get; set; }
        public TimeSpan? MaxPredSmenou { get; set; }
        public TimeSpan? MaxSPritomnosti { get; set; }
        public bool? NulovatFond { get; set; }
        public bool? OmezeniDleDopoctu { get; set; }
        public TimeSpan? PlanDolniCas { get; set; }
        public bool? PlanFond { get; set; }
        public TimeSpan? PlanHorniCas { get; set; }
        public bool? PlanJadro { get; set; }
        public bool? PlanLimit { get; set; }
        public bool? PlanPrumernyFond { get; set; }
        public bool? PlanSmluvni { get; set; }
        public bool? PocitatDny { get; set; }
        public bool? SmenaCela { get; set; }
        public bool? SmenaFond { get; set; }
        public TimeSpan? SmenaMax { get; set; }
        public TimeSpan? SmenaMin { get; set; }
        public bool? SmenaPrumernyFond { get; set; }
        public bool? SmenaPul { get; set; }
        public TimeSpan? SmenaZaokrouhleni { get; set; }
        /// <summary>
        /// A byte rather than a flag. JeUznano treats null as 0, so only a non-zero value counts.
        /// </summary>
        public byte? UznaniAbsence { get; set; }
        public bool? Vyskyt { get; set; }
        public bool? ZakazatPrestavku { get; set; }
        public TimeSpan? ZaokrKonce { get; set; }
        public TimeSpan? ZaokrZacatku { get; set; }
        public bool? ZarovnaniDen { get; set; }
        public bool? ZarovnaniDenPul { get; set; }
        public TimeSpan? ZarovnaniMinDelka { get; set; }
        public bool? ZarovnaniPodil { get; set; }
        public bool? ZarovnaniPulDen { get; set; }
    }

    /// <summary>Nastavení přesčasové složky.</summary>
    [Serializable]
    public class MzdovaSlozkaPrescas
    {
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public Dictionary<Guid, TypZapocitaniDne> TypySmen { get; set; }
        public bool? DelitDoDnu { get; set; }
        public TimeSpan? Zacatek { get; set; }
        public TimeSpan? Konec { get; set; }
        public bool? PoKonci { get; set; }
        public bool? PredZacatkem { get; set; }
        public TimeSpan? SmenaMaxPo { get; set; }
        public TimeSpan? SmenaMaxPred { get; set; }
        public TimeSpan? SmenaMinPo { get; set; }
        public TimeSpan? SmenaMinPred { get; set; }
        public TimeSpan? SmenaZaokrouhleni { get; set; }
        public bool? Vyskyt { get; set; }
    }

    /// <summary>Nastavení složky směny.</summary>
    [Serializable]
    public class MzdovaSlozkaSmena
    {
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public Dictionary<Guid, TypZapocitaniDne> TypySmen { get; set; }
        public bool? DelitDoDnu { get; set; }
        public bool? JakoJadro { get; set; }
        public bool? JakoLimit { get; set; }
        public bool? JakoSmluvni { get; set; }
        public bool? JenSmena { get; set; }
        public TimeSpan? Zacatek { get; set; }
        public TimeSpan? Konec { get; set; }
        public TimeSpan? SmenaMax { get; set; }
        public TimeSpan? SmenaMin { get; set; }
        public TimeSpan? SmenaZaokrouhleni { get; set; }
        public bool? Vyskyt { get; set; }
    }

    /// <summary>Nastavení složky ztíženého prostředí.</summary>
    [Serializable]
    public class MzdovaSlozkaZtizeneProstredi
    {
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public Dictionary<Guid, TypZapocitaniDne> TypySmen { get; set; }
        public TimeSpan? Cas { get; set; }
        public int? Dny { get; set; }
        public decimal? Penize { get; set; }
    }

    /// <summary>Nastavení ručně zadávané složky.</summary>
    [Serializable]
    public class MzdovaSlozkaRucni
    {
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public TimeSpan? Cas { get; set; }
        public int? Dny { get; set; }
        public decimal? Penize { get; set; }
    }

    /// <summary>Nastavení součtové složky: podřízené složky (Slozky) s koeficienty a meze součtu.</summary>
    [Serializable]
    public class MzdovaSlozkaSouctova
    {
        /// <summary>
        /// Starts as an empty list, but the setter accepts null. Code that assigns Slozky can leave
        /// it null, and readers must check for that.
        /// </summary>
        private List<MzdovaSlozkaSouctovaItem> slozky = new List<MzdovaSlozkaSouctovaItem>();
        public List<MzdovaSlozkaSouctovaItem> Slozky { get { return slozky; } set { slozky = value; } }
        public int? Platnost { get; set; }
        public bool? PovolitPrenos { get; set; }
        public int? PrenosTrvanlivost { get; set; }
        public byte? PrenosTyp { get; set; }
        public bool? Schvalovat { get; set; }
        public Dictionary<Guid, TypZapocitaniDne> TypySmen { get; set; }
        public byte? AdHocKDatu { get; set; }
        public bool? AdHocRozliseni { get; set; }
        public int? AdHocSoucet { get; set; }
        public TimeSpan? CasMax { get; set; }
        public TimeSpan? CasMin { get; set; }
        public TimeSpan? CasZaokrouhleni { get; set; }
        public float? DnyMax { get; set; }
        public float? DnyMin { get; set; }
        public int? DnyZaokrouhleni { get; set; }
        public bool? Kumulativni { get; set; }
        public decimal? PenizeMax { get; set; }
        public decimal? PenizeMin { get; set; }
        public int? PenizeZaokrouhleni { get; set; }
        public byte? Sledovat { get; set; }
        public int? VyskytMax { get; set; }
        public int? VyskytMin { get; set; }

        /// <summary>Období sledování součtu (bajt Sledovat).</summary>
        public TypSledovatSoucty? TypSledovatSoucty
        {
            // The byte is cast straight to the enum with no range check. A byte that matches no
            // defined member still converts to an undefined enum value.
            get { return Sledovat.HasValue ? (TypSledovatSoucty?)Sledovat.Value : null; }
            set { Sledovat = value.HasValue ? (byte?)value.Value : null; }
        }

        /// <summary>
        /// Stored in the AdHocKDatu byte, with the same unchecked cast in both directions.
        /// </summary>
        public TypPocitatKeDni? TypPocitatKeDni
        {
            get { return AdHocKDatu.HasValue ? (TypPocitatKeDni?)AdHocKDatu.Value : null; }
            set { AdHocKDatu = value.HasValue ? (byte?)value.Value : null; }
        }
    }

    /// <summary>
    /// Podřízená složka součtové složky: s jakými koeficienty se čas, dny a peníze přičítají.
    /// </summary>
    [Serializable]
    public class MzdovaSlozkaSouctovaItem
    {
        /// <summary>
        /// Sets every value except IdSpojeni, which keeps its default until it is assigned
        /// separately.
        /// </summary>
        public MzdovaSlozkaSouctovaItem(Guid mzdovaSlozkaID, bool pricitat, decimal koefCas, decimal koefDny, decimal koefPenize, bool vyskyt, int poradi)
        {
            MzdovaSlozkaID = mzdovaSlozkaID;
            Pricitat = pricitat;
            KoefCas = koefCas;
            KoefDny = koefDny;
            KoefPenize = koefPenize;
            Vyskyt = vyskyt;
            Poradi = poradi;
        }

        public Guid IdSpojeni { get; set; }
        public Guid MzdovaSlozkaID { get; set; }
        public bool Pricitat { get; set; }
        public decimal KoefCas { get; set; }
        public decimal KoefDny { get; set; }
        public decimal KoefPenize { get; set; }
        public bool Vyskyt { get; set; }
        public int Poradi { get; set; }

        /// <summary>
        /// Because this field is NonSerialized, it is null after deserialization and only
        /// MzdovaSlozkaID survives. The object must be looked up again by that id before use.
        /// </summary>
        [NonSerialized]
        private MzdovaSlozka mzdovaSlozka;

        /// <summary>Sčítaná složka, načtená klientem pro zobrazení a kontrolu období (neukládá se).</summary>
        public MzdovaSlozka MzdovaSlozka { get { return mzdovaSlozka; } set { mzdovaSlozka = value; } }
    }
}
