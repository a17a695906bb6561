/*
 * Declares the enumerations shared across the client: dialog pages, messenger definition parts and
 * options, passage and access-right modes, reader formats and types, device types and reader
 * command states. Many members take implicit values counting up from the previous member, but
 * others have explicit values that skip, repeat or run out of order. Several enums declare aliases
 * that share a value with another member. Such names compare equal, cannot both be case labels in
 * one switch, and Enum.ToString may print either of them.
 */
using System;
namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Values run 0 to 14 in declared order and do not line up with MessengerDefiniceDefPartType:
    /// LogickeVazbyVstupu is 8 here but its part is 1 there, so map between the two by name rather
    /// than by cast.
    /// </summary>
    public enum DialogMessengerPage
    {
        ZpusobZpracovani,
        Udalost,
        Objekt,
        HwStruktura,
        Zona,        
        AdresovyBod,
        SpravceZarizeni,
        CasoveOmezeni,
        LogickeVazbyVstupu,
        Akce,
        AkceAdresovyBod,
        AkceAplikace,
        AkceMail,
        AkcePC,
        AkceTcpIp
    }

    public enum KalendarPohyblivySvatek
    {
        /// <summary>
        /// Nedefinovano is 0, so a default field of this type reads as Nedefinovano.
        /// </summary>
        Nedefinovano = 0,
        VelkyPatek = 1,
        VelikonocniNedele = 2,
        VelikonocniPondeli = 3,
        NanebevzetiPane = 4,
        SvatodusniNedele = 5,
        SvatodusniPondeli = 6
    }

    public enum KomunikacniLinkaSpeed
    {
        /// <summary>
        /// S_NULL is -1 and S_115200 follows as 0, so values count up to S_9600 = 11 as the speeds
        /// fall. The integer never equals the baud rate itself: (int)S_19200 is 5.
        /// default(KomunikacniLinkaSpeed) is S_115200, not S_NULL.
        /// </summary>
        S_NULL = -1,
        /// <summary>
        /// 115200
        /// </summary>
        S_115200,
        /// <summary>
        /// 57600
        /// </summary>
        S_57600,
        /// <summary>
        /// 38400
        /// </summary>
        S_38400,
        /// <summary>
        /// 28800
        /// </summary>
        S_28800,
        /// <summary>
        /// 23040
        /// </summary>
        S_23040,
        /// <summary>
        /// 19200
        /// </summary>
        S_19200,
        /// <summary>
        /// 16457
        /// </summary>
        S_16457,
        /// <summary>
        /// 14400
        /// </summary>
        S_14400,
        /// <summary>
        /// 12800
        /// </summary>
        S_12800,
        /// <summary>
        /// 11520
        /// </summary>
        S_11520,
        /// <summary>
        /// 10473
        /// </summary>
        S_10473,
        /// <summary>
        /// 9600
        /// </summary>
        S_9600
    }

    public enum MessengerDefiniceZpusobZpracovaniPodminek
    {
        PrimeRizeniVystupu = 0,
        GlobalniMessenger = 1, CORCAND = GlobalniMessenger
    }

    public enum MessengerDefiniceLvvVstup
    {
        /// <summary>
        /// Values are explicit, not contiguous and not sorted (PlnaPamet 38 comes after Pruchod
        /// 67). Only Vstup1 to Vstup5 form a run, 10 to 14, so check an incoming number with
        /// Enum.IsDefined rather than a range test.
        /// </summary>
        Vstup1 = 10,
        Vstup2 = 11,
        Vstup3 = 12,
        Vstup4 = 13,
        Vstup5 = 14,
        Prunik = 33,
        DobaOtevreni = 34,
        PokusPruchod = 68,
        Zapnuti = 36,
        ChybaRTC = 37,
        ChybaTiskarna = 44,
        NatlakovyPIN = 43,
        ChybnyPIN = 72,
        SpecialniKarta = 41,
        Pruchod = 67,
        PlnaPamet = 38
    }

    public enum MessengerDefiniceDefPartType
    {
        ZpusobZpracovani = 0,
        Udalosti_LogickeVazbyVstupu = 1,
        Objekty = 2,
        Zony = 3,
        AdresoveBody = 4,
        SpravciZarizeni = 5,
        CasovaOmezeni = 6,
        Akce = 7
    }

    public enum MessengerDefiniceDataType
    {
        Global = 0,
        UdalostItem = 1,
        ObjektItem = 2,
        HwItem = 3,
        ZonaItem = 4,
        AdresovyBodItem = 5,
        SpravceZarizeniItem = 6,
        LogickeVazbyVstupuItem = 7        
    }


    public enum MessengerDefiniceUdalostTyp
    {
        Udalost = 0,
        Hlaseni = 1,
        HlaseniPolozka = 2
    }

    public enum MessengerDefiniceTypObjekt
    {
        /// <summary>
        /// No member is 0, so default(MessengerDefiniceTypObjekt) has no name; the same holds for
        /// PruchodPravoTypObjekt.
        /// </summary>
        VseStruktura = 1, VsechnoKRoleVeStrukture = VseStruktura,
        Osoby = 2,
        Vozidla = 3
    }

    public enum MessengerDefiniceTypOblast
    {
        /// <summary>
        /// Same names and values as MessengerDefiniceHwStrukturaTyp, but a distinct type, so
        /// converting between the two needs an explicit cast.
        /// </summary>
        HwStruktura = 0,
        SkupinaSnimacu = 1,
        SkupinaOpravneni = 2
    }

    public enum MessengerDefiniceHwStrukturaTyp
    {
        HwStruktura = 0,
        SkupinaSnimacu = 1,
        SkupinaOpravneni = 2
    }

    public enum MessengerDefiniceUdalostOblast
    {
        /// <summary>
        /// Nedefinovano
        /// </summary>
        Nedefinovano = 0,

        /// <summary>
        /// Objekt
        /// </summary>
        Objekt = 1,

        /// <summary>
        /// Správce zařízení
        /// </summary>
        SpravceZarizeni = 2,

        /// <summary>
        /// Adresový bod
        /// </summary>
        AdresovyBod = 3,

        /// <summary>
        /// HW struktura
        /// </summary>
        HwStruktura = 4, Zona = HwStruktura
    }

    public enum MessengerDefiniceZonaOperator
    {
        /// <summary>
        /// The tens digit picks the group (1 Vse, 2 Osoby, 3 Vozidla) and the units digit the
        /// comparison (0 Rovno, 1 Mene, 2 Vice). For example, OsobyVice = 22 gives 22 / 10 = 2 and
        /// 22 % 10 = 2. No member is 0.
        /// </summary>
        VseRovno = 10,
        VseMene = 11,
        VseVice = 12,
        OsobyRovno = 20,
        OsobyMene = 21,
        OsobyVice = 22,
        VozidlaRovno = 30,
        VozidlaMene = 31,
        VozidlaVice = 32
    }

    public enum MessengerDefiniceAkceAdresovyBodVystup
    {
        Rele1 = 0,
        Rele2 = 1,
        Rele3 = 2,
        Ok1 = 3,
        Ok2 = 4,
        AntipassbackDvere1 = 5,
        AntipassbackDvere2 = 6,
        ManualFromMeDened = 7,
        ManualToMeDened = 8
    }

    public enum MessengerDefiniceAkceAdresovyBodAkce
    {
        /// <summary>
        /// An implicit member takes the value before it plus one, alias included. So Delej shares
        /// Zapnout's 1, Prepnout is 2, and AutomatickyRezimVypnout and AutomatickyRezimZapnout are
        /// 3 and 4, which lets Beep = 5 continue without a gap.
        /// </summary>
        Vypnout,
        Zapnout, Delej = Zapnout,
        Prepnout,
        AutomatickyRezimVypnout,
        AutomatickyRezimZapnout,
        // Timed actions: their duration is field 4 of the definition.
        Beep = 5,
        Blik = 6,
        Spin = 7
    }

    public enum MessengerDefiniceAkceAplikaceSpustitV
    {
        NormalniOkno = 0,
        MaximalizovaneOkno,
        MinimalizovaneOkno
    }

    public enum SmerPruchodu
    {
        Pruchod = 0,
        Prichod = 1,
        Odchod = 2,
        // Directions that the web properties' type cascade sets for the input/output types of
        // AdresovyBodTyp (101 and on); no member above means them.
        Zadni = 3,
        Vlevo = 4,
        StredZadni = 5
    }

    public enum PruchodPravoTyp
    {
        Podmineny = 0,
        Soucasny = 1
    }

    public enum PruchodPravoTypObjekt
    {
        Vse_HwStruktura = 1,
        Osoby = 2,
        Vozidla = 3
    }

    public enum PruchodPravoTypOblast
    {
        HwStruktura = 0,
        SkupinaSnimacu = 1
    }

    /// <summary>
    /// Five names share value 0, so a default value matches all of them and ToString may print any
    /// one; compare by value, not by name text.
    /// </summary>
    public enum PristupPravoObjektTyp
    {
        /// <summary>
        /// dle nadřazené úrovně
        /// </summary>
        DleNadrazeneUrovne = 0, Unknown = DleNadrazeneUrovne, DleNadrazene = DleNadrazeneUrovne,
        PristupdleNadrazeneURovne = DleNadrazeneUrovne, Zdedene = DleNadrazeneUrovne,

        /// <summary>
        /// ve vlastní struktuře
        /// </summary>
        Vlastni = 1, OrganizacniStruktura = Vlastni,

        /// <summary>
        /// ve skupině opravnění
        /// </summary>
        SkupinaOpravneni = 2, SkupinyOpravneni = SkupinaOpravneni,

        /// <summary>
        /// do skupin snímačů
        /// </summary>
        SkupinySnimacu = 3, SkupinaSnimacu = SkupinySnimacu
    }

    public enum PristupPravoRezim
    {
        /// <summary>
        /// dle pásma čtečky
        /// </summary>
        DlePasmaCtecky = 0,

        /// <summary>
        /// identifikátor a otisk
        /// </summary>
        IdentifikatorAndOtisk = 1,

        /// <summary>
        /// pouze otisk
        /// </summary>
        PouzeOtisk = 2,

        /// <summary>
        /// identifikátor nebo otisk
        /// </summary>
        IdentifikatorOrOtisk = 3
    }

    public enum PeriodaJednotka
    {
        s = 0,
        m = 1,
        h = 2
    }

    [FlagsAttribute]
    public enum RegChangeNotifyFilter
    {
        /// <summary>
        /// Bit flags combined with |; for example, Key | Value gives 0x5. No member is 0, so an
        /// empty set has no name and ToString prints "0".
        /// </summary>
        Key		 =	0x1,
        Attribute =	0x2,
        Value	 =	0x4,
        Security  =	0x8,
    }

    public enum KomunikacniLinkaTyp
    {
        PortCOM,
        PrevodnikETH485,
        ZarizeniNaETH
    }

    public enum HlaseniPolozkaSmer
    {
        /// <summary>
        /// DleTerminalu is 0 and the implicit members run to OpacnyPruchod = 3, so DoPameti = 4
        /// continues without a gap.
        /// </summary>
        DleTerminalu,
        Prichod,
        Odchod,
        OpacnyPruchod,
        // The WinForms item editor's directions (Access_HlaseniPolozkaControl_Smer10..13).
        DoPameti = 4,
        OdPameti = 5,
        Obousmerne = 6,
        LinkaPozor = 7
    }

    public enum HlaseniPolozkaZarovnani
    {
        Vlevo,
        Vpravo,
        NaStred,
        VlevoVypln = 3
    }

    public enum Vycitani
    {
        OnLine,
        Periodicky
    }

    public enum SnimacFormat
    {
        Wiegand,
        WiegandMV,
        ABATrackII,
        CasiRusco,
        HIDPinKey,
        Alimex,
        HIDProx2,
        // Set by the web properties' type cascade for the button and contact types of AdresovyBodTyp.
        Holte = 7
    }

    public enum SnimacTyp
    {
        /// <summary>
        /// Snimac is 0, so an unset reader type reads as Snimac, not None, which is 6.
        /// </summary>
        Snimac,
        TerminalSeSnimacem,
        Terminal36preruseniSeSnimacem,
        Displej2na20ZnakuSeSnimacem,
        // Set by the web properties' type cascade for the input/output types of AdresovyBodTyp.
        Isonoc = 4,
        SuprevCtecky = 5,
        None = 6
    }

    public enum FingerType
    {
        /// <summary>
        /// Levy members take 0 to 4 and Pravy members 5 to 9, with the same suffixes in the same
        /// order. So value % 5 gives the suffix position and value / 5 the prefix: PravyUkazovacek
        /// = 6 gives 6 % 5 = 1, matching LevyUkazovacek = 1, and 6 / 5 = 1.
        /// </summary>
        LevyPalec,
        LevyUkazovacek,
        LevyProstrednicek,
        LevyPrstenicek,
        LevyMalicek,
        PravyPalec,
        PravyUkazovacek,
        PravyProstrednicek,
        PravyPrstenicek,
        PravyMalicek
    }

    public enum TemplateCheckResult
    {
        /// <summary>
        /// TemplateOK is 0, so a default result reads as a passed check.
        /// </summary>
        TemplateOK,
        LowQuality,
        WrongFinger,
        FingerExists,
        TemplateExistsInDB
    }

    public enum MessengerDefiniceAdresovyBodTyp
    {
        SpravceZarizeni = 0,
        KomunikacniLinka = 1,
        AdresovyBod = 2,
        Snimac = 3
    }

    public enum AdresovyBodTyp
    {
        /// <summary>
        /// TSC to TPC_E_FP run 0 to 17 and APERIO jumps to 100, leaving 18 to 99 unnamed; check
        /// integers cast to this type with Enum.IsDefined.
        /// </summary>
        TSC = 0,
        KSC = 1,
        KPC256k = 2,
        KPC1M = 3,
        KMC256k = 4,
        KMC1M = 5,
        KMC_E512k = 6,
        KMC_E1M = 7,
        TMC = 8,
        MMC = 9,
        TMC_L = 10,
        TMC_L_MMC = 11,
        TSC_E = 12,
        KSC_E = 13,
        PPT = 14,
        AWT = 15,
        TPC_E = 16,
        TPC_E_FP = 17,
        APERIO = 100,
        /// <summary>
        /// Input/output types (buttons, contacts, detectors, gates, passages) that the web properties'
        /// type cascade fills reader, direction and format defaults for; none of the types above
        /// means one of them, so they follow APERIO (the communication server's types end at 100).
        /// </summary>
        EnterButton = 101,
        EnterButton_obj = 102,
        ExitButton = 103,
        ExitButton_obj = 104,
        ExitButton_delayed = 105,
        Button = 106,
        Kontakt = 107,
        Kontakt10_obj = 108,
        Kontakt10_t = 109,
        Detektor = 110,
        Detektor_C = 111,
        Detektor_O = 112,
        Detektor_R = 113,
        Detektor_T = 114,
        Bzucak = 115,
        BranOtvCtrl = 116,
        BranOtvNeCtrl = 117,
        BranZavCtrl = 118,
        BranZavNeCtrl = 119,
        PodmPristup = 120,
        PristupBeze_s = 121,
        PristupBeze_s_v = 122,
        PristupBeze_v = 123,
        Projizdeni = 124,
        Projizdeni_s = 125,
        Projizdeni_v = 126,
        SipkaLevaPrava = 127,
        SplzActiveR = 128
    }

    public enum SnimacKaretCommandState
    {
        /// <summary>
        /// CardRead is 0, so a default state is CardRead rather than Normal.
        /// </summary>
        CardRead,
        Normal,
        SetReaderData,
        GetReaderData,
        Program,
        ProgramMaster,
        Firmware,
        Erase,
        Lock,
        SetVKMaster
    }
}
