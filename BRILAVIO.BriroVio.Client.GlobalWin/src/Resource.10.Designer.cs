#pragma warning disable 1591

namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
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
        
        internal static string AgendaItemPrvek_Osoba_Status {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Osoba_Status", resourceCulture);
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
        
        internal static string AgendaItemPrvek_ParametrSnimaceOtisku_OpticalBritghtness {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ParametrSnimaceOtisku_OpticalBritghtness", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_PlanovanaSmena_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PlanovanaSmena_Poznamka", resourceCulture);
            }
        }
        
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
        
        internal static string AgendaItemPrvek_PolozkaSablony_Poradi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Poradi", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_PoradiDne {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_PoradiDne", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PolozkaSablony_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PolozkaSablony_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_PracovniJednotka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PracovniJednotka_Poznamka", resourceCulture);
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
        
        internal static string AgendaItemPrvek_PrijataData_UdalostText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_UdalostText", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_PrijataData_Zona {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_PrijataData_Zona", resourceCulture);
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
    }
}
