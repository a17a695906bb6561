namespace BRILAVIO.BriroVio.Client.GlobalWin {
    using System;
    
    
    internal partial class Resource {
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Text.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_HUText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_HUText", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný SKText.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_SKText {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_SKText", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniHlaseni_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniHlaseni_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Columns.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Columns {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Columns", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DBVerze.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_DBVerze {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_DBVerze", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný GlobalConfigAccess.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigAccess {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný GlobalConfigSystem.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigSystem {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Konfigurace.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Konfigurace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Konfigurace", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Licence.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Licence {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Licence", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nr.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Nr {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Nr", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Own.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Own {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Own", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Type.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Type {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný UpdateOffLine.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_UpdateOffLine {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_UpdateOffLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný UpdateOnLine.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_UpdateOnLine {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_UpdateOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ValFrom.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValFrom {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ValSup.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValSup {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValSup", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ValTo.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_ValTo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_ValTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_GlobalniKonfigurace_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_GlobalniKonfigurace_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Grafika.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Grafika {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Grafika", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný HlaseniPolozka.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_HlaseniPolozka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_HlaseniPolozka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Jazyk.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Jazyk {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Jazyk", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Klavesa.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Klavesa {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Klavesa", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Popis.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Popis {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Popis", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Temp.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Temp {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Temp", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Typ.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Vychozi.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Vychozi {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Vychozi", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Hlaseni_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Hlaseni_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný HwNadStruktura.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_HwNadStruktura {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_HwNadStruktura", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Typ.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_HwStruktura_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStruktura_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaFyzicka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaFyzicka_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaTyp_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ImageIndex.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaTyp_ImageIndex {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_ImageIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaTyp_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaTyp_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_HwStrukturaTyp_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_HwStrukturaTyp_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Blokace.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Blokace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Blokace", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Drzitel.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Drzitel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Drzitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DrzitelTyp.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_DrzitelTyp {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_DrzitelTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný EvidencniCislo.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_EvidencniCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_EvidencniCislo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný InterniCislo.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_InterniCislo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_InterniCislo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PlatnostDo.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PlatnostOd.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PlatnostOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PristupPravoIdentifikator.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_PristupPravoIdentifikator {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_PristupPravoIdentifikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Stav.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Technologie.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Technologie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Technologie", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Typ.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Identifikator_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Identifikator_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Automat.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_Automat {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Automat", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpImpExpDefinice.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Opakovani.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_Opakovani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Opakovani", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PosledniDatum.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_PosledniDatum {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_PosledniDatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný SpousteniCas.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_SpousteniCas {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_SpousteniCas", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný SpousteniDen.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_SpousteniDen {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_SpousteniDen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDavka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDavka_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Agenda.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Agenda {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Agenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Cesta.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Cesta {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Cesta", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný JeMaster.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_JeMaster {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_JeMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Komplet.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Komplet {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Komplet", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Setting.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Setting {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zdroj.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Zdroj {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Zdroj", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpDefinice_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpDefinice_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CelkovaChyba.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_CelkovaChyba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_CelkovaChyba", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpImpExpDavka.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_DpImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_DpImpExpDavka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpImpExpDefiniceDavky.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_DpImpExpDefiniceDavky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_DpImpExpDefiniceDavky", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Log.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_Log {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PocetChyby.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_PocetChyby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_PocetChyby", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PocetZaznamu.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_PocetZaznamu {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_PocetZaznamu", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_ImpExpLog_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_ImpExpLog_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Den.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_Den {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Den", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpCateringJidelnicekJidlo.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_DpCateringJidelnicekJidlo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DpCateringJidelnicekJidlo", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpDruhJidla.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_DpDruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DpDruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DPVydejna.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_DPVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_DPVydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný JidelnicekJeZverejnen.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_JidelnicekJeZverejnen {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_JidelnicekJeZverejnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Jidelnicek_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Jidelnicek_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný dpDruhJidlaKategorie.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_dpDruhJidlaKategorie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpDruhJidlaKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný dpPrispevatel.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_dpPrispevatel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpPrispevatel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DpSeznamParametruKategorie.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_DpSeznamParametruKategorie {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_DpSeznamParametruKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný dpVydejna.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_dpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_dpVydejna", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DruhKonta.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_DruhKonta {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_DruhKonta", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Kod.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_Kod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Kod", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PlatnostOd.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_PlatnostOd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Stav.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Stav", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ZdrojCeny.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_ZdrojCeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZdrojCeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ZdrojPrispevku.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_ZdrojPrispevku {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZdrojPrispevku", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ZpusobPlatby.
        /// </summary>
        internal static string AgendaItemPrvek_Kategorie_ZpusobPlatby {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Kategorie_ZpusobPlatby", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CBC.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_CBC {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_CBC", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Com.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Com {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Com", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný IpAddress.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_IpAddress {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_IpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný IpAddressRouter.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_IpAddressRouter {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_IpAddressRouter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný ModAktualizace.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_ModAktualizace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_ModAktualizace", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PartialUpdating.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_PartialUpdating {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_PartialUpdating", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Port.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Port {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný PortRouter.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_PortRouter {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_PortRouter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Refresh.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Refresh {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Speed.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Speed {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný SpravceZarizeni.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_SpravceZarizeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Typ.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Typ {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný UpdatingInterval.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_UpdatingInterval {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_UpdatingInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_KomunikacniLinka_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_KomunikacniLinka_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Aktivni.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_Aktivni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Aktivni", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceAdresovyBod.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceAdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceAdresovyBod", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceAkce.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceAkce {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceAkce", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceCasoveOmezeni.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceCasoveOmezeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceCasoveOmezeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceObjekt.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceObjekt {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceObjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceSpravceZarizeni.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceSpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceSpravceZarizeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceUdalost.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceUdalost {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceUdalost", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceZona.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceZona {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceZona", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný DefiniceZpusobZpracovani.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_DefiniceZpusobZpracovani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_DefiniceZpusobZpracovani", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný MessengerDefinice.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_MessengerDefinice {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_MessengerDefinice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Poznamka", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Zmenil.
        /// </summary>
        internal static string AgendaItemPrvek_Messenger_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Messenger_Zmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný CasZmeny.
        /// </summary>
        internal static string AgendaItemPrvek_MistniKalendar_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_CasZmeny", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný LCID.
        /// </summary>
        internal static string AgendaItemPrvek_MistniKalendar_LCID {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_LCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Nazev.
        /// </summary>
        internal static string AgendaItemPrvek_MistniKalendar_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Nazev", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Vyhledá lokalizovaný řetězec podobný Poznamka.
        /// </summary>
        internal static string AgendaItemPrvek_MistniKalendar_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_MistniKalendar_Poznamka", resourceCulture);
            }
        }
    }
}
