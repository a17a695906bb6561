namespace Resources {
    internal partial class WebClient {
        
        internal static string Global_DialogRecordDuplicity_RecordEdit {
            get {
                return ResourceManager.GetString("Global_DialogRecordDuplicity_RecordEdit", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_BMP {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_BMP", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_CSV {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_CSV", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_HTML {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_HTML", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_MHT {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_MHT", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_PDF {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_PDF", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_RTF {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_RTF", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_TXT {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_TXT", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_XLS {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_XLS", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogFilter_XML {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogFilter_XML", resourceCulture);
            }
        }
        
        internal static string Global_ExportSaveDialogTitle {
            get {
                return ResourceManager.GetString("Global_ExportSaveDialogTitle", resourceCulture);
            }
        }
        
        internal static string Global_frmDialogColumns_Text {
            get {
                return ResourceManager.GetString("Global_frmDialogColumns_Text", resourceCulture);
            }
        }
        
        internal static string Global_frmMain_AppServerConnectionLost {
            get {
                return ResourceManager.GetString("Global_frmMain_AppServerConnectionLost", resourceCulture);
            }
        }
        
        internal static string Global_frmMain_AppServerConnectionLostAppStart {
            get {
                return ResourceManager.GetString("Global_frmMain_AppServerConnectionLostAppStart", resourceCulture);
            }
        }
        
        internal static string Global_NoNewVersion {
            get {
                return ResourceManager.GetString("Global_NoNewVersion", resourceCulture);
            }
        }
        
        internal static string Global_UpdateWebserviceNotAvailable {
            get {
                return ResourceManager.GetString("Global_UpdateWebserviceNotAvailable", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicActBtn {
            get {
                return ResourceManager.GetString("GlobKonf_LicActBtn", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicCislo {
            get {
                return ResourceManager.GetString("GlobKonf_LicCislo", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicProdExp {
            get {
                return ResourceManager.GetString("GlobKonf_LicProdExp", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicSupExp {
            get {
                return ResourceManager.GetString("GlobKonf_LicSupExp", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicType {
            get {
                return ResourceManager.GetString("GlobKonf_LicType", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicUpdExp {
            get {
                return ResourceManager.GetString("GlobKonf_LicUpdExp", resourceCulture);
            }
        }
        
        internal static string GlobKonf_LicVlastnik {
            get {
                return ResourceManager.GetString("GlobKonf_LicVlastnik", resourceCulture);
            }
        }
        
        internal static string ImportExportModules_Zarovnani_Nalevo {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Nalevo", resourceCulture);
            }
        }
        
        internal static string ImportExportModules_Zarovnani_Napravo {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Napravo", resourceCulture);
            }
        }
        
        internal static string ImportExportModules_Zarovnani_Stred {
            get {
                return ResourceManager.GetString("ImportExportModules_Zarovnani_Stred", resourceCulture);
            }
        }
        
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
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Saturday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Saturday", resourceCulture);
            }
        }
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Sunday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Sunday", resourceCulture);
            }
        }
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Thursday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Thursday", resourceCulture);
            }
        }
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Tuesday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Tuesday", resourceCulture);
            }
        }
        
        internal static string ImportExport_DayOfWeekCheckEditsControl_Wednesday {
            get {
                return ResourceManager.GetString("ImportExport_DayOfWeekCheckEditsControl_Wednesday", resourceCulture);
            }
        }
        
        internal static string ImportExport_frmDialogDavkaDefinice_SmerExport {
            get {
                return ResourceManager.GetString("ImportExport_frmDialogDavkaDefinice_SmerExport", resourceCulture);
            }
        }
        
        internal static string ImportExport_frmDialogDavkaDefinice_SmerImport {
            get {
                return ResourceManager.GetString("ImportExport_frmDialogDavkaDefinice_SmerImport", resourceCulture);
            }
        }
        
        internal static string ImportExport_ModuleTextName {
            get {
                return ResourceManager.GetString("ImportExport_ModuleTextName", resourceCulture);
            }
        }
        
        internal static string ListControl_ColumnMenu_FixedLeft {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_FixedLeft", resourceCulture);
            }
        }
        
        internal static string ListControl_ColumnMenu_FixedRight {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_FixedRight", resourceCulture);
            }
        }
        
        internal static string ListControl_ColumnMenu_GroupFooter {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_GroupFooter", resourceCulture);
            }
        }
        
        internal static string ListControl_ColumnMenu_NotFixed {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_NotFixed", resourceCulture);
            }
        }
        
        internal static string ListControl_ColumnMenu_TableFooter {
            get {
                return ResourceManager.GetString("ListControl_ColumnMenu_TableFooter", resourceCulture);
            }
        }
        
        internal static string NavigatorGroupSection_CustomFolders {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_CustomFolders", resourceCulture);
            }
        }
        
        internal static string NavigatorGroupSection_Layouts {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_Layouts", resourceCulture);
            }
        }
        
        internal static string NavigatorGroupSection_SystemFolders {
            get {
                return ResourceManager.GetString("NavigatorGroupSection_SystemFolders", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_AddToCustom {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_AddToCustom", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_AddToCustomBest {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_AddToCustomBest", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_MoveDown {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_MoveDown", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_MoveUp {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_MoveUp", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_NewAgenda {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_NewAgenda", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_NewFolder {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_NewFolder", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_RemoveFromCustom {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_RemoveFromCustom", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_RemoveFromCustomBest {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_RemoveFromCustomBest", resourceCulture);
            }
        }
        
        internal static string NavigatorMenuItem_Rename {
            get {
                return ResourceManager.GetString("NavigatorMenuItem_Rename", resourceCulture);
            }
        }
        
        internal static string Splash_CheckingLicense {
            get {
                return ResourceManager.GetString("Splash_CheckingLicense", resourceCulture);
            }
        }
        
        internal static string Splash_CreateNavigator {
            get {
                return ResourceManager.GetString("Splash_CreateNavigator", resourceCulture);
            }
        }
        
        internal static string Splash_InitComponents {
            get {
                return ResourceManager.GetString("Splash_InitComponents", resourceCulture);
            }
        }
        
        internal static string Splash_LoadingResources {
            get {
                return ResourceManager.GetString("Splash_LoadingResources", resourceCulture);
            }
        }
        
        internal static string Splash_RegisteringModules {
            get {
                return ResourceManager.GetString("Splash_RegisteringModules", resourceCulture);
            }
        }
        
        internal static string WebAccess_AdrBodVlasnost_Hodnota {
            get {
                return ResourceManager.GetString("WebAccess_AdrBodVlasnost_Hodnota", resourceCulture);
            }
        }
        
        internal static string WebAccess_AdrBodVlasnost_Nazev {
            get {
                return ResourceManager.GetString("WebAccess_AdrBodVlasnost_Nazev", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Info_Klavesa {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Klavesa", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Info_Popis {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Popis", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Info_Typ {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Info_Typ", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Preruseni_Klavesa {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Klavesa", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Preruseni_Popis {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Popis", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Preruseni_Temp {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Temp", resourceCulture);
            }
        }
        
        internal static string WebAccess_HlaseniPolozka_Preruseni_Typ {
            get {
                return ResourceManager.GetString("WebAccess_HlaseniPolozka_Preruseni_Typ", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_DleTerminalu {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_DleTerminalu", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_IKaOtisk {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_IKaOtisk", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_IKneboOtisk {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_IKneboOtisk", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Karta {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Karta", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Nastavit {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Nastavit", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Odchod {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Odchod", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_PIN {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_PIN", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_PouzeOtisk {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_PouzeOtisk", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Prichod {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Prichod", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Volno {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Volno", resourceCulture);
            }
        }
        
        internal static string WebAccess_ModPristupu_Zakaz {
            get {
                return ResourceManager.GetString("WebAccess_ModPristupu_Zakaz", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikatorControl_Odebrat {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikatorControl_Odebrat", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikatorControl_Ztracen {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikatorControl_Ztracen", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_Blokace {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_Blokace", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_EvCislo {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_EvCislo", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_IntCislo {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_IntCislo", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_PlatnostDo {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_PlatnostOd {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_Poznamka {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_Poznamka", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_Technologie {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_Technologie", resourceCulture);
            }
        }
        
        internal static string WebAccess_ObjektIdentifikator_Typ {
            get {
                return ResourceManager.GetString("WebAccess_ObjektIdentifikator_Typ", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendarPolozka_ChybaDuplikace {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_ChybaDuplikace", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendarPolozka_Datum {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Datum", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendarPolozka_Popis {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Popis", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendarPolozka_PriznakKod {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_PriznakKod", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendarPolozka_Typ {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendarPolozka_Typ", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_Odebrat {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_Odebrat", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_1 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_1", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_2 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_2", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_3 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_3", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_4 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_4", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_5 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_5", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_6 {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_6", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_PohSv_Pridat {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_PohSv_Pridat", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupovyKalendar_Pridat {
            get {
                return ResourceManager.GetString("WebAccess_PristupovyKalendar_Pridat", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupPravoHwControl_Prochazet {
            get {
                return ResourceManager.GetString("WebAccess_PristupPravoHwControl_Prochazet", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupPravoHw_ColNazev {
            get {
                return ResourceManager.GetString("WebAccess_PristupPravoHw_ColNazev", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupPravoHw_OptionDirectControl {
            get {
                return ResourceManager.GetString("WebAccess_PristupPravoHw_OptionDirectControl", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupPravoHw_OptionEditAccess {
            get {
                return ResourceManager.GetString("WebAccess_PristupPravoHw_OptionEditAccess", resourceCulture);
            }
        }
        
        internal static string WebAccess_PristupPravoHw_OptionWatchData {
            get {
                return ResourceManager.GetString("WebAccess_PristupPravoHw_OptionWatchData", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColDochazka {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColDochazka", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColModPristup {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColModPristup", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColNazev {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColNazev", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColPlatnostDo {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColPlatnostDo", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColPlatnostOd {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColPlatnostOd", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColPristup {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColPristup", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColRezim {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColRezim", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColVstup {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColVstup", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColVyroba {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColVyroba", resourceCulture);
            }
        }
        
        internal static string WebAccess_Pristup_ColVystup {
            get {
                return ResourceManager.GetString("WebAccess_Pristup_ColVystup", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnostControl_StornoQuestion {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnostControl_StornoQuestion", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_Cislo {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_Cislo", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_DatumDo {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_DatumDo", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_DatumOd {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_DatumOd", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_Popis {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_Popis", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_Poznamka {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_Poznamka", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_StornoCas {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_StornoCas", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_StornoDuvod {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_StornoDuvod", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_Stornoval {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_Stornoval", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_Typ {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_Typ", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektCinnost_ZaznamJizStornovan {
            get {
                return ResourceManager.GetString("WebBase_ObjektCinnost_ZaznamJizStornovan", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravoControl_MIP_Add {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravoControl_MIP_Add", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravoControl_MIP_Del {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravoControl_MIP_Del", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravoControl_MIP_Role {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravoControl_MIP_Role", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColDelete {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColDelete", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColEdit {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColEdit", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColEditAccess {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColEditAccess", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColEditStructure {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColEditStructure", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColNazev {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColNazev", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColNew {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColNew", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColShow {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColShow", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPravo_ColWatchData {
            get {
                return ResourceManager.GetString("WebBase_ObjektPravo_ColWatchData", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_Prochazet {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_Prochazet", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_ToVlastni {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_ToVlastni", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_TypDleNadr {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_TypDleNadr", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_TypPristupu {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_TypPristupu", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_TypSkupOprav {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupOprav", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_TypSkupSnim {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupSnim", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_TypVlasti {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_TypVlasti", resourceCulture);
            }
        }
        
        internal static string WebBase_ObjektPristupControl_VybrTypLabel {
            get {
                return ResourceManager.GetString("WebBase_ObjektPristupControl_VybrTypLabel", resourceCulture);
            }
        }
        
        internal static string WebConfig_ChangePass {
            get {
                return ResourceManager.GetString("WebConfig_ChangePass", resourceCulture);
            }
        }
        
        internal static string WebConfig_LtrJazyk {
            get {
                return ResourceManager.GetString("WebConfig_LtrJazyk", resourceCulture);
            }
        }
        
        internal static string WebConfig_LtrSkin {
            get {
                return ResourceManager.GetString("WebConfig_LtrSkin", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravoCtrl_AKeyField {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravoCtrl_AKeyField", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravoCtrl_AOptionResult {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravoCtrl_AOptionResult", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravoCtrl_PEditableResult {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravoCtrl_PEditableResult", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravoCtrl_PKeyField {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravoCtrl_PKeyField", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravoCtrl_PVisibleResult {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravoCtrl_PVisibleResult", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravo_Agendy {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravo_Agendy", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravo_PravaNaSloupce {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravo_PravaNaSloupce", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPravo_PravoNaAgendu {
            get {
                return ResourceManager.GetString("WebCore_AgendaPravo_PravoNaAgendu", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPrvek_CheckDuplicity {
            get {
                return ResourceManager.GetString("WebCore_AgendaPrvek_CheckDuplicity", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPrvek_Nazev {
            get {
                return ResourceManager.GetString("WebCore_AgendaPrvek_Nazev", resourceCulture);
            }
        }
        
        internal static string WebCore_AgendaPrvek_RequireCustom {
            get {
                return ResourceManager.GetString("WebCore_AgendaPrvek_RequireCustom", resourceCulture);
            }
        }
        
        internal static string WebLicence_KodProduktuZadat {
            get {
                return ResourceManager.GetString("WebLicence_KodProduktuZadat", resourceCulture);
            }
        }
        
        internal static string WebLicence_KodProdukutuZde {
            get {
                return ResourceManager.GetString("WebLicence_KodProdukutuZde", resourceCulture);
            }
        }
        
        internal static string WebLicence_NotConnectedText {
            get {
                return ResourceManager.GetString("WebLicence_NotConnectedText", resourceCulture);
            }
        }
        
        internal static string WebLogin_BtnGenerovat {
            get {
                return ResourceManager.GetString("WebLogin_BtnGenerovat", resourceCulture);
            }
        }
        
        internal static string WebLogin_BtnLogin {
            get {
                return ResourceManager.GetString("WebLogin_BtnLogin", resourceCulture);
            }
        }
        
        internal static string WebLogin_BtnStorno {
            get {
                return ResourceManager.GetString("WebLogin_BtnStorno", resourceCulture);
            }
        }
        
        internal static string WebLogin_BtnUpload {
            get {
                return ResourceManager.GetString("WebLogin_BtnUpload", resourceCulture);
            }
        }
        
        internal static string WebLogin_Domain {
            get {
                return ResourceManager.GetString("WebLogin_Domain", resourceCulture);
            }
        }
        
        internal static string WebLogin_LoginName {
            get {
                return ResourceManager.GetString("WebLogin_LoginName", resourceCulture);
            }
        }
    }
}
