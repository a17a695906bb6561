namespace Resources {
    internal partial class WebClient {

        internal static string AgendaItemPrvek_ImpExpDefinice_Komplet {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Komplet", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Setting {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Setting", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpDefinice_Zdroj {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Zdroj", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ImpExpDefinice_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_CelkovaChyba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_CelkovaChyba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_DpImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_DpImpExpDavka", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ImpExpLog_DpImpExpDefiniceDavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_DpImpExpDefiniceDavky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_Log {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_Log", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_PocetChyby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_PocetChyby", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_PocetZaznamu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_PocetZaznamu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ImpExpLog_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_Den {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Den", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_DpCateringJidelnicekJidlo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DpCateringJidelnicekJidlo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_DpDruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DpDruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_DPVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DPVydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_JidelnicekJeZverejnen {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_JidelnicekJeZverejnen", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Jidelnicek_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_dpDruhJidlaKategorie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpDruhJidlaKategorie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_dpPrispevatel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpPrispevatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_DpSeznamParametruKategorie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_DpSeznamParametruKategorie", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_dpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpVydejna", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_Kategorie_DruhKonta {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_DruhKonta", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Kod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Poznamka", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_Kategorie_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Stav", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_Kategorie_ZdrojCeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZdrojCeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_ZdrojPrispevku {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZdrojPrispevku", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Kategorie_ZpusobPlatby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZpusobPlatby", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_CBC {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_CBC", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Com {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Com", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_IpAddress {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_IpAddress", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_IpAddressRouter {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_IpAddressRouter", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_ModAktualizace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_PartialUpdating {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_PartialUpdating", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Port {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Port", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_PortRouter {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_PortRouter", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Refresh {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Refresh", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_KomunikacniLinka_Speed {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Speed", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_UpdatingInterval {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_UpdatingInterval", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_KomunikacniLinka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_Aktivni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Aktivni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceAdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceAdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceAkce {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceAkce", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceCasoveOmezeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceCasoveOmezeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceObjekt", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceSpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceSpravceZarizeni", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_Messenger_DefiniceUdalost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceUdalost", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceZona {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceZona", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_DefiniceZpusobZpracovani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceZpusobZpracovani", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_MessengerDefinice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_MessengerDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Messenger_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MistniKalendar_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MistniKalendar_LCID {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_LCID", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MistniKalendar_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Nazev", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_MistniKalendar_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MistniKalendar_Tyden {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Tyden", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MistniKalendar_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModAktualizace_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModAktualizace_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModAktualizace_Hodnota {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModAktualizace_Hodnota", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModAktualizace_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModAktualizace_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModAktualizace_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModAktualizace_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModAktualizace_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModAktualizace_Zmenil", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ModDochazka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModDochazka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModDochazka_Hodnota {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModDochazka_Hodnota", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModDochazka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModDochazka_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModDochazka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModDochazka_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModDochazka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModDochazka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_DelkaPrestavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_DelkaPrestavky", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ModelPracovniDoby_DpModelMzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_DpModelMzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_DpModelSmena {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_DpModelSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_DruhaSmenaJakoPrescas {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_DruhaSmenaJakoPrescas", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_FondSmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_FondSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_JenKrajniPruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_JenKrajniPruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MaximumPredPrestavkou {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MaximumPredPrestavkou", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MaxPrescasMesic {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MaxPrescasMesic", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MaxPrescasTyden {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MaxPrescasTyden", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MaxPrestavek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MaxPrestavek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MaxSmena {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MaxSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MinCastPrestavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MinCastPrestavky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MinimumPredPrestavkou {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MinimumPredPrestavkou", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_MinimumProZapocet {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_MinimumProZapocet", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ModelPracovniDoby_NahradaDalsiDen {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NahradaDalsiDen", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_NahrazeniAbsencePo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NahrazeniAbsencePo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_NahrazeniAbsencePred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NahrazeniAbsencePred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_NedopocitavatSmenu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NedopocitavatSmenu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_NeparovatPruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NeparovatPruchody", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_NepritomnostMax {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_NepritomnostMax", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_Plugin {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_Plugin", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_PresahProPrestavku {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_PresahProPrestavku", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_PrestavkaDleSmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_PrestavkaDleSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_PrumernyDenniFond {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_PrumernyDenniFond", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_SledovatTydenniFond {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_SledovatTydenniFond", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ToleranceOdchodu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ToleranceOdchodu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_TolerancePrichodu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_TolerancePrichodu", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrAbsence {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrAbsence", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrKonec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrKonec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrPozdniPrichod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrPozdniPrichod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrPredcasnyOdchod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrPredcasnyOdchod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrPreruseni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrPreruseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrRelativne {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrRelativne", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrSmena {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZaokrZacatek {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZaokrZacatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZapocistBezSalda {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZapocistBezSalda", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZapocitatPrestavku {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZapocitatPrestavku", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuMesic {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuMesic", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuNe {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuNe", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuPodle {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuPodle", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuSo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuSo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuSv {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZpracovatSmenuSv", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZtratovyCasPo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZtratovyCasPo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_ZtratovyCasPred {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_ZtratovyCasPred", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModOtevirani_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModOtevirani_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModOtevirani_Hodnota {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModOtevirani_Hodnota", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModOtevirani_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModOtevirani_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModOtevirani_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModOtevirani_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModOtevirani_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModOtevirani_Zmenil", resourceCulture);
            }
        }

        internal static string AgendaItemPrvek_ModPristup_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModPristup_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModPristup_Hodnota {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModPristup_Hodnota", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModPristup_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModPristup_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModPristup_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModPristup_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ModPristup_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModPristup_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Monitor_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Monitor_CasZmeny", resourceCulture);
            }
        }
    }
}
