namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        internal static string Access_FPParams_Sensitivity_1Least {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_1Least", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_2 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_2", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_3 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_3", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_4 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_4", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_5 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_5", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_6 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_6", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_7 {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_7", resourceCulture);
            }
        }
        
        internal static string Access_FPParams_Sensitivity_8Most {
            get {
                return ResourceManager.GetString("Access_FPParams_Sensitivity_8Most", resourceCulture);
            }
        }
        
        internal static string Access_frmListOsoba_PriraditIdent {
            get {
                return ResourceManager.GetString("Access_frmListOsoba_PriraditIdent", resourceCulture);
            }
        }
        
        internal static string Access_frmListVozidlo_PriraditIdent {
            get {
                return ResourceManager.GetString("Access_frmListVozidlo_PriraditIdent", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlGrafika_Item1 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlGrafika_Item1", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlGrafika_Item2 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlGrafika_Item2", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlJazyk_Item1 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item1", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlJazyk_Item2 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item2", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlJazyk_Item3 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item3", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlJazyk_Item4 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item4", resourceCulture);
            }
        }
        
        internal static string Access_Hlaseni_ControlJazyk_Item5 {
            get {
                return ResourceManager.GetString("Access_Hlaseni_ControlJazyk_Item5", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozka_Nepouzito {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozka_Nepouzito", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa1 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa1", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa100 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa100", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa101 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa101", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa102 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa102", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa103 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa103", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa104 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa104", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa105 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa105", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa106 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa106", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa107 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa107", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa2 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa2", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa3 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa3", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa49 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa49", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa50 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa50", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa51 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa51", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa52 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa52", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa53 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa53", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa54 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa54", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa55 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa55", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa56 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa56", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa57 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa57", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa58 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa58", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa59 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa59", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa60 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa60", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa61 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa61", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa62 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa62", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa63 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa63", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa64 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa64", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa65 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa65", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa66 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa66", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa90 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa90", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa91 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa91", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa92 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa92", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa93 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa93", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa94 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa94", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa95 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa95", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa96 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa96", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa97 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa97", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa98 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa98", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Klavesa99 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Klavesa99", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer10 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer10", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer11 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer11", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer12 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer12", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer13 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer13", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer20 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer20", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer21 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer21", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer22 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer22", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Smer23 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Smer23", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Typ0 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Typ0", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Typ1 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Typ1", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Typ2 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Typ2", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Zarovnat0 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat0", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Zarovnat1 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat1", resourceCulture);
            }
        }
        
        internal static string Access_HlaseniPolozkaControl_Zarovnat2 {
            get {
                return ResourceManager.GetString("Access_HlaseniPolozkaControl_Zarovnat2", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_DuplicityInterniCisloError {
            get {
                return ResourceManager.GetString("Access_Identifikator_DuplicityInterniCisloError", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_ExistInterniCislo {
            get {
                return ResourceManager.GetString("Access_Identifikator_ExistInterniCislo", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_List_AnotherAgenda {
            get {
                return ResourceManager.GetString("Access_Identifikator_List_AnotherAgenda", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_List_DeniedView {
            get {
                return ResourceManager.GetString("Access_Identifikator_List_DeniedView", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_List_Filter {
            get {
                return ResourceManager.GetString("Access_Identifikator_List_Filter", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_List_NotFound {
            get {
                return ResourceManager.GetString("Access_Identifikator_List_NotFound", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_List_Special {
            get {
                return ResourceManager.GetString("Access_Identifikator_List_Special", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_MasterKarta {
            get {
                return ResourceManager.GetString("Access_Identifikator_MasterKarta", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_NahraditInterniCislo {
            get {
                return ResourceManager.GetString("Access_Identifikator_NahraditInterniCislo", resourceCulture);
            }
        }
        
        internal static string Access_Identifikator_NeplatneInterniCislo {
            get {
                return ResourceManager.GetString("Access_Identifikator_NeplatneInterniCislo", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorStav_0 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorStav_0", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorStav_1 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorStav_1", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorStav_2 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorStav_2", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorStav_3 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorStav_3", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTechnologie_0 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTechnologie_0", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTechnologie_1 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTechnologie_1", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTechnologie_2 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTechnologie_2", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTechnologie_3 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTechnologie_3", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTechnologie_4 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTechnologie_4", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTyp_0 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTyp_0", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTyp_1 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTyp_1", resourceCulture);
            }
        }
        
        internal static string Access_IdentifikatorTyp_2 {
            get {
                return ResourceManager.GetString("Access_IdentifikatorTyp_2", resourceCulture);
            }
        }
        
        internal static string Access_KomunikacniLinkaTyp_Item0 {
            get {
                return ResourceManager.GetString("Access_KomunikacniLinkaTyp_Item0", resourceCulture);
            }
        }
        
        internal static string Access_KomunikacniLinkaTyp_Item1 {
            get {
                return ResourceManager.GetString("Access_KomunikacniLinkaTyp_Item1", resourceCulture);
            }
        }
        
        internal static string Access_KomunikacniLinkaTyp_Item2 {
            get {
                return ResourceManager.GetString("Access_KomunikacniLinkaTyp_Item2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefinice_ZpusobZpracovaniGlobalniMessenger {
            get {
                return ResourceManager.GetString("Access_MessengerDefinice_ZpusobZpracovaniGlobalniMessenger", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefinice_ZpusobZpracovaniPrimeRizeniVystupu {
            get {
                return ResourceManager.GetString("Access_MessengerDefinice_ZpusobZpracovaniPrimeRizeniVystupu", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbAkceAutomatickyRezimVypnout {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbAkceAutomatickyRezimVypnout", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbAkceAutomatickyRezimZapnout {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbAkceAutomatickyRezimZapnout", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbAkcePrepnout {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbAkcePrepnout", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbAkceVypnout {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbAkceVypnout", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbAkceZapnout {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbAkceZapnout", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupAntipassbackDvere1 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupAntipassbackDvere1", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupAntipassbackDvere2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupAntipassbackDvere2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupOk1 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupOk1", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupOk2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupOk2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupRele1 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupRele1", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupRele2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupRele2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAdbVstupRele3 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAdbVstupRele3", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAplikaceSpustitVMaximalizovaneOkno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVMaximalizovaneOkno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAplikaceSpustitVMinimalizovaneOkno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVMinimalizovaneOkno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceAplikaceSpustitVNormalniOkno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceAplikaceSpustitVNormalniOkno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceNaAdresovyBod {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceNaAdresovyBod", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamAdresa {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamAdresa", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamAdresovyBod {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamAdresovyBod", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamCas {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamCas", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamCasAktualizace {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamCasAktualizace", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamCasKontrolyDat {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamCasKontrolyDat", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamCasKontrolyKomunikace {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamCasKontrolyKomunikace", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamIdentifikator {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamIdentifikator", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamKomunikacniLinka {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamKomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamLicence {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamLicence", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamMessenger {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamMessenger", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamNahraneIdentifikatory {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamNahraneIdentifikatory", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamNahravaneIdentifikatory {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamNahravaneIdentifikatory", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamObjekt {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamObjekt", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamOrganizacniStruktura {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamOrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamPocetUdalosti {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamPocetUdalosti", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamSnimac {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamSnimac", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamSpravceZarizeni {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamSpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamStavAktualizace {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamStavAktualizace", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamStavKomunikace {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamStavKomunikace", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamTypAdresovehoBodu {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamTypAdresovehoBodu", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamUdalost {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamUdalost", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamUdalostPopis {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamUdalostPopis", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamVerzeFW {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamVerzeFW", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamZonaVstup {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamZonaVstup", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceParamZonaVystup {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceParamZonaVystup", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkcePreposlaniDatPoTcpIp {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkcePreposlaniDatPoTcpIp", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceSpustitAplikaci {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceSpustitAplikaci", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceZaslaniEmailu {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceZaslaniEmailu", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_AkceZaslaniZpravyNaPC {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_AkceZaslaniZpravyNaPC", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenCtvrtek {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenCtvrtek", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenNedele {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenNedele", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenPatek {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenPatek", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenPondeli {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenPondeli", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenS1 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenS1", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenS2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenS2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenS3 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenS3", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenSobota {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenSobota", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenStreda {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenStreda", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenSvatek {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenSvatek", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_DenTydenUtery {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_DenTydenUtery", resourceCulture);
            }
        }
    }
}
