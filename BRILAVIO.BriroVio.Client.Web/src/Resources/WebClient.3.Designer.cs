namespace Resources {
    internal partial class WebClient {
        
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
        
        internal static string AgendaItemPrvek_AdresovyBod_v3060_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3060_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3065 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3065", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3065_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3065_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3070", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3070_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3070_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3080", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3080_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3080_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3090", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3090_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3090_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3100", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3100_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3100_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3110", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3110_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3110_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3120", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3120_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3120_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3130", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3130_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3130_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3140", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3140_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3140_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3145 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3145", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3145_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3145_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3147 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3147", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3147_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3147_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3150", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3150_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3150_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3160", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3160_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3160_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3170", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3170_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3170_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3175 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3175", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3175_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3175_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3180", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v3180_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v3180_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4010_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4010_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4020_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4020_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4030_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4030_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4040", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4040_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4040_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4050", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4050_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4050_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4060", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4060_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4060_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4065 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4065", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4065_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4065_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4070", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4070_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4070_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4080", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4080_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4080_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4090", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4090_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4090_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4100", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4100_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4100_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4110", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4110_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4110_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4120", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4120_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4120_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4130", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4130_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4130_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4140", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4140_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4140_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4145 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4145", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4145_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4145_Detail", resourceCulture);
            }
        }
    }
}
