namespace Resources {
    internal partial class WebClient {
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_OdebratDoplnek {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_OdebratDoplnek", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrehledCen {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrehledCen", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_PridatDoplnek {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatDoplnek", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_PridatFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatFull", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrispevekZvlast {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevekZvlast", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrispevkyZvlast {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevkyZvlast", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Cena {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Cena", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_checkBoxPovolenoObj {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_checkBoxPovolenoObj", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_DruhyTypyJidel {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_DruhyTypyJidel", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_ObjNaVydeji {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_ObjNaVydeji", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Odebrat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_OdebratDruh {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_OdebratDruh", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_OdebratTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_OdebratTyp", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Prehled {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Prehled", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PrevzitCenu {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrevzitCenu", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruh {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruh", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruhFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhFull", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruhJidlaTypy {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhJidlaTypy", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PridatTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatTyp", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PridatTypFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatTypFull", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PrispevekKc {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_PrispevekProcenta {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Sazba {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Sazba", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Smazat {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Smazat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_Strukturovane {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Strukturovane", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieDruhyTypyJidel_VychoziTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_VychoziTyp", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_Kopirovat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Kopirovat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_LastParametr_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LastParametr_Error", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_LimitDotaciDenni {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LimitDotaciDenni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_LimitDotaciRocni {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LimitDotaciRocni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_MultiSelect_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_MultiSelect_Error", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Odebrat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_OdebratQuestion_Multi {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OdebratQuestion_Multi", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_OdebratQuestion_Single {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OdebratQuestion_Single", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_OlderParametr_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OlderParametr_Error", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_Otevrit {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Otevrit", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieSeznamParametruGrid_Pridat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Pridat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_DruhyDoplnku {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_DruhyDoplnku", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_DruhyTypyJidel {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_DruhyTypyJidel", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_Prispevatele {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Prispevatele", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_Uctovani {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Uctovani", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_Vydejny {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Vydejny", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieTabControl_Zaklad {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Zaklad", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieUctovani_DotaceDenni {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_DotaceDenni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieUctovani_DotaceRocni {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_DotaceRocni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieUctovani_Uctovat {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_Uctovat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieUctovani_UctovatObjednani {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_UctovatObjednani", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieUctovani_UctovatOdber {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_UctovatOdber", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieVydejny_NazevVydejny {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_NazevVydejny", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieVydejny_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Odebrat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieVydejny_Oznaceni {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Oznaceni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieVydejny_Pridat {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Pridat", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieVydejny_Vychozi {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Vychozi", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Aktivni {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Aktivni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_AutomatickeObjednavani {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_AutomatickeObjednavani", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_DruhKonta {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_DruhKonta", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_KoeficientPorce {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_KoeficientPorce", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Nazev {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Nazev", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Oznaceni {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Oznaceni", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Platnost {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Platnost", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_PocetPorci {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_PocetPorci", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_PoklesZustatku {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_PoklesZustatku", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Poznamka {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Poznamka", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_SazbaDPH", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_ZakazRuseniObjednavek {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZakazRuseniObjednavek", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Zaokrouhlit {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Zaokrouhlit", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_ZdrojCeny {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZdrojCeny", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_ZdrojPrispevku {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZdrojPrispevku", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_ZpusobPlatby {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZpusobPlatby", resourceCulture);
            }
        }
        
        internal static string Catering_KategorieZakladniUdaje_Zustatek {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Zustatek", resourceCulture);
            }
        }
        
        internal static string Catering_Kategorie_MessageBoxCaption {
            get {
                return ResourceManager.GetString("Catering_Kategorie_MessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string Catering_OmezeniDatumu_DnuPredem {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_DnuPredem", resourceCulture);
            }
        }
        
        internal static string Catering_OmezeniDatumu_Do {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_Do", resourceCulture);
            }
        }
        
        internal static string Catering_OmezeniDatumu_ObjednatLze {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_ObjednatLze", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_Cena {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Cena", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_DruhPokrmu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_DruhPokrmu", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_JidloNazev {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloNazev", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_JidloNazevToolTip {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloNazevToolTip", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_JidloPopis {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloPopis", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_JidloVJidelnicku {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloVJidelnicku", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_KjPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_KjPorci", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_MaxPocetPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_MaxPocetPorci", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_NastavitCenu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_NastavitCenu", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_Objednano {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Objednano", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_ObjKod {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_ObjKod", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_Pokrm {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Pokrm", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_PokrmNazev {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmNazev", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_PokrmNazevToolTip {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmNazevToolTip", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_PokrmPopis {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmPopis", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_RezervaPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_RezervaPorci", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_TypJidla {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_TypJidla", resourceCulture);
            }
        }
        
        internal static string Catering_PokrmControl_Vydano {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Vydano", resourceCulture);
            }
        }
        
        internal static string Catering_Pokrm_DruhPokrmuRequired {
            get {
                return ResourceManager.GetString("Catering_Pokrm_DruhPokrmuRequired", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_Castka {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_Castka", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_Celkem {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_Celkem", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_CelkovyPrispevek {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_CelkovyPrispevek", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_DruhPokrmu {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_DruhPokrmu", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_FKSP {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_FKSP", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_PrevzatoCheckBox {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_PrevzatoCheckBox", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_PrispevekGroup {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_PrispevekGroup", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_ProDoplnkyCheckBox {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_ProDoplnkyCheckBox", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_SpolecneGroup {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_SpolecneGroup", resourceCulture);
            }
        }
        
        internal static string Catering_PrispevekControl_VseCelkem {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_VseCelkem", resourceCulture);
            }
        }
        
        internal static string Catering_SkupinyPokrmu_0 {
            get {
                return ResourceManager.GetString("Catering_SkupinyPokrmu_0", resourceCulture);
            }
        }
        
        internal static string Catering_SkupinyPokrmu_1 {
            get {
                return ResourceManager.GetString("Catering_SkupinyPokrmu_1", resourceCulture);
            }
        }
        
        internal static string Core_AgendaPravoControl_gcPA {
            get {
                return ResourceManager.GetString("Core_AgendaPravoControl_gcPA", resourceCulture);
            }
        }
        
        internal static string Core_AgendaPravoControl_gcPS {
            get {
                return ResourceManager.GetString("Core_AgendaPravoControl_gcPS", resourceCulture);
            }
        }
        
        internal static string Core_AgendaPravoUzivatel_UzivatelEditOptionRemove {
            get {
                return ResourceManager.GetString("Core_AgendaPravoUzivatel_UzivatelEditOptionRemove", resourceCulture);
            }
        }
        
        internal static string Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL", resourceCulture);
            }
        }
        
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEcho {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEcho", resourceCulture);
            }
        }
        
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete", resourceCulture);
            }
        }
        
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser", resourceCulture);
            }
        }
        
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars", resourceCulture);
            }
        }
        
        internal static string Core_Validation_UserRole_ValidFromTo {
            get {
                return ResourceManager.GetString("Core_Validation_UserRole_ValidFromTo", resourceCulture);
            }
        }
        
        internal static string Core_Validation_User_LoginChar {
            get {
                return ResourceManager.GetString("Core_Validation_User_LoginChar", resourceCulture);
            }
        }
        
        internal static string Core_Validation_User_Password {
            get {
                return ResourceManager.GetString("Core_Validation_User_Password", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_btn_Close {
            get {
                return ResourceManager.GetString("DialogResultDelete_btn_Close", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_btn_Stop {
            get {
                return ResourceManager.GetString("DialogResultDelete_btn_Stop", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_DeleteOK {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_DeleteOK", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorDbConsistence {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorDbConsistence", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorOptionAgenda {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionAgenda", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorOptionRecord {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionRecord", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorRecordDeleted {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorRecordDeleted", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorTime {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorTime", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_ErrorTroubles {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorTroubles", resourceCulture);
            }
        }
        
        internal static string DialogResultDelete_ExecRecord_InProgress {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_InProgress", resourceCulture);
            }
        }
        
        internal static string Echo_Error_BaseError {
            get {
                return ResourceManager.GetString("Echo_Error_BaseError", resourceCulture);
            }
        }
        
        internal static string Echo_Error_BaseSuccess {
            get {
                return ResourceManager.GetString("Echo_Error_BaseSuccess", resourceCulture);
            }
        }
        
        internal static string Echo_Error_Date_Format {
            get {
                return ResourceManager.GetString("Echo_Error_Date_Format", resourceCulture);
            }
        }
        
        internal static string Echo_Error_Export {
            get {
                return ResourceManager.GetString("Echo_Error_Export", resourceCulture);
            }
        }
        
        internal static string Echo_Error_Jidelnicek_Jidlo_Objednano {
            get {
                return ResourceManager.GetString("Echo_Error_Jidelnicek_Jidlo_Objednano", resourceCulture);
            }
        }
        
        internal static string Echo_Error_Object_Deleted {
            get {
                return ResourceManager.GetString("Echo_Error_Object_Deleted", resourceCulture);
            }
        }
        
        internal static string Echo_Error_UserLogLoginError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogLoginError", resourceCulture);
            }
        }
        
        internal static string Echo_Error_UserLogValidityError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogValidityError", resourceCulture);
            }
        }
        
        internal static string Echo_ExecRecord_ErrorDbConsistence {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorDbConsistence", resourceCulture);
            }
        }
        
        internal static string Echo_ExecRecord_ErrorLicence {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorLicence", resourceCulture);
            }
        }
        
        internal static string Echo_ExecRecord_ErrorOptionAgenda {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorOptionAgenda", resourceCulture);
            }
        }
        
        internal static string Echo_ExecRecord_ErrorOptionRecord {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorOptionRecord", resourceCulture);
            }
        }
        
        internal static string Echo_ExecRecord_ErrorRecordDeleted {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorRecordDeleted", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_CheckRequiredProperties {
            get {
                return ResourceManager.GetString("Echo_Exec_CheckRequiredProperties", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_DeleteMulti {
            get {
                return ResourceManager.GetString("Echo_Exec_DeleteMulti", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_DeleteSingle {
            get {
                return ResourceManager.GetString("Echo_Exec_DeleteSingle", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutDelete {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutDelete", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutExec_Editable {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_Editable", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutExec_NotEditableDelete {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableDelete", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutExec_NotEditableSave {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableSave", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutSave {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutSave", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_ListOrEditLayoutSaveOverwrite {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutSaveOverwrite", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_Restore {
            get {
                return ResourceManager.GetString("Echo_Exec_Restore", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_CurrentRecord {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_CurrentRecord", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_Duplicity {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_Duplicity", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_OptionAgenda {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_OptionAgenda", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_OptionRecord {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_OptionRecord", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_RecordIsNotInHistory {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_RecordIsNotInHistory", resourceCulture);
            }
        }
        
        internal static string Echo_Exec_RestoreError_SubRecords {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_SubRecords", resourceCulture);
            }
        }
    }
}
