namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        internal static string AgendaItemPrvek_VydejniMisto_DpAdresovyBod {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpAdresovyBod", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_DpDruhyJidelVyjimky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpDruhyJidelVyjimky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_DpTypyJidelVyjimky {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpTypyJidelVyjimky", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_DpVydavaneDruhyDoplnkuJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpVydavaneDruhyDoplnkuJidel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_DpVydavaneTypyJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpVydavaneTypyJidel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_DpVydejna {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_DpVydejna", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_MoznostObjednani {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_MoznostObjednani", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_Oznaceni {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Oznaceni", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_Stav {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Stav", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_VsechnyPorceNajednou {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_VsechnyPorceNajednou", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_VydejniMisto_ZobrazovatCenyJidel {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_VydejniMisto_ZobrazovatCenyJidel", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zamestnanec_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zamestnanec_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zamestnanec_Zamestnanec {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zamestnanec_Zamestnanec", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zamestnanec_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zamestnanec_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_Jmeno {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Jmeno", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_Login {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Login", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_Overovani_NT {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Overovani_NT", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_PlatnostDo {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_PlatnostOd {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_sOsoba {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_sOsoba", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zmenil_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zmenil_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_AntipassBack {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_AntipassBack", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_Nazev {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Nazev", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_Poznamka {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Poznamka", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zona_ZonaPristup {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zona_ZonaPristup", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zurnal_CasZmeny {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_CasZmeny", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zurnal_Oblast {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Oblast", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zurnal_Operace {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Operace", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zurnal_PopisZaznam {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_PopisZaznam", resourceCulture);
            }
        }
        
        internal static string AgendaItemPrvek_Zurnal_Zmenil {
            get {
                return ResourceManager.GetString("AgendaItemPrvek_Zurnal_Zmenil", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_001 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_001", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_002 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_002", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_003 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_003", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_004 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_004", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_005 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_005", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_006 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_006", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_007 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_007", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_008 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_008", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_009 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_009", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_101 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_101", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_102 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_102", resourceCulture);
            }
        }
        
        internal static string AgendaItemSkupina_103 {
            get {
                return ResourceManager.GetString("AgendaItemSkupina_103", resourceCulture);
            }
        }
        
        internal static string AgendaOsoba_Pohlavi_Muz {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Muz", resourceCulture);
            }
        }
        
        internal static string AgendaOsoba_Pohlavi_Nedefinovano {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Nedefinovano", resourceCulture);
            }
        }
        
        internal static string AgendaOsoba_Pohlavi_Zena {
            get {
                return ResourceManager.GetString("AgendaOsoba_Pohlavi_Zena", resourceCulture);
            }
        }
        
        internal static string AgendaOsoba_Status_Nepritomen {
            get {
                return ResourceManager.GetString("AgendaOsoba_Status_Nepritomen", resourceCulture);
            }
        }
        
        internal static string AgendaOsoba_Status_Pritomen {
            get {
                return ResourceManager.GetString("AgendaOsoba_Status_Pritomen", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_Editovat {
            get {
                return ResourceManager.GetString("AgendaPravo_Editovat", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_EditovatZobrazeni {
            get {
                return ResourceManager.GetString("AgendaPravo_EditovatZobrazeni", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_Mazat {
            get {
                return ResourceManager.GetString("AgendaPravo_Mazat", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_Novy {
            get {
                return ResourceManager.GetString("AgendaPravo_Novy", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_ObnovitZaznam {
            get {
                return ResourceManager.GetString("AgendaPravo_ObnovitZaznam", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_Prohlizet {
            get {
                return ResourceManager.GetString("AgendaPravo_Prohlizet", resourceCulture);
            }
        }
        
        internal static string AgendaPravo_Tisk {
            get {
                return ResourceManager.GetString("AgendaPravo_Tisk", resourceCulture);
            }
        }
        
        internal static string AgendaUzivatel_OverovaniNt_False {
            get {
                return ResourceManager.GetString("AgendaUzivatel_OverovaniNt_False", resourceCulture);
            }
        }
        
        internal static string AgendaUzivatel_OverovaniNt_True {
            get {
                return ResourceManager.GetString("AgendaUzivatel_OverovaniNt_True", resourceCulture);
            }
        }
        
        internal static string AgendaUzivatelskySloupec_Externi_False {
            get {
                return ResourceManager.GetString("AgendaUzivatelskySloupec_Externi_False", resourceCulture);
            }
        }
        
        internal static string AgendaUzivatelskySloupec_Externi_True {
            get {
                return ResourceManager.GetString("AgendaUzivatelskySloupec_Externi_True", resourceCulture);
            }
        }
        
        internal static string AgendaVozidlo_Status_Nepritomen {
            get {
                return ResourceManager.GetString("AgendaVozidlo_Status_Nepritomen", resourceCulture);
            }
        }
        
        internal static string AgendaVozidlo_Status_Pritomen {
            get {
                return ResourceManager.GetString("AgendaVozidlo_Status_Pritomen", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_AgendaPravoRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_AgendaPravoRole", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_AgendaPravoUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_AgendaPravoUzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_PravoObjektPodminkaRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektPodminkaRole", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_PravoObjektPodminkaUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektPodminkaUzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_PravoObjektRole {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektRole", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Agenda_PravoObjektUzivatel {
            get {
                return ResourceManager.GetString("AgendaZurnal_Agenda_PravoObjektUzivatel", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_D {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_D", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_I {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_I", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_LI {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_LI", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_LO {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_LO", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_R {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_R", resourceCulture);
            }
        }
        
        internal static string AgendaZurnal_Operace_U {
            get {
                return ResourceManager.GetString("AgendaZurnal_Operace_U", resourceCulture);
            }
        }
        
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Check {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Check", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Friday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Friday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Holiday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Holiday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Monday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Monday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Saturday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Saturday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Sunday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Sunday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Thursday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Thursday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Tuesday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Tuesday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_UnCheck {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_UnCheck", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_UndefinedDayShort {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_UndefinedDayShort", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_Wenesday {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_Wenesday", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkDay {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkDay", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkDayShort {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkDayShort", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkFreeDay {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkFreeDay", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkFreeDayShort {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkFreeDayShort", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkSilentDay {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkSilentDay", resourceCulture);
            }
        }

        internal static string Attendance_DayOfWeekControl_WorkSilentDayShort {
            get {
                return ResourceManager.GetString("Attendance_DayOfWeekControl_WorkSilentDayShort", resourceCulture);
            }
        }

        internal static string Attendance_DochazkaDataManager_QPruchodyEditovany {
            get {
                return ResourceManager.GetString("Attendance_DochazkaDataManager_QPruchodyEditovany", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_Denni {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_Denni", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_DenniSlozka {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_DenniSlozka", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_DenniSlozkaCreate {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_DenniSlozkaCreate", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_DenniSlozkaOpen {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_DenniSlozkaOpen", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_ErrSaveDuplicityQ {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_ErrSaveDuplicityQ", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_ErrSaveNadrazenaNotExist {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_ErrSaveNadrazenaNotExist", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_Mesicni {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_Mesicni", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_MesicniSlozka {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_MesicniSlozka", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_MesicniSlozkaCreate {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_MesicniSlozkaCreate", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_MesicniSlozkaOpen {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_MesicniSlozkaOpen", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_Rocni {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_Rocni", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_RocniSlozka {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_RocniSlozka", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_RocniSlozkaCreate {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_RocniSlozkaCreate", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_RocniSlozkaOpen {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_RocniSlozkaOpen", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_Tydenni {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_Tydenni", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_TydenniSlozka {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_TydenniSlozka", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_TydenniSlozkaCreate {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_TydenniSlozkaCreate", resourceCulture);
            }
        }
        
        internal static string Attendance_frmMzdovaSlozka_TydenniSlozkaOpen {
            get {
                return ResourceManager.GetString("Attendance_frmMzdovaSlozka_TydenniSlozkaOpen", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSlozkaOdebratQuestion {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSlozkaOdebratQuestion", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSlozkaSetCaption {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSlozkaSetCaption", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_AlreadyAdded {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_AlreadyAdded", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_ConfirmDefaultSetting {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_ConfirmDefaultSetting", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_ConfirmDefaultSettingMulti {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_ConfirmDefaultSettingMulti", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_ConfirmMoveSmena {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_ConfirmMoveSmena", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_DefaultSetting {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_DefaultSetting", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelMzdovaSozka_SpecificSetting {
            get {
                return ResourceManager.GetString("Attendance_ModelMzdovaSozka_SpecificSetting", resourceCulture);
            }
        }
        
        internal static string Attendance_ModelSmenaOdebratQuestion {
            get {
                return ResourceManager.GetString("Attendance_ModelSmenaOdebratQuestion", resourceCulture);
            }
        }
        
        internal static string Attendance_MSSouctovaAddForm_MSREQ {
            get {
                return ResourceManager.GetString("Attendance_MSSouctovaAddForm_MSREQ", resourceCulture);
            }
        }
        
        internal static string Attendance_MSSouctovaAddForm_Prepocet_Cas {
            get {
                return ResourceManager.GetString("Attendance_MSSouctovaAddForm_Prepocet_Cas", resourceCulture);
            }
        }
        
        internal static string Attendance_MSSouctovaAddForm_Prepocet_Dny {
            get {
                return ResourceManager.GetString("Attendance_MSSouctovaAddForm_Prepocet_Dny", resourceCulture);
            }
        }
        
        internal static string Attendance_MSSouctovaAddForm_Prepocet_Nic {
            get {
                return ResourceManager.GetString("Attendance_MSSouctovaAddForm_Prepocet_Nic", resourceCulture);
            }
        }
        
        internal static string Attendance_MSSouctovaAddForm_Prepocet_Vyskyty {
            get {
                return ResourceManager.GetString("Attendance_MSSouctovaAddForm_Prepocet_Vyskyty", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozka_Souctova_AddSlozkaObdobiError {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozka_Souctova_AddSlozkaObdobiError", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozkaSystem_D {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozkaSystem_D", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozkaSystem_H {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozkaSystem_H", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozkaSystem_P {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozkaSystem_P", resourceCulture);
            }
        }
        
        internal static string Attendance_MzdovaSlozkaSystem_V {
            get {
                return ResourceManager.GetString("Attendance_MzdovaSlozkaSystem_V", resourceCulture);
            }
        }
        
        internal static string Attendance_PevnePrestavky_Add {
            get {
                return ResourceManager.GetString("Attendance_PevnePrestavky_Add", resourceCulture);
            }
        }
        
        internal static string Attendance_PevnePrestavky_Del {
            get {
                return ResourceManager.GetString("Attendance_PevnePrestavky_Del", resourceCulture);
            }
        }
        
        internal static string Attendance_PevnePrestavky_Edt {
            get {
                return ResourceManager.GetString("Attendance_PevnePrestavky_Edt", resourceCulture);
            }
        }
        
        internal static string Attendance_PolozkaSablonyMzdovaSlozkaSetCaption {
            get {
                return ResourceManager.GetString("Attendance_PolozkaSablonyMzdovaSlozkaSetCaption", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_DeleteMulti {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_DeleteMulti", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_DeleteSingle {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_DeleteSingle", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_Denni {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_Denni", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_Mesicni {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_Mesicni", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodKonecDne {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodKonecDne", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodKonecPreruseni {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodKonecPreruseni", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodNerozlisen {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodNerozlisen", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodOdchod {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodOdchod", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodPrichod {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodPrichod", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodZacatekDne {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekDne", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_PruchodZacatekPreruseni {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekPreruseni", resourceCulture);
            }
        }
        
        internal static string Attendance_Pruchod_PruchodName_Tydenni {
            get {
                return ResourceManager.GetString("Attendance_Pruchod_PruchodName_Tydenni", resourceCulture);
            }
        }
        
        internal static string Attendance_SablonaPlanovanaSmena_NejsouUlozenyPolozky {
            get {
                return ResourceManager.GetString("Attendance_SablonaPlanovanaSmena_NejsouUlozenyPolozky", resourceCulture);
            }
        }
        
        internal static string Attendance_SmenaModelOdebratQuestion {
            get {
                return ResourceManager.GetString("Attendance_SmenaModelOdebratQuestion", resourceCulture);
            }
        }
        
        internal static string Attendance_SmenaMzdovaSlozkaSetCaption {
            get {
                return ResourceManager.GetString("Attendance_SmenaMzdovaSlozkaSetCaption", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_Prescas {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_Prescas", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_Primarni {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_Primarni", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_Pruchod {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_Pruchod", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_Rucni {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_Rucni", resourceCulture);
            }
        }
    }
}
