namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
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
        
        internal static string Access_Objekt_List_Osoba_Deleted {
            get {
                return ResourceManager.GetString("Access_Objekt_List_Osoba_Deleted", resourceCulture);
            }
        }
        
        internal static string Access_Objekt_List_Vozidlo_Deleted {
            get {
                return ResourceManager.GetString("Access_Objekt_List_Vozidlo_Deleted", resourceCulture);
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
        
        internal static string Access_PrijataData_109Bravavel_01 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_01", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_02 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_02", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_03 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_03", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_04 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_04", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_05 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_05", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_06 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_06", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_07 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_07", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_08 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_08", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_09 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_09", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_10 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_10", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_11 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_11", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_12 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_12", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Bravavel_13 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Bravavel_13", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_01 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_01", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_12 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_12", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_13 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_13", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_14 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_14", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_15 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_15", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_16 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_16", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_109Aperio_17 {
            get {
                return ResourceManager.GetString("Access_PrijataData_109Aperio_17", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_01 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_01", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_02 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_02", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_03 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_03", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_04 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_04", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_05 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_05", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_113Bravavel_06 {
            get {
                return ResourceManager.GetString("Access_PrijataData_113Bravavel_06", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_01xxxxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_01xxxxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_02xxxxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_02xxxxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_03xxxxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_03xxxxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_04xxxxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_04xxxxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_05xxxxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_05xxxxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_xx00xxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_xx00xxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataData_114Bravavel_xx01xxxx {
            get {
                return ResourceManager.GetString("Access_PrijataData_114Bravavel_xx01xxxx", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_1 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_1", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_113 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_113", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_114 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_114", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_2 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_2", resourceCulture);
            }
        }
        
        internal static string Access_PrijataDataUdalost_3 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_3", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_4 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_4", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_5 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_5", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_6 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_6", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_7 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_7", resourceCulture);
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
        
        internal static string Access_PrijataDataUdalost_8 {
            get {
                return ResourceManager.GetString("Access_PrijataDataUdalost_8", resourceCulture);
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
        
        internal static string Agenda_HistoryCaption_AdresovyBod {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_AdresovyBod", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Cinnost {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Cinnost", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_CinnostTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_CinnostTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_DruhJidla {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_GlobalniHlaseni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_GlobalniHlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_GlobalniKonfigurace {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_GlobalniKonfigurace", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Hlaseni {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Hlaseni", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_HwStruktura {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStruktura", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_HwStrukturaFyzicka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaFyzicka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_HwStrukturaTyp {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_HwStrukturaTyp", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Identifikator {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Identifikator", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ImpExpDavka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpDavka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ImpExpDefinice {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpDefinice", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ImpExpLog {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ImpExpLog", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Jidelnicek {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Jidelnicek", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Kategorie {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Kategorie", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_KomunikacniLinka {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_KomunikacniLinka", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_Messenger {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_Messenger", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_MistniKalendar {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_MistniKalendar", resourceCulture);
            }
        }
        
        internal static string Agenda_HistoryCaption_ModAktualizace {
            get {
                return ResourceManager.GetString("Agenda_HistoryCaption_ModAktualizace", resourceCulture);
            }
        }
    }
}
