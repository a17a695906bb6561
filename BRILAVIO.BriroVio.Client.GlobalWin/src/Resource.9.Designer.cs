namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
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
        
        internal static string AgendaItemPrvek_ModelPracovniDoby_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ModelPracovniDoby_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Monitor_Control {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Monitor_Control", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Monitor_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Monitor_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DisplayBold {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DisplayBold", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DisplayColor {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DisplayColor", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DisplayItalic {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DisplayItalic", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DpMzdovaSlozkaHlaseniPolozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DpMzdovaSlozkaHlaseniPolozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DPMzdovaSlozkaSystemova {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DPMzdovaSlozkaSystemova", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_DpNadrazenaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_DpNadrazenaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_EditovatelnySoucet {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_EditovatelnySoucet", resourceCulture);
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
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Setting {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Setting", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Systemova {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Systemova", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Typ", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Zkratka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Zkratka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_MzdovaSlozka_Zobrazovat {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MzdovaSlozka_Zobrazovat", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_ObjednaciMisto_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_Oznaceni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_Oznaceni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_Vydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_Vydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_ZobrazitVsechnyDruhyJidlaNajednou {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_ZobrazitVsechnyDruhyJidlaNajednou", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_ObjednaciMisto_ZobrazovatCenyJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ObjednaciMisto_ZobrazovatCenyJidel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_CasZmeny", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_OrganizacniStruktura_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStruktura_OrganizacniStruktura", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_OrganizacniStrukturaTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_OrganizacniStrukturaTyp_CasZmeny", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_Osoba_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Osoba_CisloPopisne {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_CisloPopisne", resourceCulture);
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
        
        internal static string AgendaItemPrvek_Osoba_DpOsobaPracovniJednotka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_DpOsobaPracovniJednotka", resourceCulture);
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
    }
}
