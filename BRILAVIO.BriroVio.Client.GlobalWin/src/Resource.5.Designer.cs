namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        internal static string Agenda_HistoryCaption_ModDochazka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModDochazka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ModOtevirani {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ModPristup {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModPristup", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Monitor {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Monitor", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_MzdovaSlozka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_NakladovyOkruh {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ObjednaciMisto {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ObjednaciMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Osoba {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Osoba", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_PlanovanaSmena {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Pokrm {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Pokrm", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_PolozkaSablony {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_PracovniJednotka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_PrijataData {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PrijataData", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_PristupovyKalendar {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Role {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Role", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_SablonaKalendare {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Smena {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Smena", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_SpravceZarizeni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Svatek {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Svatek", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_TiskovaSestava {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_TypJidla {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TypJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_TypSmeny {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TypSmeny", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Uzivatel {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Uzivatel", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Vozidlo {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Vozidlo", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Vydejna {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Vydejna", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_VydejniMisto {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Zamestnanec {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Zona {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Zona", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Zurnal {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Zurnal", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_AdresovyBod {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Cinnost {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Cinnost", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_CinnostTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_DruhJidla {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_GlobalniHlaseni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_GlobalniHlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Hlaseni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Hlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_HwStruktura {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_HwStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Identifikator {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Identifikator", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ImpExpDavka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ImpExpDefinice {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ImpExpLog {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Jidelnicek {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Kategorie {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Kategorie", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_KomunikacniLinka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Messenger {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Messenger", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_MistniKalendar {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ModAktualizace {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ModDochazka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ModDochazka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ModOtevirani {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ModPristup {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ModPristup", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Monitor {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Monitor", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_MzdovaSlozka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_NakladovyOkruh {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ObjednaciMisto {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ObjednaciMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Osoba {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Osoba", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_PlanovanaSmena {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Pokrm {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Pokrm", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_PolozkaSablony {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_PracovniJednotka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_PrijataData {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_PrijataData", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_PristupovyKalendar {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Role {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Role", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_SablonaKalendare {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Smena {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Smena", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_SpravceZarizeni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Svatek {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Svatek", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_TiskovaSestava {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_TypJidla {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_TypJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_TypSmeny {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_TypSmeny", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Uzivatel {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Uzivatel", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Vozidlo {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Vozidlo", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Vydejna {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Vydejna", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_VydejniMisto {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Zamestnanec {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Zona {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Zona", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaption_Zurnal {
            get {
                return ResourceManager.GetString("Agenda_PresentCaption_Zurnal", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_AdresovyBod {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Cinnost {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Cinnost", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_CinnostTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_DruhJidla {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_GlobalniHlaseni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_GlobalniHlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Hlaseni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Hlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_HwStruktura {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Identifikator {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Identifikator", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ImpExpDavka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ImpExpDefinice {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ImpExpLog {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Jidelnicek {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Kategorie {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Kategorie", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_KomunikacniLinka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Messenger {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Messenger", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_MistniKalendar {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ModAktualizace {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ModDochazka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ModDochazka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ModOtevirani {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ModPristup {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ModPristup", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Monitor {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Monitor", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_MzdovaSlozka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_NakladovyOkruh {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ObjednaciMist {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ObjednaciMist", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ObjednaciMisto {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ObjednaciMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Osoba {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Osoba", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_PlanovanaSmena {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Pokrm {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Pokrm", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_PolozkaSablony {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_PracovniJednotka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_PrijataData {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_PrijataData", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_PristupovyKalendar {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Role {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Role", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_SablonaKalendare {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Smena {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Smena", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_SpravceZarizeni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Svatek {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Svatek", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_TiskovaSestava {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_TypJidla {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_TypJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_TypSmeny {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_TypSmeny", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Uzivatel {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Uzivatel", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Vozidlo {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Vozidlo", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Vydejna {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Vydejna", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_VydejniMisto {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Zamestnanec {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Zona {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Zona", resourceCulture);
            }
        }
        
        internal static string Agenda_PresentCaptionRecord_Zurnal {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Zurnal", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Cinnost {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Cinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_CinnostTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_DruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_DruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_GlobalniHlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_GlobalniHlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_HwStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStrukturaFyzicka", resourceCulture);
            }
        }
    }
}
