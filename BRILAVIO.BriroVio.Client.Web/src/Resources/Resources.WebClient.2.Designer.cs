namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class WebClient {
        
        /// <summary>
        ///   Looks up a localized string similar to Ano.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_Overovani_NT {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Overovani_NT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heslo.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_Password {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontrola hesla.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_PasswordCheck {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PasswordCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost do.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PlatnostDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost od.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PlatnostOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HW práva.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_PristupPravoHW {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_PristupPravoHW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Osoba.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_sOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_sOsoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_sRole {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_sRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UzivatelOsoba.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_UzivatelOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_UzivatelOsoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Uzivatel_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Uzivatel_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fotografie.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_Fotografie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Fotografie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cinnost.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_ObjektCinnost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_ObjektCinnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikator.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_ObjektIdentifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_ObjektIdentifikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizacni struktura.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_OrganizacniStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_PIN {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Podmínené průchody.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_PodminenePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PodminenePruchody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Práva.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_PristupPravoObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_PristupPravoObjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Současné průchody.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_SoucasnePruchody {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_SoucasnePruchody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPZ.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_SPZ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_SPZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tovarni znacka.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_TovarniZnacka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_TovarniZnacka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Vozidlo_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vozidlo_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přiřazené typy jídel.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_DpVydejnaTypyJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_DpVydejnaTypyJidel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejní místa.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_DpVydejnaVydejniMista {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_DpVydejnaVydejniMista", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Kod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označení.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Oznaceni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Oznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil.
        /// </summary>
        internal static string AgendaItemPrvek_Vydejna_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Vydejna_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejna.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_DpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpVydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označení.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_Oznaceni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Oznaceni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil.
        /// </summary>
        internal static string AgendaItemPrvek_VydejniMisto_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jmeno.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_Jmeno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Jmeno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_Login {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overovani NT.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_Overovani_NT {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Overovani_NT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost do.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_PlatnostDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platnost od.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_PlatnostOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to sOsoba.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_sOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_sOsoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Zmenil_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AntipassBack.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_AntipassBack {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_AntipassBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zona pristup.
        /// </summary>
        internal static string AgendaItemPrvek_Zona_ZonaPristup {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_ZonaPristup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cas zmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Zurnal_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oblast.
        /// </summary>
        internal static string AgendaItemPrvek_Zurnal_Oblast {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Oblast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operace.
        /// </summary>
        internal static string AgendaItemPrvek_Zurnal_Operace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Operace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PopisZaznam.
        /// </summary>
        internal static string AgendaItemPrvek_Zurnal_PopisZaznam {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_PopisZaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Zurnal_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obecné.
        /// </summary>
        internal static string AgendaItemSkupina_001 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejny.
        /// </summary>
        internal static string AgendaItemSkupina_002 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výdejní místa.
        /// </summary>
        internal static string AgendaItemSkupina_003 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typy jídel.
        /// </summary>
        internal static string AgendaItemSkupina_004 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jidelnicky.
        /// </summary>
        internal static string AgendaItemSkupina_005 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokrmy.
        /// </summary>
        internal static string AgendaItemSkupina_006 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skupiny pokrmu.
        /// </summary>
        internal static string AgendaItemSkupina_007 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druhy jídel.
        /// </summary>
        internal static string AgendaItemSkupina_008 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznamy.
        /// </summary>
        internal static string AgendaItemSkupina_009 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obecne.
        /// </summary>
        internal static string AgendaItemSkupina_101 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kalendáře.
        /// </summary>
        internal static string AgendaItemSkupina_102 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zaznamy.
        /// </summary>
        internal static string AgendaItemSkupina_103 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Muž.
        /// </summary>
        internal static string AgendaOsoba_Pohlavi_Muz {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Muz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nedefinováno.
        /// </summary>
        internal static string AgendaOsoba_Pohlavi_Nedefinovano {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Nedefinovano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Žena.
        /// </summary>
        internal static string AgendaOsoba_Pohlavi_Zena {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Zena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EDI.
        /// </summary>
        internal static string AgendaPravo_Editovat {
            get {
                return ResourceManager.GetString("AgendaPravo_Editovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editovat zobrazení.
        /// </summary>
        internal static string AgendaPravo_EditovatZobrazeni {
            get {
                return ResourceManager.GetString("AgendaPravo_EditovatZobrazeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smazat.
        /// </summary>
        internal static string AgendaPravo_Mazat {
            get {
                return ResourceManager.GetString("AgendaPravo_Mazat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nový.
        /// </summary>
        internal static string AgendaPravo_Novy {
            get {
                return ResourceManager.GetString("AgendaPravo_Novy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Znovu zapnout.
        /// </summary>
        internal static string AgendaPravo_ObnovitZaznam {
            get {
                return ResourceManager.GetString("AgendaPravo_ObnovitZaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prohlizet.
        /// </summary>
        internal static string AgendaPravo_Prohlizet {
            get {
                return ResourceManager.GetString("AgendaPravo_Prohlizet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tisk.
        /// </summary>
        internal static string AgendaPravo_Tisk {
            get {
                return ResourceManager.GetString("AgendaPravo_Tisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neexterní.
        /// </summary>
        internal static string AgendaUzivatelskySloupec_Externi_False {
            get {
                return ResourceManager.GetString("AgendaUzivatelskySloupec_Externi_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Externí.
        /// </summary>
        internal static string AgendaUzivatelskySloupec_Externi_True {
            get {
                return ResourceManager.GetString("AgendaUzivatelskySloupec_Externi_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ne.
        /// </summary>
        internal static string AgendaUzivatel_OverovaniNt_False {
            get {
                return ResourceManager.GetString("AgendaUzivatel_OverovaniNt_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ano.
        /// </summary>
        internal static string AgendaUzivatel_OverovaniNt_True {
            get {
                return ResourceManager.GetString("AgendaUzivatel_OverovaniNt_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přístupová práva rolí.
        /// </summary>
        internal static string AgendaZurnal_Agenda_AgendaPravoRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_AgendaPravoRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přístupová práva uživatelů.
        /// </summary>
        internal static string AgendaZurnal_Agenda_AgendaPravoUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_AgendaPravoUzivatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role podmínek přístupových práv k objektům.
        /// </summary>
        internal static string AgendaZurnal_Agenda_PravoObjektPodminkaRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektPodminkaRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uživatelé podmínek přístupových práv k objektům.
        /// </summary>
        internal static string AgendaZurnal_Agenda_PravoObjektPodminkaUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektPodminkaUzivatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přístupová práva k objektům rolí.
        /// </summary>
        internal static string AgendaZurnal_Agenda_PravoObjektRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uživatelé přístupových práv k objektům.
        /// </summary>
        internal static string AgendaZurnal_Agenda_PravoObjektUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektUzivatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string AgendaZurnal_Operace_D {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert.
        /// </summary>
        internal static string AgendaZurnal_Operace_I {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_I", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogOutIdle.
        /// </summary>
        internal static string AgendaZurnal_Operace_LI {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_LI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogOut.
        /// </summary>
        internal static string AgendaZurnal_Operace_LO {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_LO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read.
        /// </summary>
        internal static string AgendaZurnal_Operace_R {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string AgendaZurnal_Operace_U {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_U", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdresovyBod.
        /// </summary>
        internal static string Agenda_HistoryCaption_AdresovyBod {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_AdresovyBod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cinnost.
        /// </summary>
        internal static string Agenda_HistoryCaption_Cinnost {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Cinnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CinnostTyp.
        /// </summary>
        internal static string Agenda_HistoryCaption_CinnostTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_CinnostTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DruhJidla.
        /// </summary>
        internal static string Agenda_HistoryCaption_DruhJidla {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GlobalniKonfigurace.
        /// </summary>
        internal static string Agenda_HistoryCaption_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlaseni.
        /// </summary>
        internal static string Agenda_HistoryCaption_Hlaseni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Hlaseni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HwStruktura.
        /// </summary>
        internal static string Agenda_HistoryCaption_HwStruktura {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HwStrukturaFyzicka.
        /// </summary>
        internal static string Agenda_HistoryCaption_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HwStrukturaTyp.
        /// </summary>
        internal static string Agenda_HistoryCaption_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikator.
        /// </summary>
        internal static string Agenda_HistoryCaption_Identifikator {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Identifikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImpExpDavka.
        /// </summary>
        internal static string Agenda_HistoryCaption_ImpExpDavka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpDavka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImpExpDefinice.
        /// </summary>
        internal static string Agenda_HistoryCaption_ImpExpDefinice {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpDefinice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImpExpLog.
        /// </summary>
        internal static string Agenda_HistoryCaption_ImpExpLog {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jidelnicek.
        /// </summary>
        internal static string Agenda_HistoryCaption_Jidelnicek {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Jidelnicek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie.
        /// </summary>
        internal static string Agenda_HistoryCaption_Kategorie {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KomunikacniLinka.
        /// </summary>
        internal static string Agenda_HistoryCaption_KomunikacniLinka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_KomunikacniLinka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messenger.
        /// </summary>
        internal static string Agenda_HistoryCaption_Messenger {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Messenger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MistniKalendar.
        /// </summary>
        internal static string Agenda_HistoryCaption_MistniKalendar {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_MistniKalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModAktualizace.
        /// </summary>
        internal static string Agenda_HistoryCaption_ModAktualizace {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModAktualizace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModDochazka.
        /// </summary>
        internal static string Agenda_HistoryCaption_ModDochazka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModDochazka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModelPracovniDoby.
        /// </summary>
        internal static string Agenda_HistoryCaption_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModelPracovniDoby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModOtevirani.
        /// </summary>
        internal static string Agenda_HistoryCaption_ModOtevirani {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModOtevirani", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ModPristup.
        /// </summary>
        internal static string Agenda_HistoryCaption_ModPristup {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModPristup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitor.
        /// </summary>
        internal static string Agenda_HistoryCaption_Monitor {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MzdovaSlozka.
        /// </summary>
        internal static string Agenda_HistoryCaption_MzdovaSlozka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_MzdovaSlozka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NakladovyOkruh.
        /// </summary>
        internal static string Agenda_HistoryCaption_NakladovyOkruh {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_NakladovyOkruh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrganizacniStruktura.
        /// </summary>
        internal static string Agenda_HistoryCaption_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrganizacniStrukturaTyp.
        /// </summary>
        internal static string Agenda_HistoryCaption_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Osoba.
        /// </summary>
        internal static string Agenda_HistoryCaption_Osoba {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Osoba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ParametrSnimaceOtisku.
        /// </summary>
        internal static string Agenda_HistoryCaption_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PlanovanaSmena.
        /// </summary>
        internal static string Agenda_HistoryCaption_PlanovanaSmena {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PlanovanaSmena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pokrm.
        /// </summary>
        internal static string Agenda_HistoryCaption_Pokrm {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Pokrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PolozkaSablony.
        /// </summary>
        internal static string Agenda_HistoryCaption_PolozkaSablony {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PolozkaSablony", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PracovniJednotka.
        /// </summary>
        internal static string Agenda_HistoryCaption_PracovniJednotka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PracovniJednotka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrijataData.
        /// </summary>
        internal static string Agenda_HistoryCaption_PrijataData {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PrijataData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PristupovyKalendar.
        /// </summary>
        internal static string Agenda_HistoryCaption_PristupovyKalendar {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_PristupovyKalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role.
        /// </summary>
        internal static string Agenda_HistoryCaption_Role {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SablonaKalendare.
        /// </summary>
        internal static string Agenda_HistoryCaption_SablonaKalendare {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SablonaKalendare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkupinaOpravneni.
        /// </summary>
        internal static string Agenda_HistoryCaption_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaOpravneni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkupinaPokrmu.
        /// </summary>
        internal static string Agenda_HistoryCaption_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaPokrmu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkupinaSnimacu.
        /// </summary>
        internal static string Agenda_HistoryCaption_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SkupinaSnimacu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smena.
        /// </summary>
        internal static string Agenda_HistoryCaption_Smena {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Smena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SpravceZarizeni.
        /// </summary>
        internal static string Agenda_HistoryCaption_SpravceZarizeni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_SpravceZarizeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Svatek.
        /// </summary>
        internal static string Agenda_HistoryCaption_Svatek {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Svatek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TiskovaSestava.
        /// </summary>
        internal static string Agenda_HistoryCaption_TiskovaSestava {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TiskovaSestava", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TypJidla.
        /// </summary>
        internal static string Agenda_HistoryCaption_TypJidla {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TypSmeny.
        /// </summary>
        internal static string Agenda_HistoryCaption_TypSmeny {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_TypSmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uzivatel.
        /// </summary>
        internal static string Agenda_HistoryCaption_Uzivatel {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Uzivatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UzivatelskySloupec.
        /// </summary>
        internal static string Agenda_HistoryCaption_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_UzivatelskySloupec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vozidlo.
        /// </summary>
        internal static string Agenda_HistoryCaption_Vozidlo {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Vozidlo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vydejna.
        /// </summary>
        internal static string Agenda_HistoryCaption_Vydejna {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Vydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VydejniMisto.
        /// </summary>
        internal static string Agenda_HistoryCaption_VydejniMisto {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_VydejniMisto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zona.
        /// </summary>
        internal static string Agenda_HistoryCaption_Zona {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Zona", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zurnal.
        /// </summary>
        internal static string Agenda_HistoryCaption_Zurnal {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Zurnal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdresovyBod.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_AdresovyBod {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_AdresovyBod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Činnost.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_Cinnost {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Cinnost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ činnosti.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_CinnostTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_CinnostTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druh jídla.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_DruhJidla {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Globální konfigurace.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hlášení.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_Hlaseni {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Hlaseni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HardwareStruktura.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_HwStruktura {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fyzická hardwarová struktura.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ hardwarové struktury.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_HwStrukturaTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikátor.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_Identifikator {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_Identifikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dávkový export.
        /// </summary>
        internal static string Agenda_PresentCaptionRecord_ImpExpDavka {
            get {
                return ResourceManager.GetString("Agenda_PresentCaptionRecord_ImpExpDavka", resourceCulture);
            }
        }
    }
}
