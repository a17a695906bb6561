/*
 * Exposes localized text entries as static string properties, each of which passes one fixed key
 * and resourceCulture to the class's ResourceManager and returns the result. Every key has the
 * AgendaItemPrvek prefix, then an entity segment such as Osoba, Pokrm or PlanovanaSmena, then a
 * field segment, so the properties fall into one group per entity. All getters share the same
 * ResourceManager and resourceCulture members of WebClient, so changing either of them changes
 * what every property returns. Nothing is cached here: every read of a property performs a new
 * lookup.
 */
namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class WebClient {
        
        /// <summary>
        /// Each property in this class follows the same shape: the getter returns the result of
        /// ResourceManager.GetString for one literal key, with no further processing. Here the key
        /// is "AgendaItemPrvek_Monitor_Control". The literal is written out in full and equals the
        /// property name, and that equality is the only link between the two. If the property is
        /// renamed, the lookup still works. If only the literal is edited, the getter asks for a
        /// key that the resource data may not contain.
        /// </summary>
        internal static string AgendaItemPrvek_Monitor_Control {
            get {
                // resourceCulture picks which localized set of entries answers the request. With
                // the .NET ResourceManager, a null culture means the calling thread's current UI
                // culture. A key that no culture in the fallback chain contains yields null rather
                // than text, so callers that format or concatenate the result should be ready for
                // null.
                return ResourceManager.GetString("AgendaItemPrvek_Monitor_Control", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Monitor group has only two keys here, Control and Zmenil. Zmenil also appears as a
        /// field segment in most other groups. Each of those is still its own key, so its text can
        /// differ per group, and editing one entry leaves the others unchanged.
        /// </summary>
        internal static string AgendaItemPrvek_Monitor_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Monitor_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the MzdovaSlozka keys. As a worked trace, reading
        /// AgendaItemPrvek_MzdovaSlozka_CasZmeny calls
        /// GetString("AgendaItemPrvek_MzdovaSlozka_CasZmeny", resourceCulture). The CasZmeny
        /// property in the NakladovyOkruh group passes a different string, so it resolves a
        /// separate entry even though the field segment is the same.
        /// </summary>
        internal static string AgendaItemPrvek_MzdovaSlozka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        /// Field segments that begin with Dp occur in several groups, including Osoba,
        /// PlanovanaSmena, Pokrm and PolozkaSablony. The getter gives the prefix no meaning: it is
        /// only part of the literal key.
        /// </summary>
        internal static string AgendaItemPrvek_MzdovaSlozka_DpNadrazenaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DpNadrazenaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Hodnota {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Hodnota", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_JePritomnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_JePritomnost", resourceCulture);
            }
        }
        
        /// <summary>
        /// Kod1 and Kod2 differ only in their last digit. If a getter is copied and keeps the wrong
        /// digit, it still compiles and quietly returns the other entry's text, so the property
        /// name and the literal must be checked together.
        /// </summary>
        internal static string AgendaItemPrvek_MzdovaSlozka_Kod1 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Kod1", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Kod2 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Kod2", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_KodExt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_KodExt", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Setting {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Setting", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the NakladovyOkruh keys. The same word also appears inside
        /// AgendaItemPrvek_Osoba_DpOsobaNakladovyOkruh, so a text search for NakladovyOkruh finds
        /// keys from two groups. Only the second segment of a key tells which group it belongs to.
        /// </summary>
        internal static string AgendaItemPrvek_NakladovyOkruh_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_NakladovyOkruh_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_NakladovyOkruh_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_NakladovyOkruh_Kod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_NakladovyOkruh_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_NakladovyOkruh_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_NakladovyOkruh_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_NakladovyOkruh_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_NakladovyOkruh_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_NakladovyOkruh_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entity segment OrganizacniStrukturaTyp begins with OrganizacniStruktura. A prefix
        /// match on "AgendaItemPrvek_OrganizacniStruktura" therefore picks up both this group and
        /// the next one. The group boundary is the underscore that follows the full entity segment.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in ImageIndex, but the property is a string like all the others. No number
        /// is parsed here; any numeric use depends on the caller converting the returned text.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_ImageIndex {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_ImageIndex", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the OrganizacniStruktura keys, which are distinct from the
        /// OrganizacniStrukturaTyp keys above even where the field segment matches. For example,
        /// both groups have CasZmeny, Nazev, Poznamka and Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStruktura_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        /// The field segment ID_OrganizacniStruktura contains its own underscore. Splitting this
        /// key at underscores gives four parts, "AgendaItemPrvek", "OrganizacniStruktura", "ID" and
        /// "OrganizacniStruktura", not three. Any handling that derives entity and field from a key
        /// has to allow for this.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStruktura_ID_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_ID_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_NadStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_NadStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_ObjektCinnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_ObjektCinnost", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entity name is repeated as the field segment. Removing what looks like a doubled
        /// segment would change the literal, and the getter would then miss its entry.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStruktura_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_OrganizacniStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        /// PodminenePruchody also appears under Osoba further down. The two literals differ in
        /// their entity segment, so each resolves its own entry.
        /// </summary>
        internal static string AgendaItemPrvek_OrganizacniStruktura_PodminenePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_PodminenePruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_PristupPravoObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_PristupPravoObjekt", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_Zkratka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_Zkratka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the Osoba keys. Several of them contain another key as a leading substring,
        /// such as Prijmeni and PrijmeniRodne. The lookup matches the whole key, so a shorter key
        /// never returns the longer one's text, and the reverse does not happen either.
        /// </summary>
        internal static string AgendaItemPrvek_Osoba_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_CisloUctu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_CisloUctu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_DatumNarozeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DatumNarozeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_DodaciPosta {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DodaciPosta", resourceCulture);
            }
        }
        
        /// <summary>
        /// These Dp keys repeat the entity name inside the field segment, as in DpOsobaKalendar
        /// under Osoba. The literal must keep that inner "Osoba" for the key to match the resource
        /// data.
        /// </summary>
        internal static string AgendaItemPrvek_Osoba_DpOsobaKalendar {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DpOsobaKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_DpOsobaModelPracovniDoby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DpOsobaModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_DpOsobaNakladovyOkruh {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DpOsobaNakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_DpOsobaSablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DpOsobaSablonaKalendare", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Fotografie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Fotografie", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same four-part shape as the ID_OrganizacniStruktura key: splitting at underscores gives
        /// "AgendaItemPrvek", "Osoba", "ID" and "Osoba".
        /// </summary>
        internal static string AgendaItemPrvek_Osoba_ID_Osoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_ID_Osoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Jmeno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Jmeno", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_KodBanky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_KodBanky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Obec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Obec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_ObjektCinnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_ObjektCinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_ObjektIdentifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_ObjektIdentifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_OsobaBiometrie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_OsobaBiometrie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_OsobniCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_OsobniCislo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The field segment is upper case in the literal. The .NET ResourceManager compares keys
        /// case-sensitively unless IgnoreCase is set, so an entry stored as
        /// "AgendaItemPrvek_Osoba_Pin" would not be found by this getter.
        /// </summary>
        internal static string AgendaItemPrvek_Osoba_PIN {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_PIN", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_PodminenePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_PodminenePruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Pohlavi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Pohlavi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Prijmeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Prijmeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_PrijmeniRodne {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_PrijmeniRodne", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_PristupPravoObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_PristupPravoObjekt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like PIN, the segment PSC is all upper case. The literal must stay in that casing to
        /// match the stored key under a case-sensitive lookup.
        /// </summary>
        internal static string AgendaItemPrvek_Osoba_PSC {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_PSC", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_RodneCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_RodneCislo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_SoucasnePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_SoucasnePruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_SpecifickySymbol {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_SpecifickySymbol", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Stat {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Stat", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_TitulPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_TitulPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_TitulZa {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_TitulZa", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Ulice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Ulice", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_VariabilniSymbol {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_VariabilniSymbol", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the ParametrSnimaceOtisku keys, whose field segments are mostly English setting
        /// words. The segment is only the key: what a caller shows is whatever text the resource
        /// data holds for that key in the chosen culture.
        /// </summary>
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_AsciiPacket {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_AsciiPacket", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_AutoResponse {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_AutoResponse", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_BaudRate {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_BaudRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// BaudRate2 is a separate key from BaudRate above. The trailing digit is part of the
        /// literal, so the two can carry different texts.
        /// </summary>
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_BaudRate2 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_BaudRate2", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_EncryptionMode {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_EncryptionMode", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_EnrollDisplacement {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_EnrollDisplacement", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_EnrollMode {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_EnrollMode", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_FastMode {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_FastMode", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_FreeScan {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_FreeScan", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_FreeScanDelay {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_FreeScanDelay", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_ImageFormat {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_ImageFormat", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_ImageQuality {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_ImageQuality", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_LightingCondition {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_LightingCondition", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_MatchingTimeout {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_MatchingTimeout", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_NetworkMode {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_NetworkMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The field segment is matched character for character. The resource data must contain
        /// exactly "AgendaItemPrvek_ParametrSnimaceOtisku_OpticalBritghtness" for this getter to
        /// return text, so changing the spelling in only one place breaks the pair.
        /// </summary>
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_OpticalBritghtness {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_OpticalBritghtness", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpticalMatchingTimeout, MatchingTimeout and Timeout are three separate keys with
        /// overlapping endings. Each getter passes its full literal, so none of them falls back to
        /// another's text.
        /// </summary>
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_OpticalMatchingTimeout {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_OpticalMatchingTimeout", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_OpticalSecurityLevel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_OpticalSecurityLevel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_OpticalSensitivity {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_OpticalSensitivity", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_PassWhenEmpty {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_PassWhenEmpty", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_ProvisionalEnroll {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_ProvisionalEnroll", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_ResponseDelay {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_ResponseDelay", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_RotateImage {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_RotateImage", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Rotation {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Rotation", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_SecurityLevel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_SecurityLevel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_SendScanSuccess {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_SendScanSuccess", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Sensitivity {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Sensitivity", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_SensorType {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_SensorType", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_TemplateSize {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_TemplateSize", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Timeout {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Timeout", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Vychozi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Vychozi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the PlanovanaSmena keys. Several of its field segments, including
        /// DpMzdovaSlozka, DpSablonaKalendare, Konec and PevnePrestavky, also appear under
        /// PolozkaSablony, but each group passes its own entity segment and so reads its own entry.
        /// </summary>
        internal static string AgendaItemPrvek_PlanovanaSmena_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_DpMzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_DpMzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_DpPolozkaSablony {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_DpPolozkaSablony", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_DpSablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_DpSablonaKalendare", resourceCulture);
            }
        }
        
        /// <summary>
        /// This literal uses "DPTypSmeny", while the PolozkaSablony group uses "DpTypSmeny". Each
        /// getter passes its key exactly as written, so under a case-sensitive lookup the two
        /// spellings name different entries.
        /// </summary>
        internal static string AgendaItemPrvek_PlanovanaSmena_DPTypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_DPTypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_Konec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_Konec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_PevnePrestavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_PevnePrestavky", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrescasPo and PrescasPred form a pair that differs only in the last word of the field
        /// segment, as do ZtratovyCasPo and ZtratovyCasPred below. When copying one getter to make
        /// its partner, both the property name and the literal need changing.
        /// </summary>
        internal static string AgendaItemPrvek_PlanovanaSmena_PrescasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_PrescasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_PrescasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_PrescasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_PrestavkyCelkem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_PrestavkyCelkem", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_Zacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_Zacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_ZtratovyCasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_ZtratovyCasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PlanovanaSmena_ZtratovyCasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_ZtratovyCasPred", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the Pokrm keys. DpPokrmSkupinyPokrmu and DpSkupinaPokrmu in this group are
        /// different literals that resolve to separate entries.
        /// </summary>
        internal static string AgendaItemPrvek_Pokrm_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_DpCateringCenaStrukturovana {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_DpCateringCenaStrukturovana", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_DpCateringFotografie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_DpCateringFotografie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_DpPokrmSkupinyPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_DpPokrmSkupinyPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_DpSkupinaPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_DpSkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_DruhPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_DruhPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_KjNaPorci {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_KjNaPorci", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_UpresneniNazvu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_UpresneniNazvu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Pokrm_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Pokrm_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of the PolozkaSablony keys. It is the only group here that has no Zmenil key, so
        /// code that assumes every group offers one would get a compile error when it reaches for
        /// AgendaItemPrvek_PolozkaSablony_Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_PolozkaSablony_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_DpMzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_DpMzdovaSlozka", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and DpMzdovaSlozka just above both end in MzdovaSlozka but are different
        /// literals, so each reads its own entry.
        /// </summary>
        internal static string AgendaItemPrvek_PolozkaSablony_DpPolozkaSablonyMzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_DpPolozkaSablonyMzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_DpSablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_DpSablonaKalendare", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_DpTypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_DpTypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_Konec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Konec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_PevnePrestavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PevnePrestavky", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last key of the group. A new text needs both an entry in the resource data and a getter
        /// of this same shape whose literal equals that entry's name. A getter alone only returns
        /// whatever the lookup gives for an absent key.
        /// </summary>
        internal static string AgendaItemPrvek_PolozkaSablony_Poradi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Poradi", resourceCulture);
            }
        }
    }
}
