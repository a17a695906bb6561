namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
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
        
        internal static string AgendaItemPrvek_SablonaKalendare_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_SablonaKalendare_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Smena_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Smena_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Svatek_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Svatek_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_TypSmeny_ImageIndex {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_ImageIndex", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypSmeny_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypSmeny_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_TypSmeny_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_TypSmeny_Zmenil", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Uzivatel_Overovani_NT {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Overovani_NT", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Password {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Password", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_PasswordCheck {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PasswordCheck", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_PristupPravoHW {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PristupPravoHW", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_sOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_sOsoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_sRole {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_sRole", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_UzivatelOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_UzivatelOsoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Uzivatel_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Zmenil", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Vozidlo_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_Fotografie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Fotografie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_ObjektCinnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_ObjektCinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_ObjektIdentifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_ObjektIdentifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_PIN {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PIN", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_PodminenePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PodminenePruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_PristupPravoObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PristupPravoObjekt", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_SoucasnePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_SoucasnePruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_SPZ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_SPZ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_Status {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Status", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_TovarniZnacka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_TovarniZnacka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vozidlo_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_DpVydejnaTypyJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_DpVydejnaTypyJidel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_DpVydejnaVydejniMista {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_DpVydejnaVydejniMista", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_JednoducheObjednavani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_JednoducheObjednavani", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Kod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Oznaceni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Oznaceni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Vydejna_ZpusobNabidnutiDoBurzy {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_ZpusobNabidnutiDoBurzy", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_CasZmeny", resourceCulture);
            }
        }
    }
}
