namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        /// <summary>
        ///   Looks up a localized string similar to Výdej za účastníky stravování.
        /// </summary>
        internal static string Catering_PokrmControl_Vydano {
            get {
                return ResourceManager.GetString("Catering_PokrmControl_Vydano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Částka.
        /// </summary>
        internal static string Catering_PrispevekControl_Castka {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_Castka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Celkem k úhradě.
        /// </summary>
        internal static string Catering_PrispevekControl_Celkem {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_Celkem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Celkový příspěvek.
        /// </summary>
        internal static string Catering_PrispevekControl_CelkovyPrispevek {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_CelkovyPrispevek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh pokrmu.
        /// </summary>
        internal static string Catering_PrispevekControl_DruhPokrmu {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_DruhPokrmu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FKSP.
        /// </summary>
        internal static string Catering_PrispevekControl_FKSP {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_FKSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Převzato.
        /// </summary>
        internal static string Catering_PrispevekControl_PrevzatoCheckBox {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_PrevzatoCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Podrobný rozpis.
        /// </summary>
        internal static string Catering_PrispevekControl_PrispevekGroup {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_PrispevekGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pro doplňky.
        /// </summary>
        internal static string Catering_PrispevekControl_ProDoplnkyCheckBox {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_ProDoplnkyCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Společné.
        /// </summary>
        internal static string Catering_PrispevekControl_SpolecneGroup {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_SpolecneGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vše celkem.
        /// </summary>
        internal static string Catering_PrispevekControl_VseCelkem {
            get {
                return ResourceManager.GetString("Catering_PrispevekControl_VseCelkem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupina&lt;br&gt;typu&lt;br&gt;jídla.
        /// </summary>
        internal static string Catering_SkupinyPokrmu_0 {
            get {
                return ResourceManager.GetString("Catering_SkupinyPokrmu_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupina typu jídla.
        /// </summary>
        internal static string Catering_SkupinyPokrmu_1 {
            get {
                return ResourceManager.GetString("Catering_SkupinyPokrmu_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Kod {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Kod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidělené Pracoviště.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Label1 {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seznam: 1) Přidělené pracoviště (TYPYJIDELVYDAJNA) ; 2) Vybrané pracoviště (VYDEJNI_MISTA)  ; 3) Typ jídla.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Label2 {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Label2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracoviště výdejen (vstupní klíč).
        /// </summary>
        internal static string Catering_TypJidlaVydejny_MistoKod {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_MistoKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracoviště.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_MistoNazev {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_MistoNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označení.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_MistoOznaceni {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_MistoOznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stravovací pracoviště.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Nazev {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat pracoviště.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Odebrat {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Odebrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat pracoviště.
        /// </summary>
        internal static string Catering_TypJidlaVydejny_Pridat {
            get {
                return ResourceManager.GetString("Catering_TypJidlaVydejny_Pridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V systému již existuje přidělení Druhu jídla pro toto výdejní místo.
        /// </summary>
        internal static string Catering_VydejniMistaDruhyJidelVjimky_Validace {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaDruhyJidelVjimky_Validace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V seznamu nesmí zůstat duplicity v poli Typ jídla[Výdejní místo].
        /// </summary>
        internal static string Catering_VydejniMistaTypyJidelVjimky_Validace {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaTypyJidelVjimky_Validace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ dopňku.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneDruhyDoplnku_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneDruhyDoplnku_DruhDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jednoduchý objednávkový systém.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneDruhyDoplnku_JednoducheObj {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneDruhyDoplnku_JednoducheObj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneTypy_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneTypy_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zdůvodnění výjimky.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneTypy_PridatZdosud {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneTypy_PridatZdosud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ jídla.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneTypy_TypJidla {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneTypy_TypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdej na.
        /// </summary>
        internal static string Catering_VydejniMistaVydavaneTypy_VydejNa {
            get {
                return ResourceManager.GetString("Catering_VydejniMistaVydavaneTypy_VydejNa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejní místo - Přehled.
        /// </summary>
        internal static string Catering_VydejniMistoPrehled {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoPrehled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ dopňku.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_DruhDoplnku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost do.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_PlatnostDo {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_PlatnostDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost od.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_PlatnostOd {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_PlatnostOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ jídla.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_TypJidla {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_TypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdej.
        /// </summary>
        internal static string Catering_VydejniMistoVyjimky_Vydej {
            get {
                return ResourceManager.GetString("Catering_VydejniMistoVyjimky_Vydej", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Catering_VydejnyTypyJidel_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_VydejnyTypyJidel_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Catering_VydejnyTypyJidel_TypJidlaKod {
            get {
                return ResourceManager.GetString("Catering_VydejnyTypyJidel_TypJidlaKod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Catering_VydejnyTypyJidel_TypJidlaNazev {
            get {
                return ResourceManager.GetString("Catering_VydejnyTypyJidel_TypJidlaNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdresovyBod.&lt;br&gt;Adresovací bod.
        /// </summary>
        internal static string Catering_VydejnyVydejniMista_AdresovyBod {
            get {
                return ResourceManager.GetString("Catering_VydejnyVydejniMista_AdresovyBod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktivni.
        /// </summary>
        internal static string Catering_VydejnyVydejniMista_Aktivni {
            get {
                return ResourceManager.GetString("Catering_VydejnyVydejniMista_Aktivni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VydejniMistoNazev.&lt;br&gt;Název.
        /// </summary>
        internal static string Catering_VydejnyVydejniMista_VydejniMistoNazev {
            get {
                return ResourceManager.GetString("Catering_VydejnyVydejniMista_VydejniMistoNazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VydejniMistoOznaceni.&lt;br&gt;Označení.
        /// </summary>
        internal static string Catering_VydejnyVydejniMista_VydejniMistoOznaceni {
            get {
                return ResourceManager.GetString("Catering_VydejnyVydejniMista_VydejniMistoOznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Předložené agendy.
        /// </summary>
        internal static string Core_AgendaPravoControl_gcPA {
            get {
                return ResourceManager.GetString("Core_AgendaPravoControl_gcPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výběr agend.
        /// </summary>
        internal static string Core_AgendaPravoControl_gcPS {
            get {
                return ResourceManager.GetString("Core_AgendaPravoControl_gcPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odebrat práva.
        /// </summary>
        internal static string Core_AgendaPravoUzivatel_UzivatelEditOptionRemove {
            get {
                return ResourceManager.GetString("Core_AgendaPravoUzivatel_UzivatelEditOptionRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zobrazit agendu.
        /// </summary>
        internal static string Core_AgendaPravoUzivatel_UzivatelEditOptionShow {
            get {
                return ResourceManager.GetString("Core_AgendaPravoUzivatel_UzivatelEditOptionShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V disabled verzi automaticky odstraní toto uživatelské nastavení!.
        /// </summary>
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEcho {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEcho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze odebrat uživatelské nastavení identické s přihlášeným uživatelem!.
        /// </summary>
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze odebrat systémové uživatelské nastavení!.
        /// </summary>
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze použít \\ a nebo |!.
        /// </summary>
        internal static string Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hodnota SQL příkazu pro hledání neplatná.
        /// </summary>
        internal static string Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL {
            get {
                return ResourceManager.GetString("Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Požadováno hodnot (2,3), nalezeno [0]..
        /// </summary>
        internal static string Core_Validation_User_LoginChar {
            get {
                return ResourceManager.GetString("Core_Validation_User_LoginChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heslo předen v nepladném tvaru..
        /// </summary>
        internal static string Core_Validation_User_Password {
            get {
                return ResourceManager.GetString("Core_Validation_User_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValidFrom
        ///není menší než
        ///ValidTo.
        /// </summary>
        internal static string Core_Validation_UserRole_ValidFromTo {
            get {
                return ResourceManager.GetString("Core_Validation_UserRole_ValidFromTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string DialogResultDelete_btn_Close {
            get {
                return ResourceManager.GetString("DialogResultDelete_btn_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zastavit.
        /// </summary>
        internal static string DialogResultDelete_btn_Stop {
            get {
                return ResourceManager.GetString("DialogResultDelete_btn_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznam {0} byl úspěšně smazán..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_DeleteOK {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_DeleteOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0}!
        ///Záznam je pro další činnost systému potřeba..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorDbConsistence {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorDbConsistence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0} pro nedostatečná práva v agendě..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorOptionAgenda {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionAgenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0} pro nedostatečná práva pro záznam..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorOptionRecord {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznam {0} je ve smazaném stavu..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorRecordDeleted {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorRecordDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0} pro nedostatečnou časovou dostupnost..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorTime {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0} kvůli chybě {1}.
        ///Pokud se kontaktujete podporu, předejte prosím všechny informace v tomto okně..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_ErrorTroubles {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorTroubles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probíhá mazání záznamu..
        /// </summary>
        internal static string DialogResultDelete_ExecRecord_InProgress {
            get {
                return ResourceManager.GetString("DialogResultDelete_ExecRecord_InProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příloha Hlášení mzdové složky.
        /// </summary>
        internal static string DPListAgenda_PresentCaption_DpMzdovaSlozkaHlaseniPolozka {
            get {
                return ResourceManager.GetString("DPListAgenda_PresentCaption_DpMzdovaSlozkaHlaseniPolozka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chyba při posílání požadavku na server..
        /// </summary>
        internal static string Echo_Error_BaseError {
            get {
                return ResourceManager.GetString("Echo_Error_BaseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Příkaz úspěšně zpracován..
        /// </summary>
        internal static string Echo_Error_BaseSuccess {
            get {
                return ResourceManager.GetString("Echo_Error_BaseSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formát data je neplatný..
        /// </summary>
        internal static string Echo_Error_Date_Format {
            get {
                return ResourceManager.GetString("Echo_Error_Date_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při exportu řádků došlo k chybě..
        /// </summary>
        internal static string Echo_Error_Export {
            get {
                return ResourceManager.GetString("Echo_Error_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Na tento den je objednáno jídlo..
        /// </summary>
        internal static string Echo_Error_Jidelnicek_Jidlo_Objednano {
            get {
                return ResourceManager.GetString("Echo_Error_Jidelnicek_Jidlo_Objednano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tento pokrm je již neaktivní, nelze jej naplánovat..
        /// </summary>
        internal static string Echo_Error_Neaktivni_Pokrm {
            get {
                return ResourceManager.GetString("Echo_Error_Neaktivni_Pokrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktuální záznam byl již dříve vymazán..
        /// </summary>
        internal static string Echo_Error_Object_Deleted {
            get {
                return ResourceManager.GetString("Echo_Error_Object_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chyba časového řízení přístupové karty..
        /// </summary>
        internal static string Echo_Error_UserLogCardValidityError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogCardValidityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chyba při contrark otisku prstu..
        /// </summary>
        internal static string Echo_Error_UserLogFingerPrintError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogFingerPrintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otisk prstu neplatí v časovém období..
        /// </summary>
        internal static string Echo_Error_UserLogFPValidityError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogFPValidityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze nalézt uživatele v systému pro dané přihlašovací údaje..
        /// </summary>
        internal static string Echo_Error_UserLogLoginError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogLoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přihlašovací údaje neplatí v časovém období..
        /// </summary>
        internal static string Echo_Error_UserLogValidityError {
            get {
                return ResourceManager.GetString("Echo_Error_UserLogValidityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pro pokračování musí být nejdříve doplněny všechny potřebné parametry..
        /// </summary>
        internal static string Echo_Exec_CheckRequiredProperties {
            get {
                return ResourceManager.GetString("Echo_Exec_CheckRequiredProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete smazat {0} zvolených položek?.
        /// </summary>
        internal static string Echo_Exec_DeleteMulti {
            get {
                return ResourceManager.GetString("Echo_Exec_DeleteMulti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete smazat zvolenou položku?.
        /// </summary>
        internal static string Echo_Exec_DeleteSingle {
            get {
                return ResourceManager.GetString("Echo_Exec_DeleteSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chtěli jste pracovat s neopravitelným pohledem, ale nyní není pohled v uživatelském nastavení (pohlad {0}) dostupný..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutDelete {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chcete pokračovat v editačním režimu s možností uložení pohledu nebo celý systém editace a uložení pohledu ukončit?
        ///(Pokud nyní ukončíte práci s pohledem {0} bez uložení veškerých úprav, budou ztraceny..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutExec_Editable {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_Editable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chcete pokračovat v dočasném režimu s možností smazání pohledu nebo celý systém editace a smazaním pohledu ukončit?
        ///(Pokud nyní ukončíte práci s pohledem {0} bez uložení veškerých úprav, budou ztraceny)..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutExec_NotEditableDelete {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chcete pokračovat v dočasném režimu s možností uložení pohledu nebo celý systém editace a uložení pohledu ukončit?
        ///(Pokud nyní ukončíte práci s pohledem {0} bez uložení veškerých úprav, budou ztraceny..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutExec_NotEditableSave {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chtěli jste pracovat s perzistetním pohledem, ale nyní není pohled v uživatelském nastavení (pohlad {0}) dostupný..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutSave {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pohled {0} již existuje, chcete jej přepsat?..
        /// </summary>
        internal static string Echo_Exec_ListOrEditLayoutSaveOverwrite {
            get {
                return ResourceManager.GetString("Echo_Exec_ListOrEditLayoutSaveOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete obnovit v systému záznam {0}?.
        /// </summary>
        internal static string Echo_Exec_Restore {
            get {
                return ResourceManager.GetString("Echo_Exec_Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k tomu, že již existuje aktuální záznam!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_CurrentRecord {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_CurrentRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k tomu, že aktuální aktuální záznam duplicituje obnovovaný záznam!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_Duplicity {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_Duplicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k nedostatečným právům na agendě!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_OptionAgenda {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_OptionAgenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k nedostatečným právům k záznamu!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_OptionRecord {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_OptionRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k tomu, že záznam není platný záznam z historie!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_RecordIsNotInHistory {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_RecordIsNotInHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení není možné vzhledem k chybě aktualizace podřízených záznamů!.
        /// </summary>
        internal static string Echo_Exec_RestoreError_SubRecords {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreError_SubRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chcete uživateli založit nove heslo? (může dojít i k odebrání stavu VYPRŠELÉ HESLO).
        ///
        ///Ano - vyplní se náhodné heslo
        ///Ne - uživatel s aktuálně vyplněným heslem vypršelým se uloží, bez změny hesla
        ///Storno - nic se neprovede a stav editace zůstane zachován.
        /// </summary>
        internal static string Echo_Exec_RestoreOK {
            get {
                return ResourceManager.GetString("Echo_Exec_RestoreOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ano je celý formulář v pořádku; Ne opravím již vyplněné atributy; Zrušit opravuji vypršelé heslo.
        /// </summary>
        internal static string Echo_Exec_UserPasswordChange_DataAll {
            get {
                return ResourceManager.GetString("Echo_Exec_UserPasswordChange_DataAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data ve formuláři nejsou korektní.
        /// </summary>
        internal static string Echo_Exec_UserPasswordChange_ExecFalse {
            get {
                return ResourceManager.GetString("Echo_Exec_UserPasswordChange_ExecFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ve formuláři nejsou požadovaná: nové heslo, kontrola hesla nebo valid from to, k vyplnění nového hesla.
        /// </summary>
        internal static string Echo_Exec_UserPasswordChange_PasswordCheck {
            get {
                return ResourceManager.GetString("Echo_Exec_UserPasswordChange_PasswordCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nové heslo není korektní.
        /// </summary>
        internal static string Echo_Exec_UserPasswordChange_PasswordNew {
            get {
                return ResourceManager.GetString("Echo_Exec_UserPasswordChange_PasswordNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nelze smazat záznam {0}!
        ///Záznam je pro další činnost systému potřeba..
        /// </summary>
        internal static string Echo_ExecRecord_ErrorDbConsistence {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorDbConsistence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence svázaná s uniq sn serveru vyžaduje má-li uživatel pracovat s aktuálními daty mít nastaven uniquid klientské stanice na serveru..
        /// </summary>
        internal static string Echo_ExecRecord_ErrorLicence {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznam nelze upravit na základě nastavení agendy..
        /// </summary>
        internal static string Echo_ExecRecord_ErrorOptionAgenda {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorOptionAgenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zaznam nelze upravit na zaklade nastaveni uzivatele..
        /// </summary>
        internal static string Echo_ExecRecord_ErrorOptionRecord {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorOptionRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznam je označen jako smazaný.
        /// </summary>
        internal static string Echo_ExecRecord_ErrorRecordDeleted {
            get {
                return ResourceManager.GetString("Echo_ExecRecord_ErrorRecordDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soubor s exportem se ukládá, chcete jej nyní zobrazit?.
        /// </summary>
        internal static string Echo_Export_OpenFileQuestion {
            get {
                return ResourceManager.GetString("Echo_Export_OpenFileQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete smazat nasataveni pro aktuální formulář?.
        /// </summary>
        internal static string Echo_Forms_SettingsClearQuestion {
            get {
                return ResourceManager.GetString("Echo_Forms_SettingsClearQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se záznamem došlo ke změnám bez uložení, chcete je uložit?.
        /// </summary>
        internal static string Echo_frmEdit_Changes {
            get {
                return ResourceManager.GetString("Echo_frmEdit_Changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minulý prohlížený záznam byl neplatný, chcete se vrátit na začátek seznamu?.
        /// </summary>
        internal static string Echo_frmList_OpenRecord {
            get {
                return ResourceManager.GetString("Echo_frmList_OpenRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HiLicence podepsaná licenční kód je v neplatném tvaru.
        ///
        ///Kontaktujte prosím svého administrátora systému..
        /// </summary>
        internal static string Echo_Licence_Corrupted {
            get {
                return ResourceManager.GetString("Echo_Licence_Corrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při provádění požadavku na zakoupení/aktualizaci licence došlo k následující chybě: {0}
        ///
        ///Kontaktujte prosím svého administrátora systému nebo se obracejte v případě pochybností na podporu..
        /// </summary>
        internal static string Echo_Licence_ExecError {
            get {
                return ResourceManager.GetString("Echo_Licence_ExecError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New {0};
        ///Old
        ///{2}
        ///
        ///Vaše licence je od této chvíle platná, opakujte prosím operaci, která licenci vyžadovala, označující/e: {1}, {3}.
        /// </summary>
        internal static string Echo_Licence_FirstUpdateOK {
            get {
                return ResourceManager.GetString("Echo_Licence_FirstUpdateOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vámi zadané aktivační číslo je v neplatném tvaru, zkontrolujte prosím tvar zadání..
        /// </summary>
        internal static string Echo_Licence_InvalidAktivacniCislo {
            get {
                return ResourceManager.GetString("Echo_Licence_InvalidAktivacniCislo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;br&gt;Pokud předchozí hláška zůstává stejná, změny pro licenci/e [{0}] nejsou přijímány.&lt;br&gt;Licenci můžete anulovat tak, že změníte aktivační číslo; pokud navzdory upozornění na selhání serveru/klienta trváte na změně, kontaktujte podporu..
        /// </summary>
        internal static string Echo_Licence_InValidUniqId {
            get {
                return ResourceManager.GetString("Echo_Licence_InValidUniqId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New {0};&lt;br&gt;Old&lt;br&gt;{2}&lt;br&gt;&lt;br&gt;Vaše licence [{1}] je od této chvíle platná, pokračujte v nastartování aktuální požadované agendy..
        /// </summary>
        internal static string Echo_Licence_InvalidUniquIdNewLicense {
            get {
                return ResourceManager.GetString("Echo_Licence_InvalidUniquIdNewLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licence básé agendy požadovaná aktuální agendou nebyla nalezena v systému.
        ///Akutální licence pro client a server:
        ///{0}
        ///{1}.
        ///
        ///Kontaktujte prosím svého administrátora systému a předejtem mu výše uvedené informace..
        /// </summary>
        internal static string Echo_Licence_LicenceNotAvailable {
            get {
                return ResourceManager.GetString("Echo_Licence_LicenceNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dosáhl/e jste počtu [{0}], definovaného v licenci poptávaného parametru[{1}].
        ///
        ///Zkontrolujte kolektivní implementaci ve firmě, v případě normálního stavu si zobrazte své licence, kde zkontrolujte své aktuální paramtery..
        /// </summary>
        internal static string Echo_Licence_OutOfLimitParams {
            get {
                return ResourceManager.GetString("Echo_Licence_OutOfLimitParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pocet zmen uniq id uspesne prekrocen, znovu spustte agendu aby se zmena projevila limitovanim softwaru..
        /// </summary>
        internal static string Echo_Licence_PocetZmenUniqId {
            get {
                return ResourceManager.GetString("Echo_Licence_PocetZmenUniqId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při provádění požadavku na zakoupení/aktualizaci licence došlo k následující chybě: {0}
        ///
        ///Kontaktujte prosím svého administrátora systému nebo se obracejte v případě pochybností na podporu..
        /// </summary>
        internal static string Echo_Licence_RequestError {
            get {
                return ResourceManager.GetString("Echo_Licence_RequestError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Váš požadavek na zakoupení licence byl úspěšně uložen pod číslem {0});
        ///
        ///Pro zkvalitnění servisu dostanete informaci o aktualizaci licence na nemedailni adresu nebo aktualizaci budete hledat ve svém systéme. 
        ///
        ///V případě dotazů se obraste na support...
        /// </summary>
        internal static string Echo_Licence_RequestSaved {
            get {
                return ResourceManager.GetString("Echo_Licence_RequestSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při provádění požadavku došlo k chybě.
        ///
        ///Kontaktujte prosím svého administrátora systému nebo se obracejte v případě pochybností na podporu.
        ///
        ///Chybové hlášení: {0}..
        /// </summary>
        internal static string Echo_Licence_UpdateError {
            get {
                return ResourceManager.GetString("Echo_Licence_UpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vaše licence byla úspěšně aktualizována, licence: {0}.
        ///
        ///Pro zkvalitnění servisu dostanete informaci o aktualizaci licence na nemedailni adresu nebo aktualizaci budete hledat ve svém systéme.
        ///
        ///V případě dotazů se obraste na support...
        /// </summary>
        internal static string Echo_Licence_UpdateOK {
            get {
                return ResourceManager.GetString("Echo_Licence_UpdateOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malé písmeno nebyl v aktuálních datech nalezeno..
        /// </summary>
        internal static string Echo_ListSearchManager_RecordNotFound {
            get {
                return ResourceManager.GetString("Echo_ListSearchManager_RecordNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete vymazat poslední otevřený úsek?.
        /// </summary>
        internal static string Echo_Navigator_LastClearQuestion {
            get {
                return ResourceManager.GetString("Echo_Navigator_LastClearQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neoprávněné spuštění nesourodého obsahu s akcemi:.
        /// </summary>
        internal static string Echo_ShowAgenda_NotCompetence {
            get {
                return ResourceManager.GetString("Echo_ShowAgenda_NotCompetence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prvek nelze smazat, protože se nachází v nějaké definici, jejíž potřebnost je vyšší než aktuální mazání; například se nachází na nějaké výplatní pásce v potaznici.
        ///
        ///Chcete prvek skrýt vyplněním Valid to i na prvcích v definici pro splnění poslední podmínky bez nějakého časového období pro vymazatelnost..
        /// </summary>
        internal static string Echo_Validation_AgendaItemNotValid {
            get {
                return ResourceManager.GetString("Echo_Validation_AgendaItemNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized supplier contact text.
        /// </summary>
        internal static string EU_podpora {
            get {
                return ResourceManager.GetString("EU_podpora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ostatni.
        /// </summary>
        internal static string FormEditItem_lcgTabPage {
            get {
                return ResourceManager.GetString("FormEditItem_lcgTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Měsíc.
        /// </summary>
        internal static string FormMenuItem_bbchckMesic {
            get {
                return ResourceManager.GetString("FormMenuItem_bbchckMesic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Týden.
        /// </summary>
        internal static string FormMenuItem_bbchckTyden {
            get {
                return ResourceManager.GetString("FormMenuItem_bbchckTyden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vlastní.
        /// </summary>
        internal static string FormMenuItem_bbchckVlastni {
            get {
                return ResourceManager.GetString("FormMenuItem_bbchckVlastni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum do.
        /// </summary>
        internal static string FormMenuItem_bbdObdobiDo {
            get {
                return ResourceManager.GetString("FormMenuItem_bbdObdobiDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum od.
        /// </summary>
        internal static string FormMenuItem_bbdObdobiOd {
            get {
                return ResourceManager.GetString("FormMenuItem_bbdObdobiOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Za období.
        /// </summary>
        internal static string FormMenuItem_bbdpObdobi {
            get {
                return ResourceManager.GetString("FormMenuItem_bbdpObdobi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat sloupec do zobrazení.
        /// </summary>
        internal static string FormMenuItem_bbiAktualniZobrazeniPridat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiAktualniZobrazeniPridat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat sloupec do vlastního.
        /// </summary>
        internal static string FormMenuItem_bbiAktualniZobrazeniPridatDoVlastni {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiAktualniZobrazeniPridatDoVlastni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smazat aktuální zobrazení.
        /// </summary>
        internal static string FormMenuItem_bbiAktualniZobrazeniSmazat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiAktualniZobrazeniSmazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovit data.
        /// </summary>
        internal static string FormMenuItem_bbiDataObnovit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDataObnovit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Porovnat data.
        /// </summary>
        internal static string FormMenuItem_bbiDataPorovnat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDataPorovnat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tisk.
        /// </summary>
        internal static string FormMenuItem_bbiDataTisk {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDataTisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zobrazí náhled tisku.
        /// </summary>
        internal static string FormMenuItem_bbiDataTiskOpis {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDataTiskOpis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiskové sestavy.
        /// </summary>
        internal static string FormMenuItem_bbiDataTiskTiskoveSestavy {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDataTiskTiskoveSestavy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panely.
        /// </summary>
        internal static string FormMenuItem_bbiDockPanels {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiDockPanels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat a poslat jako přílohu emailu.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmail {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailCsv {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrázek.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailImg {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mht.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailMht {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailMht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pdf.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailPdf {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat do formátu Adobe Acrobat Pdf a poslat jako přílohu emailu.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailPdf_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailPdf_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rtf.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailRtf {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailRtf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Txt.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailTxt {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xls.
        /// </summary>
        internal static string FormMenuItem_bbiExportEmailXls {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportEmailXls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat.
        /// </summary>
        internal static string FormMenuItem_bbiExportExport {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Csv.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportCsv {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Csv.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportCsv_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportCsv_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of the Html export item.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportHtml {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Html.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportHtml_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportHtml_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrázek.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportImg {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Bmp, Gif, Jpeg, Png, Tiff nebo Emf.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportImg_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportImg_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mht.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportMht {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportMht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Mht.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportMht_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportMht_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pdf.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportPdf {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Adobe Acrobat Pdf.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportPdf_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportPdf_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rtf.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportRtf {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportRtf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportuje do formátu Rich Text Format.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportRtf_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportRtf_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Txt.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportTxt {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportTxt", resourceCulture);
            }
        }
    }
}
