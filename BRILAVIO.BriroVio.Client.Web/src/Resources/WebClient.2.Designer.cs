namespace Resources {
    internal partial class WebClient {

        internal static string Access_PeriodaEditor_UnitMinute {
            get {
                return ResourceManager.GetString("Access_PeriodaEditor_UnitMinute", resourceCulture);
            }
        }
        
        internal static string Access_PeriodaEditor_UnitsButtonCaption {
            get {
                return ResourceManager.GetString("Access_PeriodaEditor_UnitsButtonCaption", resourceCulture);
            }
        }
        
        internal static string Access_PeriodaEditor_UnitSecond {
            get {
                return ResourceManager.GetString("Access_PeriodaEditor_UnitSecond", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_108 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_108", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_109 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_109", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_110 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_110", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_111 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_111", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_112 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_112", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_33 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_33", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_34 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_34", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_35 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_35", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_36 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_36", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_37 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_37", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_38 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_38", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_39 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_39", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_41 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_41", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_42 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_42", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_43 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_43", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_44 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_44", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_48 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_48", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_49 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_49", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_50 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_50", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_51 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_51", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_52 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_52", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_54 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_54", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_55 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_55", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_67 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_67", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_68 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_68", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_69 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_69", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_70 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_70", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_71 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_71", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_72 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_72", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_73 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_73", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_74 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_74", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_75 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_75", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_76 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_76", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_77 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_77", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_78 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_78", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_79 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_79", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_80 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_80", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_81 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_81", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_82 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_82", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_83 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_83", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_84 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_84", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_85 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_85", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_86 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_86", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_87 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_87", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_88 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_88", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_89 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_89", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaControl_DeleteMulti {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaControl_DeleteMulti", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaControl_DeleteSingle {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaControl_DeleteSingle", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaKontrol_Typ0 {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ0", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaKontrol_Typ1 {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ1", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaKontrol_Typ2 {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ2", resourceCulture);
            }
        }
        
        internal static string Access_PristupovyKalendarPolozkaKontrol_Typ3 {
            get {
                return ResourceManager.GetString("Access_PristupovyKalendarPolozkaKontrol_Typ3", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoControl_ButtonDeleteToolTip {
            get {
                return ResourceManager.GetString("Access_PristupPravoControl_ButtonDeleteToolTip", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoControl_ButtonParentToolTip {
            get {
                return ResourceManager.GetString("Access_PristupPravoControl_ButtonParentToolTip", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoControl_ButtonSelectToolTip {
            get {
                return ResourceManager.GetString("Access_PristupPravoControl_ButtonSelectToolTip", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoControl_RepositoryItemNullText {
            get {
                return ResourceManager.GetString("Access_PristupPravoControl_RepositoryItemNullText", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoObjektControl_DleNadrazeneUrovne {
            get {
                return ResourceManager.GetString("Access_PristupPravoObjektControl_DleNadrazeneUrovne", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoObjektControl_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Access_PristupPravoObjektControl_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoObjektControl_SkupinySnimacu {
            get {
                return ResourceManager.GetString("Access_PristupPravoObjektControl_SkupinySnimacu", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoObjektControl_Vlastni {
            get {
                return ResourceManager.GetString("Access_PristupPravoObjektControl_Vlastni", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoRezim_0 {
            get {
                return ResourceManager.GetString("Access_PristupPravoRezim_0", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoRezim_1 {
            get {
                return ResourceManager.GetString("Access_PristupPravoRezim_1", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoRezim_2 {
            get {
                return ResourceManager.GetString("Access_PristupPravoRezim_2", resourceCulture);
            }
        }
        
        internal static string Access_PristupPravoRezim_3 {
            get {
                return ResourceManager.GetString("Access_PristupPravoRezim_3", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogCaptionConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogCaptionConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogCaptionRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogCaptionRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultCaptionConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultCaptionConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultCaptionRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultCaptionRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRadioObjektLabelConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRadioObjektLabelConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRadioObjektLabelRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRadioObjektLabelRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRadioOblastLabelConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRadioOblastLabelConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRadioOblastLabelRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRadioOblastLabelRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRdbObjektTextConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRdbObjektTextConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRdbObjektTextRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRdbObjektTextRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRdbOblastTextConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRdbOblastTextConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_DialogResultRdbOblastTextRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_DialogResultRdbOblastTextRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_RealCaptionConditionGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_RealCaptionConditionGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_RealCaptionRealGates {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_RealCaptionRealGates", resourceCulture);
            }
        }
        
        internal static string Access_PruchodPravoControl_TypObjektVse {
            get {
                return ResourceManager.GetString("Access_PruchodPravoControl_TypObjektVse", resourceCulture);
            }
        }
        
        internal static string Access_SnimacAutoDetekceDialog_Caption {
            get {
                return ResourceManager.GetString("Access_SnimacAutoDetekceDialog_Caption", resourceCulture);
            }
        }
        
        internal static string Access_Validation_AdresovyBod_Required {
            get {
                return ResourceManager.GetString("Access_Validation_AdresovyBod_Required", resourceCulture);
            }
        }
        
        internal static string Access_Validation_AdresovyBod_v3010 {
            get {
                return ResourceManager.GetString("Access_Validation_AdresovyBod_v3010", resourceCulture);
            }
        }
        
        internal static string Access_Validation_AdresovyBod_v4010 {
            get {
                return ResourceManager.GetString("Access_Validation_AdresovyBod_v4010", resourceCulture);
            }
        }
        
        internal static string Access_Validation_KomunikacniLinka_SpravceZarizeni {
            get {
                return ResourceManager.GetString("Access_Validation_KomunikacniLinka_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string Access_Validation_ObjektIdentifikator_Duplicity {
            get {
                return ResourceManager.GetString("Access_Validation_ObjektIdentifikator_Duplicity", resourceCulture);
            }
        }
        
        internal static string Access_Validation_PristupovyKalendar_Polozky {
            get {
                return ResourceManager.GetString("Access_Validation_PristupovyKalendar_Polozky", resourceCulture);
            }
        }
        
        internal static string Access_ZonaExecRecordTroubles_ZonaVstup {
            get {
                return ResourceManager.GetString("Access_ZonaExecRecordTroubles_ZonaVstup", resourceCulture);
            }
        }
        
        internal static string Access_ZonaExecRecordTroubles_ZonaVystup {
            get {
                return ResourceManager.GetString("Access_ZonaExecRecordTroubles_ZonaVystup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Cinnost {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Cinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_CinnostTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_DruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_DruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_HwStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Identifikator {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Identifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ImpExpLog {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Jidelnicek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Kategorie {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Kategorie", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_KomunikacniLinka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Messenger {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Messenger", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_MistniKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModAktualizace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModAktualizace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModDochazka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModDochazka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModelPracovniDoby {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModelPracovniDoby", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModOtevirani {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModOtevirani", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ModPristup {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ModPristup", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Monitor {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Monitor", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_MzdovaSlozka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_MzdovaSlozka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_NakladovyOkruh {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_NakladovyOkruh", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_OrganizacniStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_OrganizacniStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_OrganizacniStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_OrganizacniStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Osoba {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Osoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_ParametrSnimaceOtisku {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_ParametrSnimaceOtisku", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PlanovanaSmena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PlanovanaSmena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Pokrm {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Pokrm", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PolozkaSablony {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PolozkaSablony", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PracovniJednotka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PracovniJednotka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PrijataData {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PrijataData", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_PristupovyKalendar {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_PristupovyKalendar", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Role {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Role", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SablonaKalendare {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SablonaKalendare", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaPokrmu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaPokrmu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SkupinaSnimacu {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SkupinaSnimacu", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Smena {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Smena", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_SpravceZarizeni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_SpravceZarizeni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Svatek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Svatek", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TiskovaSestava {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TiskovaSestava", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TypJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TypJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_TypSmeny {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_TypSmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Uzivatel {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Uzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_UzivatelskySloupec {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_UzivatelskySloupec", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Vozidlo {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Vozidlo", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Vydejna {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Vydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_VydejniMisto {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_VydejniMisto", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Zona {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Zona", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Plural_Zurnal {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Plural_Zurnal", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_AdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Cinnost {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Cinnost", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_CinnostTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpDruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpDruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpImpExpDefiniceDavky {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpImpExpDefiniceDavky", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DpVydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_DruhJidla {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_DruhJidla", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Hlaseni {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Hlaseni", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStruktura {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStruktura", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Identifikator {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Identifikator", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpDavka {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpDefinice {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_ImpExpLog {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string AgendaItemAgenda_Singular_Jidelnicek {
            get {
                return ResourceManager.GetString("AgendaItemAgenda_Singular_Jidelnicek", resourceCulture);
            }
        }
    }
}
