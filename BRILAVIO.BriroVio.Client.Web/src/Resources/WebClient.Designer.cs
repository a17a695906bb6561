namespace Resources {
    internal partial class WebClient {

        internal static string Access_MessengerDefiniceControl_LvvVstupVstup2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_LvvVstupVstup2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_LvvVstupVstup3 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_LvvVstupVstup3", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_LvvVstupVstup4 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_LvvVstupVstup4", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_LvvVstupVstup5 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_LvvVstupVstup5", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_LvvVstupZapnuti {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_LvvVstupZapnuti", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_QuestionVizardClosing {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_QuestionVizardClosing", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_TypObjektVse {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_TypObjektVse", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost10 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost10", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost100 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost100", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost101 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost101", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost102 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost102", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost103 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost103", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost104 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost104", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost105 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost105", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost106 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost106", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost107 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost107", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost108 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost108", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost11 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost11", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost110 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost110", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost111 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost111", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost112 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost112", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost12 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost12", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost13 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost13", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost14 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost14", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost15 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost15", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost260 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost260", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost261 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost261", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost262 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost262", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost263 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost263", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost264 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost264", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost265 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost265", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost266 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost266", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost267 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost267", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost33 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost33", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost34 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost34", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost35 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost35", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost36 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost36", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost37 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost37", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost38 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost38", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost39 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost39", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost4 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost4", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost41 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost41", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost42 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost42", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost43 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost43", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost44 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost44", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost49 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost49", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost50 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost50", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost51 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost51", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost52 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost52", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost53 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost53", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost54 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost54", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost55 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost55", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost56 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost56", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost57 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost57", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost58 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost58", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost59 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost59", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost6 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost6", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost60 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost60", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost61 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost61", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost62 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost62", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost63 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost63", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost64 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost64", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost65 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost65", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost66 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost66", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost67 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost67", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost68 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost68", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost69 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost69", resourceCulture);
            }
        }

        internal static string Access_MessengerDefiniceControl_Udalost7 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost7", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost70 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost70", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost71 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost71", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost72 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost72", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost73 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost73", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost74 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost74", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost75 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost75", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost77 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost77", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost78 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost78", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost79 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost79", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost8 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost8", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost80 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost80", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost81 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost81", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost82 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost82", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost83 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost83", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost84 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost84", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost85 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost85", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost86 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost86", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost87 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost87", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost88 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost88", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost89 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost89", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost9 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost9", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost90 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost90", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost91 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost91", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost92 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost92", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost93 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost93", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost94 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost94", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost95 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost95", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost96 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost96", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost97 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost97", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost98 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost98", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalost99 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalost99", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalostm1 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalostm1", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalostm2 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalostm2", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalostm3 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalostm3", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalostm4 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalostm4", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_Udalostm5 {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_Udalostm5", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorOsobyMene {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyMene", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorOsobyRovno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyRovno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorOsobyVice {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorOsobyVice", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaMene {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaMene", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaRovno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaRovno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaVice {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVozidlaVice", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVseMene {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseMene", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVseRovno {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseRovno", resourceCulture);
            }
        }
        
        internal static string Access_MessengerDefiniceControl_ZonaItemOperatorVseVice {
            get {
                return ResourceManager.GetString("Access_MessengerDefiniceControl_ZonaItemOperatorVseVice", resourceCulture);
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
        
        internal static string Access_ModHodnotaControl_RowIndicatorCtvrtek {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorCtvrtek", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorNedele {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorNedele", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorPatek {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorPatek", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorPondeli {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorPondeli", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorS1 {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS1", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorS2 {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS2", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorS3 {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS3", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorSobota {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorSobota", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorStreda {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorStreda", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorSvatek {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorSvatek", resourceCulture);
            }
        }
        
        internal static string Access_ModHodnotaControl_RowIndicatorUtery {
            get {
                return ResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorUtery", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_ExMessIdSpravce {
            get {
                return ResourceManager.GetString("Access_MonitorControl_ExMessIdSpravce", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_NacitaniRAM {
            get {
                return ResourceManager.GetString("Access_MonitorControl_NacitaniRAM", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktChybaSitAdrBod {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktChybaSitAdrBod", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktChybaSitServer {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktChybaSitServer", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktChybaZ {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktChybaZ", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktFW {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktFW", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktOK {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktOK", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktProbihaCastAkt {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktProbihaCastAkt", resourceCulture);
            }
        }
        
        internal static string Access_MonitorControl_StavAktProbihaPlnaAkt {
            get {
                return ResourceManager.GetString("Access_MonitorControl_StavAktProbihaPlnaAkt", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_AktDialogQuestion {
            get {
                return ResourceManager.GetString("Access_Monitor_AktDialogQuestion", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_AktDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_AktDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NahratFWDialogResultChyba1 {
            get {
                return ResourceManager.GetString("Access_Monitor_NahratFWDialogResultChyba1", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NahratFWDialogResultChyba2 {
            get {
                return ResourceManager.GetString("Access_Monitor_NahratFWDialogResultChyba2", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NahratFWDialogResultOK {
            get {
                return ResourceManager.GetString("Access_Monitor_NahratFWDialogResultOK", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NahratFWDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_NahratFWDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NahratFWDialogTitle2 {
            get {
                return ResourceManager.GetString("Access_Monitor_NahratFWDialogTitle2", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NastavCasResult {
            get {
                return ResourceManager.GetString("Access_Monitor_NastavCasResult", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_NastavCasTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_NastavCasTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_PlnaAktDialogQuestion {
            get {
                return ResourceManager.GetString("Access_Monitor_PlnaAktDialogQuestion", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_PlnaAktDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_PlnaAktDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_PrubehDialogResultChyba {
            get {
                return ResourceManager.GetString("Access_Monitor_PrubehDialogResultChyba", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_PrubehDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_PrubehDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_RAMDialogResultChyba1 {
            get {
                return ResourceManager.GetString("Access_Monitor_RAMDialogResultChyba1", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_RAMDialogResultChyba2 {
            get {
                return ResourceManager.GetString("Access_Monitor_RAMDialogResultChyba2", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_RAMDialogResultOK {
            get {
                return ResourceManager.GetString("Access_Monitor_RAMDialogResultOK", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_RAMDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_RAMDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_RAMDialogTitle2 {
            get {
                return ResourceManager.GetString("Access_Monitor_RAMDialogTitle2", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_ResetDialogQuestion {
            get {
                return ResourceManager.GetString("Access_Monitor_ResetDialogQuestion", resourceCulture);
            }
        }
        
        internal static string Access_Monitor_ResetDialogTitle {
            get {
                return ResourceManager.GetString("Access_Monitor_ResetDialogTitle", resourceCulture);
            }
        }
        
        internal static string Access_ObjektIdentifikatorControl_Odebrat {
            get {
                return ResourceManager.GetString("Access_ObjektIdentifikatorControl_Odebrat", resourceCulture);
            }
        }
        
        internal static string Access_ObjektIdentifikatorControl_OdebratZtracen {
            get {
                return ResourceManager.GetString("Access_ObjektIdentifikatorControl_OdebratZtracen", resourceCulture);
            }
        }
        
        internal static string Access_ObjektIdentifikatorControl_Ztracen {
            get {
                return ResourceManager.GetString("Access_ObjektIdentifikatorControl_Ztracen", resourceCulture);
            }
        }
        
        internal static string Access_OsobaBiometrieControl_DialogError {
            get {
                return ResourceManager.GetString("Access_OsobaBiometrieControl_DialogError", resourceCulture);
            }
        }
        
        internal static string Access_PeriodaEditor_UnitHour {
            get {
                return ResourceManager.GetString("Access_PeriodaEditor_UnitHour", resourceCulture);
            }
        }
    }
}
