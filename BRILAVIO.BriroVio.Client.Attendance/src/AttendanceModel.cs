/*
 * Defines two editable record types of the attendance domain. The working-time model is a flat set
 * of shift-processing settings. In the payroll component, the type, setting object, value, sum
 * period and parent component live in a separate MzdovaSlozkaSettingHolder rather than in fields
 * of the record. Every setter compares the new value with the stored one and calls PropertyChanged
 * with the property name only when they differ, so assigning the same value again is silent. Both
 * types pass their agenda code to the EditRecord base, call OnConstructor afterwards, and return
 * Nazev from GetDescription.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Model pracovní doby (agenda 55): fondy, zaokrouhlení, tolerance a pravidla zpracování směn.
    /// </summary>
    [Serializable]
    public class ModelPracovniDoby : EditRecord
    {
        /// <summary>
        /// Backing fields for the properties below; in this class they are written only through
        /// those setters, so every stored change is reported.
        /// </summary>
        private string nazev;
        /// <summary>
        /// FondSmeny, MaxSmena and MaximumPredPrestavkou are non-nullable and always hold a value.
        /// The other durations are nullable, so null is a separate state from TimeSpan.Zero.
        /// </summary>
        private TimeSpan fondSmeny;
        private TimeSpan? prumernyDenniFond;
        private TimeSpan maxSmena;
        private TimeSpan? minimumProZapocet;
        private TimeSpan? zaokrZacatek;
        private TimeSpan? zaokrKonec;
        private TimeSpan? zaokrPreruseni;
        private TimeSpan? zaokrSmena;
        private TimeSpan? zaokrAbsence;
        private TimeSpan? zaokrPozdniPrichod;
        private TimeSpan? zaokrPredcasnyOdchod;
        private TimeSpan? ztratovyCasPred;
        private TimeSpan? ztratovyCasPo;
        private TimeSpan? nepritomnostMax;
        private TimeSpan? tolerancePrichodu;
        private TimeSpan? toleranceOdchodu;
        private TimeSpan? minimumPredPrestavkou;
        private TimeSpan maximumPredPrestavkou;
        private TimeSpan? presahProPrestavku;
        private TimeSpan? maxPrescasTyden;
        private TimeSpan? maxPrescasMesic;
        /// <summary>
        /// Raw bytes of the plugin; see the Plugin property for how changes to it are detected.
        /// </summary>
        private byte[] plugin;
        /// <summary>
        /// The boolean switches are plain flags whose field default is false.
        /// </summary>
        private bool druhaSmenaJakoPrescas;
        private bool jenKrajniPruchody;
        private bool nahradaDalsiDen;
        private bool nahrazeniAbsencePo;
        private bool nahrazeniAbsencePred;
        private bool nedopocitavatSmenu;
        private bool neparovatPruchody;
        private bool prestavkaDleSmeny;
        private bool sledovatTydenniFond;
        private bool zaokrRelativne;
        private bool zapocistBezSalda;
        private bool zapocitatPrestavku;
        /// <summary>
        /// Counts and processing modes are stored as bytes, so they range from 0 to 255. The
        /// nullable ZpracovatSmenu* variants can also hold no value at all.
        /// </summary>
        private byte maxPrestavek;
        private TimeSpan? delkaPrestavky;
        private TimeSpan? minCastPrestavky;
        private byte zpracovatSmenuPodle;
        private byte? zpracovatSmenuMesic;
        private byte? zpracovatSmenuNe;
        private byte? zpracovatSmenuSo;
        private byte? zpracovatSmenuSv;

        /// <summary>
        /// Setter pattern used throughout: compare, store, then call PropertyChanged with the
        /// property name as a string literal. Nothing ties that literal to the property, so it has
        /// to be renamed together with the property.
        /// </summary>
        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public TimeSpan FondSmeny { get { return fondSmeny; } set { if (fondSmeny != value) { fondSmeny = value; PropertyChanged("FondSmeny"); } } }
        /// <summary>
        /// For TimeSpan? the lifted != treats null and any value as different, so switching between
        /// null and zero is reported as a change.
        /// </summary>
        public TimeSpan? PrumernyDenniFond { get { return prumernyDenniFond; } set { if (prumernyDenniFond != value) { prumernyDenniFond = value; PropertyChanged("PrumernyDenniFond"); } } }
        public TimeSpan MaxSmena { get { return maxSmena; } set { if (maxSmena != value) { maxSmena = value; PropertyChanged("MaxSmena"); } } }
        public TimeSpan? MinimumProZapocet { get { return minimumProZapocet; } set { if (minimumProZapocet != value) { minimumProZapocet = value; PropertyChanged("MinimumProZapocet"); } } }
        public TimeSpan? ZaokrZacatek { get { return zaokrZacatek; } set { if (zaokrZacatek != value) { zaokrZacatek = value; PropertyChanged("ZaokrZacatek"); } } }
        public TimeSpan? ZaokrKonec { get { return zaokrKonec; } set { if (zaokrKonec != value) { zaokrKonec = value; PropertyChanged("ZaokrKonec"); } } }
        public TimeSpan? ZaokrPreruseni { get { return zaokrPreruseni; } set { if (zaokrPreruseni != value) { zaokrPreruseni = value; PropertyChanged("ZaokrPreruseni"); } } }
        public TimeSpan? ZaokrSmena { get { return zaokrSmena; } set { if (zaokrSmena != value) { zaokrSmena = value; PropertyChanged("ZaokrSmena"); } } }
        public TimeSpan? ZaokrAbsence { get { return zaokrAbsence; } set { if (zaokrAbsence != value) { zaokrAbsence = value; PropertyChanged("ZaokrAbsence"); } } }
        public TimeSpan? ZaokrPozdniPrichod { get { return zaokrPozdniPrichod; } set { if (zaokrPozdniPrichod != value) { zaokrPozdniPrichod = value; PropertyChanged("ZaokrPozdniPrichod"); } } }
        public TimeSpan? ZaokrPredcasnyOdchod { get { return zaokrPredcasnyOdchod; } set { if (zaokrPredcasnyOdchod != value) { zaokrPredcasnyOdchod = value; PropertyChanged("ZaokrPredcasnyOdchod"); } } }
        public TimeSpan? ZtratovyCasPred { get { return ztratovyCasPred; } set { if (ztratovyCasPred != value) { ztratovyCasPred = value; PropertyChanged("ZtratovyCasPred"); } } }
        public TimeSpan? ZtratovyCasPo { get { return ztratovyCasPo; } set { if (ztratovyCasPo != value) { ztratovyCasPo = value; PropertyChanged("ZtratovyCasPo"); } } }
        public TimeSpan? NepritomnostMax { get { return nepritomnostMax; } set { if (nepritomnostMax != value) { nepritomnostMax = value; PropertyChanged("NepritomnostMax"); } } }
        public TimeSpan? TolerancePrichodu { get { return tolerancePrichodu; } set { if (tolerancePrichodu != value) { tolerancePrichodu = value; PropertyChanged("TolerancePrichodu"); } } }
        public TimeSpan? ToleranceOdchodu { get { return toleranceOdchodu; } set { if (toleranceOdchodu != value) { toleranceOdchodu = value; PropertyChanged("ToleranceOdchodu"); } } }
        public TimeSpan? MinimumPredPrestavkou { get { return minimumPredPrestavkou; } set { if (minimumPredPrestavkou != value) { minimumPredPrestavkou = value; PropertyChanged("MinimumPredPrestavkou"); } } }
        public TimeSpan MaximumPredPrestavkou { get { return maximumPredPrestavkou; } set { if (maximumPredPrestavkou != value) { maximumPredPrestavkou = value; PropertyChanged("MaximumPredPrestavkou"); } } }
        public TimeSpan? PresahProPrestavku { get { return presahProPrestavku; } set { if (presahProPrestavku != value) { presahProPrestavku = value; PropertyChanged("PresahProPrestavku"); } } }
        public TimeSpan? MaxPrescasTyden { get { return maxPrescasTyden; } set { if (maxPrescasTyden != value) { maxPrescasTyden = value; PropertyChanged("MaxPrescasTyden"); } } }
        public TimeSpan? MaxPrescasMesic { get { return maxPrescasMesic; } set { if (maxPrescasMesic != value) { maxPrescasMesic = value; PropertyChanged("MaxPrescasMesic"); } } }
        /// <summary>
        /// The array is compared by reference. Assigning another array with identical content still
        /// counts as a change, while editing the stored array in place raises nothing.
        /// </summary>
        public byte[] Plugin { get { return plugin; } set { if (plugin != value) { plugin = value; PropertyChanged("Plugin"); } } }
        public bool DruhaSmenaJakoPrescas { get { return druhaSmenaJakoPrescas; } set { if (druhaSmenaJakoPrescas != value) { druhaSmenaJakoPrescas = value; PropertyChanged("DruhaSmenaJakoPrescas"); } } }
        public bool JenKrajniPruchody { get { return jenKrajniPruchody; } set { if (jenKrajniPruchody != value) { jenKrajniPruchody = value; PropertyChanged("JenKrajniPruchody"); } } }
        public bool NahradaDalsiDen { get { return nahradaDalsiDen; } set { if (nahradaDalsiDen != value) { nahradaDalsiDen = value; PropertyChanged("NahradaDalsiDen"); } } }
        public bool NahrazeniAbsencePo { get { return nahrazeniAbsencePo; } set { if (nahrazeniAbsencePo != value) { nahrazeniAbsencePo = value; PropertyChanged("NahrazeniAbsencePo"); } } }
        public bool NahrazeniAbsencePred { get { return nahrazeniAbsencePred; } set { if (nahrazeniAbsencePred != value) { nahrazeniAbsencePred = value; PropertyChanged("NahrazeniAbsencePred"); } } }
        public bool NedopocitavatSmenu { get { return nedopocitavatSmenu; } set { if (nedopocitavatSmenu != value) { nedopocitavatSmenu = value; PropertyChanged("NedopocitavatSmenu"); } } }
        public bool NeparovatPruchody { get { return neparovatPruchody; } set { if (neparovatPruchody != value) { neparovatPruchody = value; PropertyChanged("NeparovatPruchody"); } } }
        public bool PrestavkaDleSmeny { get { return prestavkaDleSmeny; } set { if (prestavkaDleSmeny != value) { prestavkaDleSmeny = value; PropertyChanged("PrestavkaDleSmeny"); } } }
        public bool SledovatTydenniFond { get { return sledovatTydenniFond; } set { if (sledovatTydenniFond != value) { sledovatTydenniFond = value; PropertyChanged("SledovatTydenniFond"); } } }
        public bool ZaokrRelativne { get { return zaokrRelativne; } set { if (zaokrRelativne != value) { zaokrRelativne = value; PropertyChanged("ZaokrRelativne"); } } }
        public bool ZapocistBezSalda { get { return zapocistBezSalda; } set { if (zapocistBezSalda != value) { zapocistBezSalda = value; PropertyChanged("ZapocistBezSalda"); } } }
        public bool ZapocitatPrestavku { get { return zapocitatPrestavku; } set { if (zapocitatPrestavku != value) { zapocitatPrestavku = value; PropertyChanged("ZapocitatPrestavku"); } } }
        public byte MaxPrestavek { get { return maxPrestavek; } set { if (maxPrestavek != value) { maxPrestavek = value; PropertyChanged("MaxPrestavek"); } } }
        public TimeSpan? DelkaPrestavky { get { return delkaPrestavky; } set { if (delkaPrestavky != value) { delkaPrestavky = value; PropertyChanged("DelkaPrestavky"); } } }
        public TimeSpan? MinCastPrestavky { get { return minCastPrestavky; } set { if (minCastPrestavky != value) { minCastPrestavky = value; PropertyChanged("MinCastPrestavky"); } } }
        public byte ZpracovatSmenuPodle { get { return zpracovatSmenuPodle; } set { if (zpracovatSmenuPodle != value) { zpracovatSmenuPodle = value; PropertyChanged("ZpracovatSmenuPodle"); } } }
        /// <summary>
        /// The nullable byte setters behave like the nullable durations: going from a number to
        /// null, or back, is reported.
        /// </summary>
        public byte? ZpracovatSmenuMesic { get { return zpracovatSmenuMesic; } set { if (zpracovatSmenuMesic != value) { zpracovatSmenuMesic = value; PropertyChanged("ZpracovatSmenuMesic"); } } }
        public byte? ZpracovatSmenuNe { get { return zpracovatSmenuNe; } set { if (zpracovatSmenuNe != value) { zpracovatSmenuNe = value; PropertyChanged("ZpracovatSmenuNe"); } } }
        public byte? ZpracovatSmenuSo { get { return zpracovatSmenuSo; } set { if (zpracovatSmenuSo != value) { zpracovatSmenuSo = value; PropertyChanged("ZpracovatSmenuSo"); } } }
        public byte? ZpracovatSmenuSv { get { return zpracovatSmenuSv; } set { if (zpracovatSmenuSv != value) { zpracovatSmenuSv = value; PropertyChanged("ZpracovatSmenuSv"); } } }

        /// <summary>
        /// Constructor for a new record: only the agenda code and identity go to the base.
        /// </summary>
        public ModelPracovniDoby(Guid id) : base((int)KodAgenda.ModelPracovniDoby, id) { OnConstructor(); }
        /// <summary>
        /// Constructor for a loaded record: it also passes the change time, who made the change and
        /// the history flag to the base. In both constructors OnConstructor runs after the base.
        /// </summary>
        public ModelPracovniDoby(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.ModelPracovniDoby, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        /// <summary>
        /// Returns null when no name has been set.
        /// </summary>
        public override string GetDescription() { return Nazev; }
    }

    /// <summary>
    /// Mzdová složka (agenda 57). Typ určuje třídu nastavení v SettingHolder (MzdovaSlozkaPruchod,
    /// MzdovaSlozkaPrescas, ...); součtová složka sčítá podřízené složky.
    /// </summary>
    [Serializable]
    public class MzdovaSlozka : EditRecord
    {
        /// <summary>Systémová složka základního průchodu (příchod/odchod bez složky).</summary>
        public static readonly Guid MSZakladniPruchod = new Guid("00000000-0000-0000-0000-000000000001");
        /// <summary>Systémová složka přestávky.</summary>
        public static readonly Guid MSPrestavka = new Guid("00000000-0000-0000-0000-000000000002");

        /// <summary>
        /// Each new component starts with its own empty holder. Typ, SettingObject, Hodnota,
        /// TypSouctoveSlozky and DpNadrazenaSlozka all read and write this object instead of fields
        /// of the record.
        /// </summary>
        private MzdovaSlozkaSettingHolder settingHolder = new MzdovaSlozkaSettingHolder();

        private string nazev;
        private string zkratka;
        private string kod1;
        private string kod2;
        private string kodExt;
        private bool jePritomnost;
        private bool zobrazovat;
        private bool editovatelnySoucet;
        private bool displayBold;
        private bool displayItalic;
        /// <summary>
        /// Display styling for the component: bold, italic and an optional colour, where null means
        /// no colour is stored.
        /// </summary>
        private System.Drawing.Color? displayColor;

        /// <summary>
        /// Names and codes are compared with string !=, which is ordinal and case-sensitive, so a
        /// change of letter case alone is reported.
        /// </summary>
        public string Nazev { get { return nazev; } set { if (nazev != value) { nazev = value; PropertyChanged("Nazev"); } } }
        public string Zkratka { get { return zkratka; } set { if (zkratka != value) { zkratka = value; PropertyChanged("Zkratka"); } } }
        public string Kod1 { get { return kod1; } set { if (kod1 != value) { kod1 = value; PropertyChanged("Kod1"); } } }
        public string Kod2 { get { return kod2; } set { if (kod2 != value) { kod2 = value; PropertyChanged("Kod2"); } } }
        public string KodExt { get { return kodExt; } set { if (kodExt != value) { kodExt = value; PropertyChanged("KodExt"); } } }
        public bool JePritomnost { get { return jePritomnost; } set { if (jePritomnost != value) { jePritomnost = value; PropertyChanged("JePritomnost"); } } }
        public bool Zobrazovat { get { return zobrazovat; } set { if (zobrazovat != value) { zobrazovat = value; PropertyChanged("Zobrazovat"); } } }
        public bool EditovatelnySoucet { get { return editovatelnySoucet; } set { if (editovatelnySoucet != value) { editovatelnySoucet = value; PropertyChanged("EditovatelnySoucet"); } } }
        public bool DisplayBold { get { return displayBold; } set { if (displayBold != value) { displayBold = value; PropertyChanged("DisplayBold"); } } }
        public bool DisplayItalic { get { return displayItalic; } set { if (displayItalic != value) { displayItalic = value; PropertyChanged("DisplayItalic"); } } }
        public System.Drawing.Color? DisplayColor { get { return displayColor; } set { if (displayColor != value) { displayColor = value; PropertyChanged("DisplayColor"); } } }


        /// <summary>
        /// Same two constructor forms as the working-time model: a new record, and a loaded record
        /// with change metadata. Both call OnConstructor after the base.
        /// </summary>
        public MzdovaSlozka(Guid id) : base((int)KodAgenda.MzdovaSlozka, id) { OnConstructor(); }
        public MzdovaSlozka(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
            : base((int)KodAgenda.MzdovaSlozka, id, casZmeny, idZmenil, zmenil, history) { OnConstructor(); }

        /// <summary>Typ složky; drží jej SettingHolder spolu s nastavením.</summary>
        public TypSlozky Typ { get { return settingHolder.TypSlozky; } set { if (settingHolder.TypSlozky != value) { settingHolder.TypSlozky = value; PropertyChanged("Typ"); } } }
        /// <summary>
        /// Replacing the holder swaps all five delegated values at once but raises only
        /// "SettingHolder". Setting them one by one raises one notification per property. The
        /// comparison is by reference. TypSouctoveSlozky reads as Standardni whenever the holder
        /// stores null.
        /// </summary>
        public MzdovaSlozkaSettingHolder SettingHolder { get { return settingHolder; } set { if (settingHolder != value) { settingHolder = value; PropertyChanged("SettingHolder"); } } }
        /// <summary>
        /// Compared with object !=, which is a reference comparison, so assigning an equal but
        /// distinct instance is reported as a change.
        /// </summary>
        public object SettingObject { get { return settingHolder.SettingObject; } set { if (settingHolder.SettingObject != value) { settingHolder.SettingObject = value; PropertyChanged("SettingObject"); } } }
        /// <summary>
        /// A nullable Guid in the holder; clearing it to null is reported as a change.
        /// </summary>
        public Guid? Hodnota { get { return settingHolder.Hodnota; } set { if (settingHolder.Hodnota != value) { settingHolder.Hodnota = value; PropertyChanged("Hodnota"); } } }
        /// <summary>Období součtové složky; drží jej SettingHolder spolu s nastavením.</summary>
        public TypSouctoveSlozky TypSouctoveSlozky { get { return settingHolder.TypSouctoveSlozky ?? TypSouctoveSlozky.Standardni; } set { if (settingHolder.TypSouctoveSlozky != value) { settingHolder.TypSouctoveSlozky = value; PropertyChanged("TypSouctoveSlozky"); } } }
        /// <summary>
        /// The cast to object forces a reference comparison even if MzdovaSlozka defines its own !=
        /// operator. A non-null parent is exactly what makes SystemovaSouctova true.
        /// </summary>
        public MzdovaSlozka DpNadrazenaSlozka { get { return settingHolder.DpNadrazenaSlozka; } set { if ((object)settingHolder.DpNadrazenaSlozka != value) { settingHolder.DpNadrazenaSlozka = value; PropertyChanged("DpNadrazenaSlozka"); } } }

        /// <summary>Systémová součtová složka: denní, týdenní, měsíční či roční součet své nadřazené složky.</summary>
        public bool SystemovaSouctova { get { return DpNadrazenaSlozka != null; } }

        /// <summary>
        /// Returns Nazev, which is null for an unnamed component.
        /// </summary>
        public override string GetDescription() { return Nazev; }
    }
}
