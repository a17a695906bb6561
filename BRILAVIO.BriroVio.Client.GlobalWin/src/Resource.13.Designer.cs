namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {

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
        ///   Looks up a localized string similar to Kč / porci.
        /// </summary>
        internal static string Catering_HlavniJidloTab_KjPorci {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_KjPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. počet porcí.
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
        ///   Looks up a localized string similar to Objednací kód.
        /// </summary>
        internal static string Catering_HlavniJidloTab_ObjKod {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_ObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Popis {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Popis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rezerva porcí.
        /// </summary>
        internal static string Catering_HlavniJidloTab_RezervaPorci {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_RezervaPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typy jídel.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Typ {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volitelné přílohy.
        /// </summary>
        internal static string Catering_HlavniJidloTab_VolitelnePrilohy {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_VolitelnePrilohy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chybný převod typu z INT na Date!.
        /// </summary>
        internal static string Catering_Jidelníček_ChybaKonverzeTypu {
            get {
                return ResourceManager.GetString("Catering_Jidelníček_ChybaKonverzeTypu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednací kód je již použit u jiného jídla! Prosím zvolte jiný kód..
        /// </summary>
        internal static string Catering_Jidelnicek_DuplicitniObjKod {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_DuplicitniObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Je nastaven neúplný jídelníček (hlavní jídlo nebude na výdejně zobrazeno)!.
        /// </summary>
        internal static string Catering_Jidelnicek_JeNeuplnyJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_JeNeuplnyJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Je nastaven úplný jídelníček!.
        /// </summary>
        internal static string Catering_Jidelnicek_JeUplnyJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_JeUplnyJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Všechna jídla, zvolená pro odebrání ze složky doplňků mají stejný typ doplnku.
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
        ///   Looks up a localized string similar to Není nastavena výdejna s označení v položce výdejny.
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
        ///   Looks up a localized string similar to Druh položky výdejny je pro odebrání/přidání pokrmu špatný!.
        /// </summary>
        internal static string Catering_Jidelnicek_OperaceVydejnaDruh {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_OperaceVydejnaDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není zadán název doplňku!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyNazevDoplnku {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyNazevDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není zadán název jídla (minimální délka názvu jídla jsou 3 znaky)!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyNazevJidla {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyNazevJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není zadán typ jídla!.
        /// </summary>
        internal static string Catering_Jidelnicek_PovinnyTypJidla {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PovinnyTypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek [Kč].
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaDoplnek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaDoplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek [%].
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaProcenta {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaProcenta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek [Kč].
        /// </summary>
        internal static string Catering_Jidelnicek_PrispevekCenaVyse {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_PrispevekCenaVyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parametr existuje!.
        /// </summary>
        internal static string Catering_Jidelnicek_SeznamParametruParametrJizExistuje {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_SeznamParametruParametrJizExistuje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost.
        /// </summary>
        internal static string Catering_Jidelnicek_SeznamParametruPlatnost {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_SeznamParametruPlatnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zadaná cena.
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
        ///   Looks up a localized string similar to Přídavek.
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
        ///   Looks up a localized string similar to Uložit pokrm.
        /// </summary>
        internal static string Catering_Jidelnicek_UlozitPokrm {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_UlozitPokrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze změnit druh výdejna, protože je již nastaveno zveřejnění jídleníčku!.
        /// </summary>
        internal static string Catering_Jidelnicek_ZmenaDruhVydejna {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZmenaDruhVydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze změnit typ jídla, protože je již nastaveno zveřejnění jídleníčku!.
        /// </summary>
        internal static string Catering_Jidelnicek_ZmenaTypu_MessageBoxCaption {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZmenaTypu_MessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zrušit zveřejnění jídelníčku.
        /// </summary>
        internal static string Catering_Jidelnicek_ZrusitZverejnitJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZrusitZverejnitJidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zveřejnit jídelníček.
        /// </summary>
        internal static string Catering_Jidelnicek_ZverejnitJidelnicek {
            get {
                return ResourceManager.GetString("Catering_Jidelnicek_ZverejnitJidelnicek", resourceCulture);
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
        ///   Looks up a localized string similar to Kopírovat.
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
        ///   Looks up a localized string similar to Jídelníček.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Otevrit {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Otevrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat.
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
        ///   Looks up a localized string similar to Vymazat.
        /// </summary>
        internal static string Catering_JidelnicekEditList_Vymazat {
            get {
                return ResourceManager.GetString("Catering_JidelnicekEditList_Vymazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chybná změna typu zkopírovaného pokrmu!.
        /// </summary>
        internal static string Catering_Jidlo_ZmenaKopirovanehoTypu {
            get {
                return ResourceManager.GetString("Catering_Jidlo_ZmenaKopirovanehoTypu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nový typ.
        /// </summary>
        internal static string Catering_JidloDialog_NovyTyp {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_NovyTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stávající typ.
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
        ///   Looks up a localized string similar to Uložit.
        /// </summary>
        internal static string Catering_JidloDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_Ulozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volitelné přílohy.
        /// </summary>
        internal static string Catering_JidloDialog_VolitelnePrilohy {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_VolitelnePrilohy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavřít.
        /// </summary>
        internal static string Catering_JidloDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_JidloDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie.
        /// </summary>
        internal static string Catering_Kategorie_MessageBoxCaption {
            get {
                return ResourceManager.GetString("Catering_Kategorie_MessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druhy a doplňky jídel.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat doplněk.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_OdebratDoplnek {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_OdebratDoplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přehled cen.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrehledCen {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrehledCen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat doplněk.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_PridatDoplnek {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatDoplnek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat doplňky.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_PridatFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PridatFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek zvlášť.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrispevekZvlast {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevekZvlast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvky zvlášť.
        /// </summary>
        internal static string Catering_KategorieDruhyDoplnkuJidel_PrispevkyZvlast {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyDoplnkuJidel_PrispevkyZvlast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Cena {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Cena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povoleno objednat.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_checkBoxPovolenoObj {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_checkBoxPovolenoObj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druhy a typy jídel.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_DruhyTypyJidel {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_DruhyTypyJidel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obj. na výdeji.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_ObjNaVydeji {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_ObjNaVydeji", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Odebrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat druh.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_OdebratDruh {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_OdebratDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat typ.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_OdebratTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_OdebratTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přehled.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Prehled {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Prehled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Převzít cenu.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PrevzitCenu {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrevzitCenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat druh.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruh {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat druhy.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruhFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat typy druhy.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PridatDruhJidlaTypy {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatDruhJidlaTypy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat typ.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PridatTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat typy.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PridatTypFull {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PridatTypFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek [Kč].
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PrispevekKc {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrispevekKc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvek [%].
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_PrispevekProcenta {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_PrispevekProcenta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sazba.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Sazba {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Sazba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smazat.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Smazat {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Smazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strukturované.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_Strukturovane {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_Strukturovane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výchozí typ.
        /// </summary>
        internal static string Catering_KategorieDruhyTypyJidel_VychoziTyp {
            get {
                return ResourceManager.GetString("Catering_KategorieDruhyTypyJidel_VychoziTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopírovat.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_Kopirovat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Kopirovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze odebrat poslední parametr!.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_LastParametr_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LastParametr_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Denní nárok na stravování [Kč].
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_LimitDotaciDenni {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LimitDotaciDenni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roční nárok na stravování [Kč].
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_LimitDotaciRocni {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_LimitDotaciRocni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Došlo k pokusu o odebrání vícero více-označovaných parametrů!.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_MultiSelect_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_MultiSelect_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Odebrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu odebrat následující parametry: {0}?.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_OdebratQuestion_Multi {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OdebratQuestion_Multi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu odebrat následující parametr: {0}?.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_OdebratQuestion_Single {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OdebratQuestion_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze odebrat parametr, který není nejnovější!.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_OlderParametr_Error {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_OlderParametr_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otevřít.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_Otevrit {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Otevrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat.
        /// </summary>
        internal static string Catering_KategorieSeznamParametruGrid_Pridat {
            get {
                return ResourceManager.GetString("Catering_KategorieSeznamParametruGrid_Pridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doplňky jídel.
        /// </summary>
        internal static string Catering_KategorieTabControl_DruhyDoplnku {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_DruhyDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druhy a typy jídel.
        /// </summary>
        internal static string Catering_KategorieTabControl_DruhyTypyJidel {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_DruhyTypyJidel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příspěvky.
        /// </summary>
        internal static string Catering_KategorieTabControl_Prispevatele {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Prispevatele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Účtování.
        /// </summary>
        internal static string Catering_KategorieTabControl_Uctovani {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Uctovani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejny.
        /// </summary>
        internal static string Catering_KategorieTabControl_Vydejny {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Vydejny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Základ.
        /// </summary>
        internal static string Catering_KategorieTabControl_Zaklad {
            get {
                return ResourceManager.GetString("Catering_KategorieTabControl_Zaklad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uplatnění dotace v rámci dne:.
        /// </summary>
        internal static string Catering_KategorieUctovani_DotaceDenni {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_DotaceDenni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dotování v rámci kalendářního roku:.
        /// </summary>
        internal static string Catering_KategorieUctovani_DotaceRocni {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_DotaceRocni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Účtovat.
        /// </summary>
        internal static string Catering_KategorieUctovani_Uctovat {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_Uctovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Účtovat objednaní.
        /// </summary>
        internal static string Catering_KategorieUctovani_UctovatObjednani {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_UctovatObjednani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Účtovat odběr.
        /// </summary>
        internal static string Catering_KategorieUctovani_UctovatOdber {
            get {
                return ResourceManager.GetString("Catering_KategorieUctovani_UctovatOdber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název výdejny.
        /// </summary>
        internal static string Catering_KategorieVydejny_NazevVydejny {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_NazevVydejny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat výdejnu(y).
        /// </summary>
        internal static string Catering_KategorieVydejny_Odebrat {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Odebrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označení.
        /// </summary>
        internal static string Catering_KategorieVydejny_Oznaceni {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Oznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat výdejnu.
        /// </summary>
        internal static string Catering_KategorieVydejny_Pridat {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Pridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výchozí výdejna.
        /// </summary>
        internal static string Catering_KategorieVydejny_Vychozi {
            get {
                return ResourceManager.GetString("Catering_KategorieVydejny_Vychozi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktivní.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Aktivni {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Aktivni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatické objednávání.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_AutomatickeObjednavani {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_AutomatickeObjednavani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh konta pro inkasování.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_DruhKonta {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_DruhKonta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Koeficient porce.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_KoeficientPorce {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_KoeficientPorce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název sady.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Nazev {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označení.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Oznaceni {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Oznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Platnost {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Platnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Počet porcí jídel.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_PocetPorci {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_PocetPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokles zůstatku.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_PoklesZustatku {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_PoklesZustatku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Poznamka {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Sazba DPH.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_SazbaDPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zákaz rušení objednávek.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_ZakazRuseniObjednavek {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZakazRuseniObjednavek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zaokrouhlit.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Zaokrouhlit {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Zaokrouhlit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdroj ceny.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_ZdrojCeny {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZdrojCeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdroj příspěvku.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_ZdrojPrispevku {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZdrojPrispevku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Způsob platby.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_ZpusobPlatby {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_ZpusobPlatby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zůstatek.
        /// </summary>
        internal static string Catering_KategorieZakladniUdaje_Zustatek {
            get {
                return ResourceManager.GetString("Catering_KategorieZakladniUdaje_Zustatek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednací kód je již použit u jiného jídla! Prosím zvolte jiný kód..
        /// </summary>
        internal static string Catering_KodIsUnique {
            get {
                return ResourceManager.GetString("Catering_KodIsUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název jídla je již použit u jiného jídla! Prosím zvolte jiný název..
        /// </summary>
        internal static string Catering_NazevIsUnique {
            get {
                return ResourceManager.GetString("Catering_NazevIsUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Množství dnů:.
        /// </summary>
        internal static string Catering_OmezeniDatumu_DnuPredem {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_DnuPredem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do:.
        /// </summary>
        internal static string Catering_OmezeniDatumu_Do {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_Do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lze objednat:.
        /// </summary>
        internal static string Catering_OmezeniDatumu_ObjednatLze {
            get {
                return ResourceManager.GetString("Catering_OmezeniDatumu_ObjednatLze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Není nastaven druh pokrmu!.
        /// </summary>
        internal static string Catering_Pokrm_DruhPokrmuRequired {
            get {
                return ResourceManager.GetString("Catering_Pokrm_DruhPokrmuRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokrm již není aktivní.
        /// </summary>
        internal static string Catering_Pokrm_Neaktivni_MessageBoxCaption {
            get {
                return ResourceManager.GetString("Catering_Pokrm_Neaktivni_MessageBoxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cena.
        /// </summary>
        internal static string Catering_PokrmControl_Cena {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Cena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_PokrmControl_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh pokrmu.
        /// </summary>
        internal static string Catering_PokrmControl_DruhPokrmu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_DruhPokrmu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_PokrmControl_JidloNazev {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximální délka názvu je 60 znaků.
        /// </summary>
        internal static string Catering_PokrmControl_JidloNazevToolTip {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloNazevToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis jídla.
        /// </summary>
        internal static string Catering_PokrmControl_JidloPopis {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloPopis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlavní jídlo ve složce jídelníček.
        /// </summary>
        internal static string Catering_PokrmControl_JidloVJidelnicku {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_JidloVJidelnicku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kč / porci.
        /// </summary>
        internal static string Catering_PokrmControl_KjPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_KjPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. počet porcí.
        /// </summary>
        internal static string Catering_PokrmControl_MaxPocetPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_MaxPocetPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nastavit cenu.
        /// </summary>
        internal static string Catering_PokrmControl_NastavitCenu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_NastavitCenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednáno.
        /// </summary>
        internal static string Catering_PokrmControl_Objednano {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Objednano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objednací kód.
        /// </summary>
        internal static string Catering_PokrmControl_ObjKod {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_ObjKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokrm.
        /// </summary>
        internal static string Catering_PokrmControl_Pokrm {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Pokrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_PokrmControl_PokrmNazev {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximální délka názvu je 200 znaků.
        /// </summary>
        internal static string Catering_PokrmControl_PokrmNazevToolTip {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmNazevToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis pokrmu.
        /// </summary>
        internal static string Catering_PokrmControl_PokrmPopis {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_PokrmPopis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rezerva porcí.
        /// </summary>
        internal static string Catering_PokrmControl_RezervaPorci {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_RezervaPorci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupina pokrmů.
        /// </summary>
        internal static string Catering_PokrmControl_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_SkupinaPokrmu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ jídla.
        /// </summary>
        internal static string Catering_PokrmControl_TypJidla {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_TypJidla", resourceCulture);
            }
        }
    }
}
