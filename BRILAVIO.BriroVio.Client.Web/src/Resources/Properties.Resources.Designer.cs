namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class WebClient {
        
        /// <summary>
        ///   Looks up a localized string similar to Records: {0}.
        /// </summary>
        internal static string Base_frmListCinnost_StornoResult_0_Records {
            get {
                return ResourceManager.GetString("Base_frmListCinnost_StornoResult_0_Records", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Důvod stornování:.
        /// </summary>
        internal static string Base_ObjektCinnostControl_DialogStornoLabel {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_DialogStornoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Důvod stornování:.
        /// </summary>
        internal static string Base_ObjektCinnostControl_DialogStornoText {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_DialogStornoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete stornovat tuto činnost?.
        /// </summary>
        internal static string Base_ObjektCinnostControl_StornoQuestion {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_StornoQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete stornovat tyto činnosti?.
        /// </summary>
        internal static string Base_ObjektCinnostControl_StornoQuestion_Plural {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_StornoQuestion_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nové právo.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Add {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zobrazit neplatné.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_All {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smazat.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Delete {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upravit.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Edit {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upravit Právo.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_EditAccess {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_EditAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upravit podstromy v pohledu.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_EditStructure {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_EditStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nový.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_New {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odstranit.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Remove {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zobrazit.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Show {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Show", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upravit obsah připojených organizačních jednotek.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_WatchData {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_WatchData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přiřazený subjekt údajů:.
        /// </summary>
        internal static string Base_ObjektPravoItem_PrirazenaOsoba {
            get {
                return ResourceManager.GetString("Base_ObjektPravoItem_PrirazenaOsoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Podstrom.
        /// </summary>
        internal static string Base_ObjektStrukturaControl_DefaultNodeName {
            get {
                return ResourceManager.GetString("Base_ObjektStrukturaControl_DefaultNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Musí být přiřazen alespoň jeden objekt.
        /// </summary>
        internal static string Base_Validation_CinnostObjekt_Count {
            get {
                return ResourceManager.GetString("Base_Validation_CinnostObjekt_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není vyplněn typ.
        /// </summary>
        internal static string Base_Validation_ObjektCinnost_Typ {
            get {
                return ResourceManager.GetString("Base_Validation_ObjektCinnost_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není vyplněn PIN.
        /// </summary>
        internal static string Base_Validation_OsobaVozidlo_PIN {
            get {
                return ResourceManager.GetString("Base_Validation_OsobaVozidlo_PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není vyplněna skupina oprávnění.
        /// </summary>
        internal static string Base_Validation_PristupPravo_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Base_Validation_PristupPravo_SkupinaOpravneni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_Catering_CenaDialog_Title {
            get {
                return ResourceManager.GetString("Catering_Catering_CenaDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontrola jídelníčku.
        /// </summary>
        internal static string Catering_CelkovyPrehled_btnKontrolaJidelnicku {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnKontrolaJidelnicku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopírovat do jiného jídelníčku.
        /// </summary>
        internal static string Catering_CelkovyPrehled_btnKopirovat {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnKopirovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zveřejnit zrušit.
        /// </summary>
        internal static string Catering_CelkovyPrehled_btnZverejnitZrusit {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnZverejnitZrusit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyCena {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyDruh {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyNazev {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednáno.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyObjednano {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyObjednano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obj.kód.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyObJKod {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyObJKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJidloCena {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJidloNazev {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obj.kód.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJidloObjKod {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příloha.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJidloPriloha {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloPriloha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJidloTypJidla {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloTypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednáno.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJildoObjednano {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJildoObjednano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doplňky.
        /// </summary>
        internal static string Catering_CelkovyPrehled_Doplnky {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_Doplnky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlavní jídla.
        /// </summary>
        internal static string Catering_CelkovyPrehled_HlavniJidla {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_HlavniJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Částka DPH1:.
        /// </summary>
        internal static string Catering_CenaDialog_CastkaDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Částka na potraviny (P):.
        /// </summary>
        internal static string Catering_CenaDialog_CastkaNaPotraviny {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaNaPotraviny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Částka režie (R1):.
        /// </summary>
        internal static string Catering_CenaDialog_CastkaRezie1 {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaRezie1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Částka režie (R2):.
        /// </summary>
        internal static string Catering_CenaDialog_CastkaRezie2 {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaRezie2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plná cena (p+r1+r2):.
        /// </summary>
        internal static string Catering_CenaDialog_PlnaCena {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_PlnaCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nesouhlasí vypočtena plná cena.
        /// </summary>
        internal static string Catering_CenaDialog_PlnaCenaError {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_PlnaCenaError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sazba DPH1 (%):.
        /// </summary>
        internal static string Catering_CenaDialog_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_SazbaDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ulož .
        /// </summary>
        internal static string Catering_CenaDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_Ulozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Základ DPH2:.
        /// </summary>
        internal static string Catering_CenaDialog_ZakladDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_ZakladDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nesouhlasí vypočtena Základ DPH.
        /// </summary>
        internal static string Catering_CenaDialog_ZakladError {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_ZakladError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavři .
        /// </summary>
        internal static string Catering_CenaDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat .
        /// </summary>
        internal static string Catering_DialogDoplnekJidlaKategorie_Pridat {
            get {
                return ResourceManager.GetString("Catering_DialogDoplnekJidlaKategorie_Pridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavři .
        /// </summary>
        internal static string Catering_DialogDoplnekJidlaKategorie_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DialogDoplnekJidlaKategorie_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena bez příspěvku1 bez DPH:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_CenaBezPrispevkuBezDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaBezPrispevkuBezDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena bez příspěvku1 s DPH:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_CenaBezPrispevkuDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaBezPrispevkuDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena s příspěvkem (příspěvky jsou s DPH):.
        /// </summary>
        internal static string Catering_DialogPrehledCen_CenaPrispevkyDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaPrispevkyDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doplněk: .
        /// </summary>
        internal static string Catering_DialogPrehledCen_Doplnek {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Doplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_Kategorie {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena potravin (P):.
        /// </summary>
        internal static string Catering_DialogPrehledCen_Potraviny {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Potraviny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_Prispevky {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Prispevky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek (%):.
        /// </summary>
        internal static string Catering_DialogPrehledCen_PrispevkyProc {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_PrispevkyProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena režie (R1,R2):.
        /// </summary>
        internal static string Catering_DialogPrehledCen_Rezie {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Rezie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sazba DPH1 (%):.
        /// </summary>
        internal static string Catering_DialogPrehledCen_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_SazbaDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ jídla:.
        /// </summary>
        internal static string Catering_DialogPrehledCen_TypJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_TypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena je převzata.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_CheckEditCenaPrevzata {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_CheckEditCenaPrevzata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doplněk.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Doplnek {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Doplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ? {0}%.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_DruhJidlaKategorie_CenaProStravinka {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_DruhJidlaKategorie_CenaProStravinka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena pro stravníky.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_GroupCena {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_GroupCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Kategorie {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Title {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Typ {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ? {0}%.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ulož .
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Ulozit {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Ulozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavři .
        /// </summary>
        internal static string Catering_DialogPrispevekCena_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nejsou zadány povinné údaje.
        /// </summary>
        internal static string Catering_DialogSeznamParametru_PovinneUdaje {
            get {
                return ResourceManager.GetString("Catering_DialogSeznamParametru_PovinneUdaje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změna cen.
        /// </summary>
        internal static string Catering_DialogSeznamParametru_Title {
            get {
                return ResourceManager.GetString("Catering_DialogSeznamParametru_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Součást Jídla &gt;.
        /// </summary>
        internal static string Catering_DoplnekDialog_SoucastJidla {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_SoucastJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nabídka doplňků.
        /// </summary>
        internal static string Catering_DoplnekDialog_Title {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ulož .
        /// </summary>
        internal static string Catering_DoplnekDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Ulozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavři .
        /// </summary>
        internal static string Catering_DoplnekDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 1.
        /// </summary>
        internal static string Catering_DruhPokrmu_1 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 2.
        /// </summary>
        internal static string Catering_DruhPokrmu_2 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 3.
        /// </summary>
        internal static string Catering_DruhPokrmu_3 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 4.
        /// </summary>
        internal static string Catering_DruhPokrmu_4 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 5.
        /// </summary>
        internal static string Catering_DruhPokrmu_5 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 6.
        /// </summary>
        internal static string Catering_DruhPokrmu_6 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 7.
        /// </summary>
        internal static string Catering_DruhPokrmu_7 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ 8.
        /// </summary>
        internal static string Catering_DruhPokrmu_8 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debetní.
        /// </summary>
        internal static string Catering_EDruhKonta_Debetni {
            get {
                return ResourceManager.GetString("Catering_EDruhKonta_Debetni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kreditní.
        /// </summary>
        internal static string Catering_EDruhKonta_Kreditni {
            get {
                return ResourceManager.GetString("Catering_EDruhKonta_Kreditni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ze Typu jídla|Kategorie.
        /// </summary>
        internal static string Catering_EZdrojPrispevku_ZKategorie {
            get {
                return ResourceManager.GetString("Catering_EZdrojPrispevku_ZKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z Příspěvatele|Osoba.
        /// </summary>
        internal static string Catering_EZdrojPrispevku_ZPrispevatelu {
            get {
                return ResourceManager.GetString("Catering_EZdrojPrispevku_ZPrispevatelu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bankovním převodem.
        /// </summary>
        internal static string Catering_EZpusobPlatby_BankovniPrevod {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_BankovniPrevod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fakturou.
        /// </summary>
        internal static string Catering_EZpusobPlatby_Faktura {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Faktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Složenkou.
        /// </summary>
        internal static string Catering_EZpusobPlatby_Slozenkou {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Slozenkou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spořiro.
        /// </summary>
        internal static string Catering_EZpusobPlatby_Sporoziro {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Sporoziro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Srážkou ze mzdy.
        /// </summary>
        internal static string Catering_EZpusobPlatby_SrazkaZeMzdy {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_SrazkaZeMzdy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V hotovosti.
        /// </summary>
        internal static string Catering_EZpusobPlatby_VHotovosti {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_VHotovosti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při objednání.
        /// </summary>
        internal static string Catering_EZpusobUctovani_PriObjednani {
            get {
                return ResourceManager.GetString("Catering_EZpusobUctovani_PriObjednani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při odběru.
        /// </summary>
        internal static string Catering_EZpusobUctovani_PriOdberu {
            get {
                return ResourceManager.GetString("Catering_EZpusobUctovani_PriOdberu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ze Druhu jídla|Kategorie.
        /// </summary>
        internal static string Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z jídelníčku|Jídelníček.
        /// </summary>
        internal static string Catering_EZpusobVypoctuCeny_Zjidelnicku {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_Zjidelnicku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ze Typu jídla|Kategorie.
        /// </summary>
        internal static string Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Cena {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Cena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_HlavniJidloTab_ColCena {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_ColCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_HlavniJidloTab_ColNazev {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_ColNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detail jídla.
        /// </summary>
        internal static string Catering_HlavniJidloTab_DetailJidla {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_DetailJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kg/port.
        /// </summary>
        internal static string Catering_HlavniJidloTab_KjPorci {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_KjPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.počet porcí:.
        /// </summary>
        internal static string Catering_HlavniJidloTab_MaxPocetPorci {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_MaxPocetPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Nazev {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obj.kód:.
        /// </summary>
        internal static string Catering_HlavniJidloTab_ObjKod {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_ObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis:.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Popis {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Popis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rezerva porcí:.
        /// </summary>
        internal static string Catering_HlavniJidloTab_RezervaPorci {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_RezervaPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie:.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Typ {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příloha.
        /// </summary>
        internal static string Catering_HlavniJidloTab_VolitelnePrilohy {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_VolitelnePrilohy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Cena {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Cena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopírovat krok.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Kopirovat {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Kopirovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Nazev {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednáno.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Objednano {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Objednano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obj.kód.
        /// </summary>
        internal static string Catering_JidelnicekEditList_ObjKod {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_ObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otevřít krok.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Otevrit {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Otevrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat krok .
        /// </summary>
        internal static string Catering_JidelnicekEditList_Pridat {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Pridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Typ {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vymazat krok .
        /// </summary>
        internal static string Catering_JidelnicekEditList_Vymazat {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Vymazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Už existuje doplnek z jídelníčku se stejným objednacím kódem{0}!.
        /// </summary>
        internal static string Catering_Jidelnicek_DuplicitniObjKod {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_DuplicitniObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jídelníček je &apos;neúplný&apos;!.
        /// </summary>
        internal static string Catering_Jidelnicek_JeNeuplnyJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_JeNeuplnyJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jidělnicek je &apos;úplný&apos;.
        /// </summary>
        internal static string Catering_Jidelnicek_JeUplnyJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_JeUplnyJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Už existuje jídlo ze stejným objednacím kódem!.
        /// </summary>
        internal static string Catering_Jidelnicek_JidloMaStejnyTyp {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_JidloMaStejnyTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jídelníček.
        /// </summary>
        internal static string Catering_Jidelnicek_MessageBoxCaption {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_MessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nevyplněna žádná výdejna!.
        /// </summary>
        internal static string Catering_Jidelnicek_NevyplnenaVydejna {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_NevyplnenaVydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednané jídlo.
        /// </summary>
        internal static string Catering_Jidelnicek_ObjednaneJidlo {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ObjednaneJidlo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednaný doplněk.
        /// </summary>
        internal static string Catering_Jidelnicek_ObjednanyDoplnek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ObjednanyDoplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pro operaci s výdejnou musí být Typ ve výdejně 2,6 nebo 7!.
        /// </summary>
        internal static string Catering_Jidelnicek_OperaceVydejnaDruh {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_OperaceVydejnaDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinně je nutné vyplnit název doplňku!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyNazevDoplnku {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyNazevDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinně je nutné vyplnit název jídla!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyNazevJidla {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyNazevJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinně je nutné vyplnit typ jídla.Typy jídla jsou 1 - 8!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyTypJidla {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyTypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doplněk.
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaDoplnek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaDoplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Procenta%.
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaProcenta {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaProcenta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výše.
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaVyse {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaVyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toto jídlo je již paramtrem zvoleného příspěvku!.
        /// </summary>
        internal static string Catering_Jidelnicek_SeznamParametruParametrJizExistuje {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_SeznamParametruParametrJizExistuje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost:.
        /// </summary>
        internal static string Catering_Jidelnicek_SeznamParametruPlatnost {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_SeznamParametruPlatnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zadaná cena je nevyplněná nebo nesprávného formátu!.
        /// </summary>
        internal static string Catering_Jidelnicek_SeznamParametruZadanaCena {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_SeznamParametruZadanaCena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Celkový přehled.
        /// </summary>
        internal static string Catering_Jidelnicek_tbCelkovyPrehledText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbCelkovyPrehledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dezert.
        /// </summary>
        internal static string Catering_Jidelnicek_tbDezertText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbDezertText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlavní jídlo.
        /// </summary>
        internal static string Catering_Jidelnicek_tbHlavniJidloText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbHlavniJidloText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nápoj.
        /// </summary>
        internal static string Catering_Jidelnicek_tbNapojText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbNapojText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ostatní.
        /// </summary>
        internal static string Catering_Jidelnicek_tbOstatniText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbOstatniText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polévka.
        /// </summary>
        internal static string Catering_Jidelnicek_tbPolevkaText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbPolevkaText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příloha.
        /// </summary>
        internal static string Catering_Jidelnicek_tbPridavek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbPridavek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salát.
        /// </summary>
        internal static string Catering_Jidelnicek_tbSalatText {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_tbSalatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ulož krok .
        /// </summary>
        internal static string Catering_Jidelnicek_UlozitPokrm {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_UlozitPokrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změna druhu ve výdejně je operace, která je nevratná!
        ///&lt;br /&gt;
        ///Nová hodnota nebude použita.
        ///&lt;br /&gt;
        ///Opravdu chcete pokračovat?.
        /// </summary>
        internal static string Catering_Jidelnicek_ZmenaDruh {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZmenaDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zrušit zveřejnění.
        /// </summary>
        internal static string Catering_Jidelnicek_ZrusitZverejnitJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZrusitZverejnitJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zveřejnit.
        /// </summary>
        internal static string Catering_Jidelnicek_ZverejnitJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZverejnitJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nepodařilo se mi koverovat typ.
        /// </summary>
        internal static string Catering_Jidelníček_ChybaKonverzeTypu {
            get {
                return ResourceManager.GetString("Catering_Jidelníček_ChybaKonverzeTypu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nový&lt;br /&gt;Typ:.
        /// </summary>
        internal static string Catering_JidloDialog_NovyTyp {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_NovyTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starý&lt;br /&gt;Typ:.
        /// </summary>
        internal static string Catering_JidloDialog_StaryTyp {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_StaryTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlavní jídlo.
        /// </summary>
        internal static string Catering_JidloDialog_Title {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ulož .
        /// </summary>
        internal static string Catering_JidloDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_Ulozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volitelné přílohy &gt;.
        /// </summary>
        internal static string Catering_JidloDialog_VolitelnePrilohy {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_VolitelnePrilohy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavři .
        /// </summary>
        internal static string Catering_JidloDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh doplňku.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhDoplnku", resourceCulture);
            }
        }
    }
}
