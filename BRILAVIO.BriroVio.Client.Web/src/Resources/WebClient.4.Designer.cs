namespace Resources {
    internal partial class WebClient {
        
        internal static string AgendaItemPrvek_AdresovyBod_v4147 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4147", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4147_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4147_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4150", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4150_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4150_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4160", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4160_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4160_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4170", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4170_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4170_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4175 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4175", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4175_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4175_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4180", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v4180_Detail {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v4180_Detail", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v5000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v5010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v5020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v5030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v5030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6040", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6050", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6060", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6070", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6080 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6080", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6090 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6090", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6100 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6100", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6110 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6110", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6120 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6120", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6130 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6130", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6140 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6140", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6150 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6150", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6160 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6160", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6170 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6170", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6180 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6180", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v6190 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v6190", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7030 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7030", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7040 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7040", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7050 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7050", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7060 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7060", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v7070 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v7070", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8000 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8000", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8010 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8010", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8015 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8015", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8020 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8020", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8022 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8022", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_v8024 {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_v8024", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_AdresovyBod_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_AdresovyBod_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_DatumDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_DatumDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_DatumOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_DatumOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Popis", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_Zkratka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Zkratka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_CinnostTyp_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_CinnostTyp_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_CinnostObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_CinnostObjekt", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Cislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Cislo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_DatumDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_DatumDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_DatumOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_DatumOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Popis", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Storno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Storno", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Cinnost_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Cinnost_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_DnuPredem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_DnuPredem", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_DpDruhJidlaTypy {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_DpDruhJidlaTypy", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_ObjednaniDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_ObjednaniDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_PoradiDruhu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_PoradiDruhu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_RuseniDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_RuseniDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_VydejDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_VydejDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_VydejOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_VydejOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_ZmenaVydejnyDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_ZmenaVydejnyDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_DruhJidla_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_DruhJidla_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Columns {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Columns", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_DBVerze {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_DBVerze", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigAccess {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigAccess", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigSystem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigSystem", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Konfigurace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Konfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Licence {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Licence", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Nr {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Nr", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Own {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Own", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Sloupce {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Sloupce", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Type {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Type", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_UpdateOffLine {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_UpdateOffLine", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_UpdateOnLine {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_UpdateOnLine", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValFrom {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValFrom", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValSup {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValSup", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValTo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValTo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Grafika {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Grafika", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_HlaseniPolozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_HlaseniPolozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Jazyk {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Jazyk", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Vychozi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Vychozi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Hlaseni_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaTyp_ImageIndex {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_ImageIndex", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaTyp_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaTyp_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStrukturaTyp_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_HwNadStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_HwNadStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_HwStruktura_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Blokace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Blokace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Drzitel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Drzitel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_DrzitelTyp {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_DrzitelTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_EvidencniCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_EvidencniCislo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_InterniCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_InterniCislo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_PristupPravoIdentifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PristupPravoIdentifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Technologie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Technologie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Identifikator_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_Automat {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Automat", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_Opakovani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Opakovani", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_PosledniDatum {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_PosledniDatum", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_SpousteniCas {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_SpousteniCas", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_SpousteniDen {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_SpousteniDen", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDavka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Agenda {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Agenda", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Cesta {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Cesta", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_JeMaster {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_JeMaster", resourceCulture);
            }
        }
    }
}
