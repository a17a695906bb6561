namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Exportovat do TXT souboru.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportTxt_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportTxt_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Exportovat (XLS).
        /// </summary>
        internal static string FormMenuItem_bbiExportExportXls {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportXls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Exportovat do XLS souboru.
        /// </summary>
        internal static string FormMenuItem_bbiExportExportXls_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiExportExportXls_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Změnit heslo....
        /// </summary>
        internal static string FormMenuItem_bbiMenuHeslo {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuHeslo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Změnit heslo....
        /// </summary>
        internal static string FormMenuItem_bbiMenuHeslo_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuHeslo_Description", resourceCulture);
            }
        }
        
        internal static string FormMenuItem_bbiMenuKonec {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuKonec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Ukončit aplikaci, včetně zavření všech přidružených oken.
        /// </summary>
        internal static string FormMenuItem_bbiMenuKonec_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuKonec_Description", resourceCulture);
            }
        }
        
        internal static string FormMenuItem_bbiMenuKonfigurace {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuKonfigurace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nastavení parametrů pro používané info objekty a data v aplikaci.
        /// </summary>
        internal static string FormMenuItem_bbiMenuKonfigurace_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuKonfigurace_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nápověda.
        /// </summary>
        internal static string FormMenuItem_bbiMenuNapoveda {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuNapoveda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Odhlášení od aplikace.
        /// </summary>
        internal static string FormMenuItem_bbiMenuOdhlasit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuOdhlasit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zavřít.
        /// </summary>
        internal static string FormMenuItem_bbiMenuZavrit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuZavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zavře pouze aktivní okno.
        /// </summary>
        internal static string FormMenuItem_bbiMenuZavrit_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMenuZavrit_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Aktualizovat FW.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorAktualizovatFW {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorAktualizovatFW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nahrát Firmware.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorNahratFW {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorNahratFW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nastavit čas.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorNastavitCas {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorNastavitCas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Plná aktualizace.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorPlnaAktualizace {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorPlnaAktualizace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Průběh.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorPrubeh {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorPrubeh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Reset.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorReset {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zálohovat RAM.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorZalohovatRAM {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorZalohovatRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zjistit čas.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorZjistitCas {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorZjistitCas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zjistit konfiguraci.
        /// </summary>
        internal static string FormMenuItem_bbiMonitorZjistitKonfiguraci {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiMonitorZjistitKonfiguraci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Filtr.
        /// </summary>
        internal static string FormMenuItem_bbiNastrojeFiltr {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiNastrojeFiltr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Najít.
        /// </summary>
        internal static string FormMenuItem_bbiNastrojeNajit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiNastrojeNajit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Najít další.
        /// </summary>
        internal static string FormMenuItem_bbiNastrojeNajitDalsi {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiNastrojeNajitDalsi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Seřadit.
        /// </summary>
        internal static string FormMenuItem_bbiNastrojeSeradit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiNastrojeSeradit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Na sebe.
        /// </summary>
        internal static string FormMenuItem_bbiOknoNaSebe {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiOknoNaSebe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Svisle.
        /// </summary>
        internal static string FormMenuItem_bbiOknoSvisle {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiOknoSvisle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vodorovně.
        /// </summary>
        internal static string FormMenuItem_bbiOknoVodorovne {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiOknoVodorovne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zavřít.
        /// </summary>
        internal static string FormMenuItem_bbiOknoZavrit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiOknoZavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Otevřít osobu.
        /// </summary>
        internal static string FormMenuItem_bbiOsobaOtevrit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiOsobaOtevrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Autodetekce.
        /// </summary>
        internal static string FormMenuItem_bbiSnimacAutodetekce {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiSnimacAutodetekce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Start.
        /// </summary>
        internal static string FormMenuItem_bbiSnimacStart {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiSnimacStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Stop.
        /// </summary>
        internal static string FormMenuItem_bbiSnimacStop {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiSnimacStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Kopírovat.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyKopirovat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyKopirovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vložit.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyVlozit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyVlozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vybrat vše.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyVybratVse {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyVybratVse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vyjmout.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyVyjmout {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyVyjmout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vymazat.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyVymazat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyVymazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zpět.
        /// </summary>
        internal static string FormMenuItem_bbiUpravyZpet {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiUpravyZpet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vytvoří kopii aktivního záznamu.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamKopie {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamKopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nový.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamNovy {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamNovy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Obnovit záznam.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamObnovit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamObnovit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Obnovit data.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamObnovitData {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamObnovitData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Otevřít.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamOtevrit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamOtevrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přenos.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamPrenos {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamPrenos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Smazat.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamSmazat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamSmazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Stornovat.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamStornovat {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamStornovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Uložit.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamUlozit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamUlozit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Uložit – nový.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamUlozitNovy {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamUlozitNovy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Uložit a zavřít.
        /// </summary>
        internal static string FormMenuItem_bbiZaznamUlozitZavrit {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZaznamUlozitZavrit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit historii.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitHistorie {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitHistorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Další.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitNasledujici {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitNasledujici", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Poslední.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitPosledni {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitPosledni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Předchozí.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitPredchozi {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitPredchozi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přizpůsobit šířku sloupců.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitPrizpusobitSirkuSloupcu {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitPrizpusobitSirkuSloupcu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný První.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitPrvni {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitPrvni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Výběr sloupců.
        /// </summary>
        internal static string FormMenuItem_bbiZobrazitVyberSloupcu {
            get {
                return ResourceManager.GetString("FormMenuItem_bbiZobrazitVyberSloupcu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Další měsíc.
        /// </summary>
        internal static string FormMenuItem_bbObdobiMesicNext {
            get {
                return ResourceManager.GetString("FormMenuItem_bbObdobiMesicNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Předchozí měsíc.
        /// </summary>
        internal static string FormMenuItem_bbObdobiMesicPrev {
            get {
                return ResourceManager.GetString("FormMenuItem_bbObdobiMesicPrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit navigátor.
        /// </summary>
        internal static string FormMenuItem_bciMenuNavigator {
            get {
                return ResourceManager.GetString("FormMenuItem_bciMenuNavigator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazení / skrytí jednotlivých funkcí u modulů které spravují navigační strom v levé části.
        /// </summary>
        internal static string FormMenuItem_bciMenuNavigator_Description {
            get {
                return ResourceManager.GetString("FormMenuItem_bciMenuNavigator_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Záložky podřízených formulářů v rámu MDI.
        /// </summary>
        internal static string FormMenuItem_bciOknoTabMDI {
            get {
                return ResourceManager.GetString("FormMenuItem_bciOknoTabMDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit částkové intervaly?.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitCastkoveIntervaly {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitCastkoveIntervaly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit mřížku.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitMrizka {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitMrizka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit mzdové složky.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitMzdoveSlozky {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitMzdoveSlozky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit objekt struktura.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitObjektStruktura {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitObjektStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit panel seskupování.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitPanelSeskupovani {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitPanelSeskupovani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Průchody.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitPruchody {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitPruchody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Schválené hodnoty.
        /// </summary>
        internal static string FormMenuItem_bciZobrazitSchvaleneHodnoty {
            get {
                return ResourceManager.GetString("FormMenuItem_bciZobrazitSchvaleneHodnoty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Okna.
        /// </summary>
        internal static string FormMenuItem_bclForms {
            get {
                return ResourceManager.GetString("FormMenuItem_bclForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Port.
        /// </summary>
        internal static string FormMenuItem_beiSnimacPort {
            get {
                return ResourceManager.GetString("FormMenuItem_beiSnimacPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Programování.
        /// </summary>
        internal static string FormMenuItem_beiSnimacProgramovani {
            get {
                return ResourceManager.GetString("FormMenuItem_beiSnimacProgramovani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Rychlost.
        /// </summary>
        internal static string FormMenuItem_beiSnimacRychlost {
            get {
                return ResourceManager.GetString("FormMenuItem_beiSnimacRychlost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Čas změny: .
        /// </summary>
        internal static string FormMenuItem_bsiCasZmeny {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiCasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přepnout.
        /// </summary>
        internal static string FormMenuItem_bsiOknoPrepnout {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiOknoPrepnout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Procházet.
        /// </summary>
        internal static string FormMenuItem_bsiOknoUsporadat {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiOknoUsporadat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Připojen na server aplikací: .
        /// </summary>
        internal static string FormMenuItem_bsiStatusAppServer {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiStatusAppServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Aktuální uživatel: .
        /// </summary>
        internal static string FormMenuItem_bsiStatusUzivatel {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiStatusUzivatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Verze aplikace: .
        /// </summary>
        internal static string FormMenuItem_bsiStatusVerze {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiStatusVerze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Změnil: .
        /// </summary>
        internal static string FormMenuItem_bsiZmenil {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiZmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit aktuální zobrazení.
        /// </summary>
        internal static string FormMenuItem_bsiZobrazitAktualniZobrazeni {
            get {
                return ResourceManager.GetString("FormMenuItem_bsiZobrazitAktualniZobrazeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Seznam.
        /// </summary>
        internal static string FormMenuItem_rbpSeznam {
            get {
                return ResourceManager.GetString("FormMenuItem_rbpSeznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Snímač.
        /// </summary>
        internal static string FormMenuItem_rbpSnimac {
            get {
                return ResourceManager.GetString("FormMenuItem_rbpSnimac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Záznam.
        /// </summary>
        internal static string FormMenuItem_rbpZaznam {
            get {
                return ResourceManager.GetString("FormMenuItem_rbpZaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Data.
        /// </summary>
        internal static string FormMenuItem_rpgData {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Definice období.
        /// </summary>
        internal static string FormMenuItem_rpgDefiniceObdobi {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgDefiniceObdobi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Export.
        /// </summary>
        internal static string FormMenuItem_rpgExport {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Monitor.
        /// </summary>
        internal static string FormMenuItem_rpgMonitor {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nástroje.
        /// </summary>
        internal static string FormMenuItem_rpgNastroje {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgNastroje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Okno.
        /// </summary>
        internal static string FormMenuItem_rpgOkno {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgOkno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Snímač.
        /// </summary>
        internal static string FormMenuItem_rpgSnimac {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgSnimac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Úpravy.
        /// </summary>
        internal static string FormMenuItem_rpgUpravy {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgUpravy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Záznamy.
        /// </summary>
        internal static string FormMenuItem_rpgZaznam {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgZaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazit.
        /// </summary>
        internal static string FormMenuItem_rpgZobrazit {
            get {
                return ResourceManager.GetString("FormMenuItem_rpgZobrazit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný &amp;Aktivovat.
        /// </summary>
        internal static string frmDialogLicenseCheckResultBtnAktivovat {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultBtnAktivovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný &amp;Aktualizovat.
        /// </summary>
        internal static string frmDialogLicenseCheckResultBtnAkualizovat {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultBtnAkualizovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný &amp;Pokračovat.
        /// </summary>
        internal static string frmDialogLicenseCheckResultBtnPokracovat {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultBtnPokracovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný &amp;Ukončit.
        /// </summary>
        internal static string frmDialogLicenseCheckResultBtnUkoncit {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultBtnUkoncit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Verze, kterou používáte, je pouze demo-verze.
        ///Cílem je umožnit osobám testovat funkčnost a ovládání systému.
        ///Vaše plná (komerční) verze vypadá takto:
        ///
        ///.
        /// </summary>
        internal static string frmDialogLicenseCheckResultLblDemo {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultLblDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Z verze {0} byla vybrána pouze dílčí funkcionalita, která je/byla využívána.
        ///Byla odebrána část funkcionality, která nebyla v uvolněném období využívána.
        ///Odebrané funkce byly obsažené v:
        ///{1}
        ///
        ///Tento produkt neprošel plnou verifikací.
        ///Při snížení funkcionality může dojít k výpadkům v plánování nebo nevysvětlitelným chybám v chování programu.
        ///
        ///.
        /// </summary>
        internal static string frmDialogLicenseCheckResultLblLicenceInvolved {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultLblLicenceInvolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Verze, kterou používáte, je mimo své časové období.
        ///Je to verze, která má omezenou funkcionalitu.
        ///Tato verze končila:
        ///
        ///.
        /// </summary>
        internal static string frmDialogLicenseCheckResultLblOutOfLimits {
            get {
                return ResourceManager.GetString("frmDialogLicenseCheckResultLblOutOfLimits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Doména:.
        /// </summary>
        internal static string frmLoginDomena {
            get {
                return ResourceManager.GetString("frmLoginDomena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Heslo:.
        /// </summary>
        internal static string frmLoginHeslo {
            get {
                return ResourceManager.GetString("frmLoginHeslo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný ID osoby:.
        /// </summary>
        internal static string frmLoginIDOsoba {
            get {
                return ResourceManager.GetString("frmLoginIDOsoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Login:.
        /// </summary>
        internal static string frmLoginLogin {
            get {
                return ResourceManager.GetString("frmLoginLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný PIN:.
        /// </summary>
        internal static string frmLoginPIN {
            get {
                return ResourceManager.GetString("frmLoginPIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Složka:.
        /// </summary>
        internal static string Global_ApplicationNavigator_DialogSlozkaLabel {
            get {
                return ResourceManager.GetString("Global_ApplicationNavigator_DialogSlozkaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vlastní.
        /// </summary>
        internal static string Global_ApplicationNavigator_DialogSlozkaText {
            get {
                return ResourceManager.GetString("Global_ApplicationNavigator_DialogSlozkaText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Porovnání záznamů.
        /// </summary>
        internal static string Global_DialogRecordComparingEdit_Caption {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingEdit_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Aktuální záznam.
        /// </summary>
        internal static string Global_DialogRecordComparingEdit_RecordCurrent {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingEdit_RecordCurrent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nový záznam.
        /// </summary>
        internal static string Global_DialogRecordComparingEdit_RecordNew {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingEdit_RecordNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Porovnání záznamů.
        /// </summary>
        internal static string Global_DialogRecordComparingList_Caption {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingList_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Záznam original.
        /// </summary>
        internal static string Global_DialogRecordComparingList_RecordFirst {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingList_RecordFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nový záznam.
        /// </summary>
        internal static string Global_DialogRecordComparingList_RecordSecond {
            get {
                return ResourceManager.GetString("Global_DialogRecordComparingList_RecordSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Výsledek.
        /// </summary>
        internal static string Global_DialogRecordDeletingList_Result {
            get {
                return ResourceManager.GetString("Global_DialogRecordDeletingList_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Záznam.
        /// </summary>
        internal static string Global_DialogRecordDeletingList_Zaznam {
            get {
                return ResourceManager.GetString("Global_DialogRecordDeletingList_Zaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Duplicita.
        /// </summary>
        internal static string Global_DialogRecordDuplicity_Caption {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vytvořit nový záznam v nové položce.
        /// </summary>
        internal static string Global_DialogRecordDuplicity_ChoiceItemInsert {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_ChoiceItemInsert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Aktualizovat vybranou pUpdateducplicitní položku.
        /// </summary>
        internal static string Global_DialogRecordDuplicity_ChoiceItemUpdate {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_ChoiceItemUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nalezen duplicitní záznam.
        /// </summary>
        internal static string Global_DialogRecordDuplicity_RecordDuplicity {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_RecordDuplicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nalezen editovaný duplicitní záznam.
        /// </summary>
        internal static string Global_DialogRecordDuplicity_RecordEdit {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_RecordEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Obrázky bitmap|*.bmp.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_BMP {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_BMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Textové soubory|*.csv.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_CSV {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný HTML soubory|*.html.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_HTML {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_HTML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný MHT soubory|*.mht.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_MHT {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_MHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Dokumenty formátu PDF|*.pdf.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_PDF {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Dokumenty RichText formátu|*.rtf.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_RTF {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_RTF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Textové soubory|*.txt.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_TXT {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_TXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Excel soubory|*.xls.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_XLS {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_XLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný XML soubory|*.xml.
        /// </summary>
        internal static string Global_ExportSaveDialogFilter_XML {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Export dat.
        /// </summary>
        internal static string Global_ExportSaveDialogTitle {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Zobrazení sloupců.
        /// </summary>
        internal static string Global_frmDialogColumns_Text {
            get {
                return ResourceManager.GetString("Global_frmDialogColumns_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Původně připojený uživatel je odpojen od serveru aplikací.
        ///Zkuste se znovu přihlásit.
        ///ID={0}, Login={1}
        ///.
        /// </summary>
        internal static string Global_frmMain_AppServerConnectionLost {
            get {
                return ResourceManager.GetString("Global_frmMain_AppServerConnectionLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Původně připojený uživatel je odpojen od serveru aplikací.
        ///Zkuste se znovu přihlásit nebo spuštění aplikace zrušte.
        ///.
        /// </summary>
        internal static string Global_frmMain_AppServerConnectionLostAppStart {
            get {
                return ResourceManager.GetString("Global_frmMain_AppServerConnectionLostAppStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Aktualizace mimo typ produkcí běžících na této verzi není dostupná.
        ///.
        /// </summary>
        internal static string Global_NoNewVersion {
            get {
                return ResourceManager.GetString("Global_NoNewVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Chyba na serveru aktualizací {0}.
        ///.
        /// </summary>
        internal static string Global_UpdateWebserviceNotAvailable {
            get {
                return ResourceManager.GetString("Global_UpdateWebserviceNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Pátek.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Friday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Friday", resourceCulture);
            }
        }
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Monday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Monday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Sobota.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Saturday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Saturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Neděle.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Sunday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Čtvrtek.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Thursday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Úterý.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Tuesday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Středa.
        /// </summary>
        internal static string ImportExport_DayOfWeekCheckEditsControl_Wednesday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Export.
        /// </summary>
        internal static string ImportExport_frmDialogDavkaDefinice_SmerExport {
            get {
                return ResourceManager.GetString("ImportExport_frmDialogDavkaDefinice_SmerExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Import.
        /// </summary>
        internal static string ImportExport_frmDialogDavkaDefinice_SmerImport {
            get {
                return ResourceManager.GetString("ImportExport_frmDialogDavkaDefinice_SmerImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Import a export dávek.
        /// </summary>
        internal static string ImportExport_ModuleTextName {
            get {
                return ResourceManager.GetString("ImportExport_ModuleTextName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vlevo.
        /// </summary>
        internal static string ImportExportModules_Zarovnani_Nalevo {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Nalevo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vpravo.
        /// </summary>
        internal static string ImportExportModules_Zarovnani_Napravo {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Napravo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Na střed.
        /// </summary>
        internal static string ImportExportModules_Zarovnani_Stred {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Stred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Levý sloupec.
        /// </summary>
        internal static string ListControl_ColumnMenu_FixedLeft {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_FixedLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Pravý sloupec.
        /// </summary>
        internal static string ListControl_ColumnMenu_FixedRight {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_FixedRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Patička seskupení.
        /// </summary>
        internal static string ListControl_ColumnMenu_GroupFooter {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_GroupFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nezmrazený.
        /// </summary>
        internal static string ListControl_ColumnMenu_NotFixed {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_NotFixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Patička tabulky.
        /// </summary>
        internal static string ListControl_ColumnMenu_TableFooter {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_TableFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vlastní složky.
        /// </summary>
        internal static string NavigatorGroupSection_CustomFolders {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_CustomFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vzhledy.
        /// </summary>
        internal static string NavigatorGroupSection_Layouts {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_Layouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Systémové složky.
        /// </summary>
        internal static string NavigatorGroupSection_SystemFolders {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_SystemFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přidat do vlastních.
        /// </summary>
        internal static string NavigatorMenuItem_AddToCustom {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_AddToCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přidat do vlastních (v rámci {0}).
        /// </summary>
        internal static string NavigatorMenuItem_AddToCustomBest {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_AddToCustomBest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Posunout dolů.
        /// </summary>
        internal static string NavigatorMenuItem_MoveDown {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_MoveDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Posunout nahoru.
        /// </summary>
        internal static string NavigatorMenuItem_MoveUp {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_MoveUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nová aktualizace.
        /// </summary>
        internal static string NavigatorMenuItem_NewAgenda {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_NewAgenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Nová složka.
        /// </summary>
        internal static string NavigatorMenuItem_NewFolder {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_NewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Odebrat z vlastních.
        /// </summary>
        internal static string NavigatorMenuItem_RemoveFromCustom {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_RemoveFromCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Odebrat z vlastních (v rámci {0}).
        /// </summary>
        internal static string NavigatorMenuItem_RemoveFromCustomBest {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_RemoveFromCustomBest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Přejmenovat.
        /// </summary>
        internal static string NavigatorMenuItem_Rename {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_Rename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Kontrola licence....
        /// </summary>
        internal static string Splash_CheckingLicense {
            get {
                return ResourceManager.GetString("Splash_CheckingLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Vytvoření navigátoru....
        /// </summary>
        internal static string Splash_CreateNavigator {
            get {
                return ResourceManager.GetString("Splash_CreateNavigator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá místní řetězec, který je podobný Inicializace komponent....
        /// </summary>
        internal static string Splash_InitComponents {
            get {
                return ResourceManager.GetString("Splash_InitComponents", resourceCulture);
            }
        }
    }
}
