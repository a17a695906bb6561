namespace BRILAVIO.BriroVio.Client.GlobalWin {
    #pragma warning disable 1591

    internal partial class Resource {

        internal static string AgendaItemAgenda_Plural_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Identifikator {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Identifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpLog {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Jidelnicek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Kategorie {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Kategorie", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_KomunikacniLinka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Messenger {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Messenger", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_MistniKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModAktualizace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModDochazka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModDochazka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModOtevirani {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModPristup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModPristup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Monitor {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Monitor", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_MzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_NakladovyOkruh {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ObjednaciMisto {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ObjednaciMisto", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Osoba {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Osoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PlanovanaSmena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Pokrm {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Pokrm", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PolozkaSablony {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PracovniJednotka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PrijataData {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PrijataData", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PristupovyKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Role {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Role", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Smena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Smena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Svatek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Svatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TiskovaSestava {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TypJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TypJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Uzivatel {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Uzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Vozidlo {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Vozidlo", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Vydejna {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Vydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_VydejniMisto {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Zamestnanec {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Zona {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Zona", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Zurnal {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Zurnal", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Cinnost {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Cinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_CinnostTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpAdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpAdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpDruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpDruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpImpExpDefiniceDavky {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpImpExpDefiniceDavky", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpVydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_GlobalniHlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_GlobalniHlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Identifikator {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Identifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpLog {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Jidelnicek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Kategorie {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Kategorie", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_KomunikacniLinka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_KomunikacniLinka", resourceCulture);
            }
        }

        internal static string AgendaItemAgenda_Singular_Messenger {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Messenger", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_MistniKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ModAktualizace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ModDochazka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ModDochazka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ModOtevirani {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ModPristup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ModPristup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Monitor {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Monitor", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_MzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_NakladovyOkruh {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Osoba {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Osoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_PlanovanaSmena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Pokrm {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Pokrm", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_PolozkaSablony {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_PracovniJednotka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_PrijataData {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_PrijataData", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_PristupovyKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Role {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Role", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_ModDochazka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_ModDochazka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_ModOtevirani {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_ZonaVstup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_ZonaVstup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S1_ZonaVystup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S1_ZonaVystup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_ModDochazka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_ModDochazka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_ModOtevirani {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_ZonaVstup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_ZonaVstup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_S2_ZonaVystup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_S2_ZonaVystup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_SablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Smena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Smena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Svatek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Svatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_TiskovaSestava {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_TypJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_TypJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_TypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_TypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Uzivatel {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Uzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Vozidlo {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Vozidlo", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Vydejna {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Vydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_VydejniMisto {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Zamestnanec {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Zona {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Zona", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Zurnal {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Zurnal", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_AdresovyBodVlastnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_AdresovyBodVlastnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_KomunikacniLinka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v1010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v1010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v1020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v1020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2021 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2021", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2040", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2060", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2065 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2065", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2070", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2080", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2090", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2100", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2110", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v2120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v2120", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3010_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3010_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3020_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3020_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3030_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3030_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3040", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3040_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3040_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3050", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3050_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3050_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3060", resourceCulture);
            }
        }
    }
}
