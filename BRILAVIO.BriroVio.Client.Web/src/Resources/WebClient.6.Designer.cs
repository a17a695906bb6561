namespace Resources {
    internal partial class WebClient {
        
        internal static string AgendaItemPrvek_PolozkaSablony_PoradiDne {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PoradiDne", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_PrescasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PrescasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_PrescasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PrescasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_PrestavkyCelkem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PrestavkyCelkem", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_Zacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Zacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_ZtratovyCasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_ZtratovyCasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_ZtratovyCasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_ZtratovyCasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_dpClenJednotky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_dpClenJednotky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_dpVedouciJednotky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_dpVedouciJednotky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_Kod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PracovniJednotka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_CasUdalosti {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_CasUdalosti", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Drzitel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Drzitel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_HwStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_HwStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Identifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Identifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_KomunikacniLinka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Smer {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Smer", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Udalost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Udalost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_PristupovyKalendarPolozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_PristupovyKalendarPolozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_Vychozi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_Vychozi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PristupovyKalendar_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PristupovyKalendar_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_AgendaPravo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_AgendaPravo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_ID_Role {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_ID_Role", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_ObjektPravoOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_ObjektPravoOsoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_ObjektPravoVozidlo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_ObjektPravoVozidlo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_PristupPravoHW {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_PristupPravoHW", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_sUzivatele {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_sUzivatele", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Role_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Role_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_DelkaCyklu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_DelkaCyklu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_DpMistniKalendar {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_DpMistniKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_DpSablonaPlanovanaSmena {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_DpSablonaPlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_DpSablonaPolozkaSablony {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_DpSablonaPolozkaSablony", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_PreskocitDenVTydnu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_PreskocitDenVTydnu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_VynechatDenVTydnu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_VynechatDenVTydnu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SablonaKalendare_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaOpravneni_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaOpravneni_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaOpravneni_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaOpravneni_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaOpravneni_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaOpravneni_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaOpravneni_PristupPravoSkupinaOpravneni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaOpravneni_PristupPravoSkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaOpravneni_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaOpravneni_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_DpSkupinaPokrmuPokrmy {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_DpSkupinaPokrmuPokrmy", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_Popis", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaPokrmu_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaPokrmu_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaSnimacu_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaSnimacu_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaSnimacu_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaSnimacu_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaSnimacu_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaSnimacu_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaSnimacu_PristupPravoSkupinaSnimacu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaSnimacu_PristupPravoSkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SkupinaSnimacu_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SkupinaSnimacu_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_CelkovaDelka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_CelkovaDelka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DelkaProNepritomnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DelkaProNepritomnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Dny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Dny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DopocitanyKonec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DopocitanyKonec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DopocitanyKonecPreruseni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DopocitanyKonecPreruseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DopocitanyZacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DopocitanyZacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DopocitanyZacatekPreruseni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DopocitanyZacatekPreruseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DpModelPracovniDoby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DpModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DpSmenaMzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DpSmenaMzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_DPTypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_DPTypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_JadroKonec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_JadroKonec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_JadroZacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_JadroZacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Konec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Konec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_LimitKonec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_LimitKonec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_LimitZacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_LimitZacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_PevnePrestavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_PevnePrestavky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Poradi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Poradi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_PrescasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_PrescasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_PrescasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_PrescasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_PrestavkyCelkem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_PrestavkyCelkem", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_VychoziSmena {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_VychoziSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Zacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Zacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_ZtratovyCasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_ZtratovyCasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Smena_ZtratovyCasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_ZtratovyCasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_IpAddress {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_IpAddress", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_RemoteAdminNet {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_RemoteAdminNet", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_RemoteAdminPort {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_RemoteAdminPort", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_RemoteAdminPortData {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_RemoteAdminPortData", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_SpravceLinky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_SpravceLinky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_SpravceZarizeni_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SpravceZarizeni_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Svatek_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Svatek_Datum {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_Datum", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Svatek_DpMistniKalendar {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_DpMistniKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Svatek_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Svatek_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_Agenda {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_Agenda", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_Definice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_Definice", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TiskovaSestava_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TiskovaSestava_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_DpCateringCenaStrukturovana {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_DpCateringCenaStrukturovana", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_DpDruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_DpDruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_DpTypJidlaVydejny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_DpTypJidlaVydejny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_Kod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_Popis", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypJidla_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypJidla_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypSmeny_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_CasZmeny", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_TypSmeny_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypSmeny_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_Agenda {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_Agenda", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_Definice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_Definice", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_Externi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_Externi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_NazevUzivatel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_NazevUzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_UzivatelskySloupec_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_UzivatelskySloupec_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_AgendaPravo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_AgendaPravo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_AutoLogin {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_AutoLogin", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Blokace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Blokace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_ID_Uzivatel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_ID_Uzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Jmeno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Jmeno", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Konfigurace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Konfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Login {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Login", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_ObjektPravoOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_ObjektPravoOsoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_ObjektPravoVozidlo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_ObjektPravoVozidlo", resourceCulture);
            }
        }
    }
}
