/*
 * Exposes localized texts as static read-only properties. Each getter asks the shared
 * ResourceManager for the entry whose key matches the property name and passes the shared
 * resourceCulture field as the culture. No property stores its text, so every read repeats the
 * lookup, and a change to resourceCulture shows up on the next read of any property. The getters
 * share only those two members and can be read in any order. Keys are grouped by a leading prefix
 * such as Attendance_, Base_ or Catering_, and the properties are listed in case-insensitive
 * alphabetical order of their keys.
 */
namespace BRILAVIO.BriroVio.Client.GlobalWin {
    internal partial class Resource {
        
        /// <summary>
        /// Each key literal is spelled exactly like its property, and the lookup uses only the
        /// literal. Renaming the property therefore leaves the lookup unchanged. Editing the
        /// literal alone makes the getter ask for a differently named entry.
        /// </summary>
        internal static string Attendance_TypSlozky_Smena {
            get {
                // The culture argument comes from the shared resourceCulture field, not from the
                // caller. Code that needs another language must change that field before reading,
                // because this getter has no way to take a culture. The string is fetched again on
                // every access and is not kept in the class.
                return ResourceManager.GetString("Attendance_TypSlozky_Smena", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_Souctova {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_Souctova", resourceCulture);
            }
        }
        
        internal static string Attendance_TypSlozky_ZtizeneProstredi {
            get {
                return ResourceManager.GetString("Attendance_TypSlozky_ZtizeneProstredi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six Attendance_TypZpracovatSmenu_ getters are independent lookups. Nothing in these
        /// getters relates them to each other or chooses among them, so any choice of which one to
        /// show is made outside this class.
        /// </summary>
        internal static string Attendance_TypZpracovatSmenu_Default {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_Default", resourceCulture);
            }
        }
        
        internal static string Attendance_TypZpracovatSmenu_Konec {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_Konec", resourceCulture);
            }
        }
        
        internal static string Attendance_TypZpracovatSmenu_PredpisKonec {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_PredpisKonec", resourceCulture);
            }
        }
        
        internal static string Attendance_TypZpracovatSmenu_PredpisZacatek {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_PredpisZacatek", resourceCulture);
            }
        }
        
        internal static string Attendance_TypZpracovatSmenu_Rozdelit {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_Rozdelit", resourceCulture);
            }
        }
        
        internal static string Attendance_TypZpracovatSmenu_Zacatek {
            get {
                return ResourceManager.GetString("Attendance_TypZpracovatSmenu_Zacatek", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two keys share the stem ExecRecordTroublesSolveEcho. The RootDelete variant is a
        /// separate entry with its own key, so neither text is built from the other and each is
        /// edited on its own.
        /// </summary>
        internal static string Base_AgendaOrganizacniStruktura_ExecRecordTroublesSolveEcho {
            get {
                return ResourceManager.GetString("Base_AgendaOrganizacniStruktura_ExecRecordTroublesSolveEcho", resourceCulture);
            }
        }
        
        internal static string Base_AgendaOrganizacniStruktura_ExecRecordTroublesSolveEchoRootDelete {
            get {
                return ResourceManager.GetString("Base_AgendaOrganizacniStruktura_ExecRecordTroublesSolveEchoRootDelete", resourceCulture);
            }
        }
        
        internal static string Base_FotografieControl_FileDialogFilter {
            get {
                return ResourceManager.GetString("Base_FotografieControl_FileDialogFilter", resourceCulture);
            }
        }
        
        internal static string Base_FotografieControl_FileDialogTitle {
            get {
                return ResourceManager.GetString("Base_FotografieControl_FileDialogTitle", resourceCulture);
            }
        }
        
        internal static string Base_FotografieControl_FileMaxLengthEcho {
            get {
                return ResourceManager.GetString("Base_FotografieControl_FileMaxLengthEcho", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the _0_Records entry below are unrelated lookups. The getter returns the
        /// stored text as is and does no formatting or counting of its own.
        /// </summary>
        internal static string Base_frmListCinnost_StornoResult {
            get {
                return ResourceManager.GetString("Base_frmListCinnost_StornoResult", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _0_ in this key is plain text inside the literal and is passed to GetString
        /// unchanged. It is not filled in or replaced by anything in this getter.
        /// </summary>
        internal static string Base_frmListCinnost_StornoResult_0_Records {
            get {
                return ResourceManager.GetString("Base_frmListCinnost_StornoResult_0_Records", resourceCulture);
            }
        }
        
        internal static string Base_ObjektCinnostControl_DialogStornoLabel {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_DialogStornoLabel", resourceCulture);
            }
        }
        
        internal static string Base_ObjektCinnostControl_DialogStornoText {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_DialogStornoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular question and the _Plural question below are separate entries. These getters
        /// do not choose between them by count, so the reader of the properties makes that choice.
        /// </summary>
        internal static string Base_ObjektCinnostControl_StornoQuestion {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_StornoQuestion", resourceCulture);
            }
        }
        
        internal static string Base_ObjektCinnostControl_StornoQuestion_Plural {
            get {
                return ResourceManager.GetString("Base_ObjektCinnostControl_StornoQuestion_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ten Base_ObjektPravoControl_PopupMenuItem_ getters each resolve their own entry. A
        /// new menu caption needs its own getter with a literal that matches the new entry's name,
        /// placed in key order among these.
        /// </summary>
        internal static string Base_ObjektPravoControl_PopupMenuItem_Add {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Add", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_All {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_All", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_Delete {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Delete", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_Edit {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Edit", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_EditAccess {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_EditAccess", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_EditStructure {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_EditStructure", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_New {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_New", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_Remove {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Remove", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_Show {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_Show", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoControl_PopupMenuItem_WatchData {
            get {
                return ResourceManager.GetString("Base_ObjektPravoControl_PopupMenuItem_WatchData", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Base_ObjektPravoItem_ texts are looked up the same way as the control captions
        /// above. Only the key prefix separates the two groups, and no code here links them.
        /// </summary>
        internal static string Base_ObjektPravoItem_Podrizeny {
            get {
                return ResourceManager.GetString("Base_ObjektPravoItem_Podrizeny", resourceCulture);
            }
        }
        
        internal static string Base_ObjektPravoItem_PrirazenaOsoba {
            get {
                return ResourceManager.GetString("Base_ObjektPravoItem_PrirazenaOsoba", resourceCulture);
            }
        }
        
        internal static string Base_ObjektStrukturaControl_DefaultNodeName {
            get {
                return ResourceManager.GetString("Base_ObjektStrukturaControl_DefaultNodeName", resourceCulture);
            }
        }
        
        internal static string Base_OsobaPracovniJednotka_IntervalError {
            get {
                return ResourceManager.GetString("Base_OsobaPracovniJednotka_IntervalError", resourceCulture);
            }
        }
        
        internal static string Base_OsobaPracovniJednotka_PlatnostOdPlatnostDoError {
            get {
                return ResourceManager.GetString("Base_OsobaPracovniJednotka_PlatnostOdPlatnostDoError", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four Base_Validation_ texts are read exactly like ordinary captions. The getters do
        /// no validation themselves and only return the message text stored under each key.
        /// </summary>
        internal static string Base_Validation_CinnostObjekt_Count {
            get {
                return ResourceManager.GetString("Base_Validation_CinnostObjekt_Count", resourceCulture);
            }
        }
        
        internal static string Base_Validation_ObjektCinnost_Typ {
            get {
                return ResourceManager.GetString("Base_Validation_ObjektCinnost_Typ", resourceCulture);
            }
        }
        
        internal static string Base_Validation_OsobaVozidlo_PIN {
            get {
                return ResourceManager.GetString("Base_Validation_OsobaVozidlo_PIN", resourceCulture);
            }
        }
        
        internal static string Base_Validation_PristupPravo_SkupinaOpravneni {
            get {
                return ResourceManager.GetString("Base_Validation_PristupPravo_SkupinaOpravneni", resourceCulture);
            }
        }
        
        internal static string Catering_AgendaObjednaciMisto_ExecRecordTroublesSolveEcho {
            get {
                return ResourceManager.GetString("Catering_AgendaObjednaciMisto_ExecRecordTroublesSolveEcho", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Catering_Btn_ captions are separate from dialog-specific keys with similar endings,
        /// such as Catering_CenaDialog_Ulozit or Catering_DoplnekDialog_Zavrit. Changing the text
        /// of one entry leaves the others as they are.
        /// </summary>
        internal static string Catering_Btn_Add {
            get {
                return ResourceManager.GetString("Catering_Btn_Add", resourceCulture);
            }
        }
        
        internal static string Catering_Btn_Open {
            get {
                return ResourceManager.GetString("Catering_Btn_Open", resourceCulture);
            }
        }
        
        internal static string Catering_Btn_Remove {
            get {
                return ResourceManager.GetString("Catering_Btn_Remove", resourceCulture);
            }
        }
        
        internal static string Catering_Btn_Ulozit {
            get {
                return ResourceManager.GetString("Catering_Btn_Ulozit", resourceCulture);
            }
        }
        
        internal static string Catering_Btn_Zavrit {
            get {
                return ResourceManager.GetString("Catering_Btn_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats the Catering_ prefix, and the property name matches it exactly. Both
        /// must stay as written for the getter to reach the same entry.
        /// </summary>
        internal static string Catering_Catering_CenaDialog_Title {
            get {
                return ResourceManager.GetString("Catering_Catering_CenaDialog_Title", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_btnKontrolaJidelnicku {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnKontrolaJidelnicku", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_btnKopirovat {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnKopirovat", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_btnZverejnitZrusit {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_btnZverejnitZrusit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CelkovyPrehled col... getters are grouped by a Doplnky or Jidlo stem. Each stem is
        /// an independent set of keys, so adding a column to one set does not affect the other.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyCena {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyCena", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colDoplnkyDruh {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyDruh", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colDoplnkyNazev {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyNazev", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colDoplnkyObjednano {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyObjednano", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mixed casing in ObJKod is part of the literal, and GetString receives it exactly as
        /// written. The neighbouring colJidloObjKod key uses different casing, so the two must not
        /// be assumed to follow the same pattern.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colDoplnkyObJKod {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colDoplnkyObJKod", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colJidloCena {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloCena", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colJidloNazev {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloNazev", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colJidloObjKod {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloObjKod", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colJidloPriloha {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloPriloha", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_colJidloTypJidla {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJidloTypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is spelled differently from the nearby colJidlo... keys. The property name and
        /// the literal match each other, so changing the spelling means changing the literal, the
        /// property and the entry name together, and updating every reader of the property.
        /// </summary>
        internal static string Catering_CelkovyPrehled_colJildoObjednano {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_colJildoObjednano", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_Doplnky {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_Doplnky", resourceCulture);
            }
        }
        
        internal static string Catering_CelkovyPrehled_HlavniJidla {
            get {
                return ResourceManager.GetString("Catering_CelkovyPrehled_HlavniJidla", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Catering_CenaDialog_ group holds field labels, button captions and two error texts,
        /// PlnaCenaError and ZakladError. All of them are fetched the same way, and nothing here
        /// checks values or builds a message from parts.
        /// </summary>
        internal static string Catering_CenaDialog_CastkaDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaDPH", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_CastkaNaPotraviny {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaNaPotraviny", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_CastkaRezie1 {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaRezie1", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_CastkaRezie2 {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_CastkaRezie2", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_PlnaCena {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_PlnaCena", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_PlnaCenaError {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_PlnaCenaError", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_SazbaDPH", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_Ulozit", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_ZakladDPH {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_ZakladDPH", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_ZakladError {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_ZakladError", resourceCulture);
            }
        }
        
        internal static string Catering_CenaDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_CenaDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DialogDoplnekJidlaKategorie captions are separate entries from the Catering_Btn_ and
        /// other dialogs' Pridat or Zavrit captions, even where the suffix looks alike.
        /// </summary>
        internal static string Catering_DialogDoplnekJidlaKategorie_Pridat {
            get {
                return ResourceManager.GetString("Catering_DialogDoplnekJidlaKategorie_Pridat", resourceCulture);
            }
        }
        
        internal static string Catering_DialogDoplnekJidlaKategorie_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DialogDoplnekJidlaKategorie_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DialogPrehledCen_Cena... keys differ only in their trailing parts. Because the
        /// lookup matches the whole literal, each is a separate entry whose text is maintained
        /// independently.
        /// </summary>
        internal static string Catering_DialogPrehledCen_CenaBezPrispevkuBezDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaBezPrispevkuBezDPH", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_CenaBezPrispevkuDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaBezPrispevkuDPH", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_CenaPrispevkyDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_CenaPrispevkyDPH", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_Doplnek {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Doplnek", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_Kategorie {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Kategorie", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_Potraviny {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Potraviny", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_Prispevky {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Prispevky", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_PrispevkyProc {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_PrispevkyProc", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_Rezie {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_Rezie", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_SazbaDPH {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_SazbaDPH", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrehledCen_TypJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrehledCen_TypJidla", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DialogPrispevekCena group mixes short labels with two long ..._CenaProStravinka
        /// keys. The long keys still resolve by exact name, so their full spelling must match the
        /// entry.
        /// </summary>
        internal static string Catering_DialogPrispevekCena_CheckEditCenaPrevzata {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_CheckEditCenaPrevzata", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Doplnek {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Doplnek", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_DruhJidlaKategorie_CenaProStravinka {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_DruhJidlaKategorie_CenaProStravinka", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_GroupCena {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_GroupCena", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Kategorie {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Kategorie", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Title {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Title", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Typ {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Typ", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_TypJidlaKategorie_CenaProStravinka", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Ulozit {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Ulozit", resourceCulture);
            }
        }
        
        internal static string Catering_DialogPrispevekCena_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DialogPrispevekCena_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DialogSeznamParametru title and its PovinneUdaje text are two independent lookups.
        /// Reading one does not load or check the other.
        /// </summary>
        internal static string Catering_DialogSeznamParametru_PovinneUdaje {
            get {
                return ResourceManager.GetString("Catering_DialogSeznamParametru_PovinneUdaje", resourceCulture);
            }
        }
        
        internal static string Catering_DialogSeznamParametru_Title {
            get {
                return ResourceManager.GetString("Catering_DialogSeznamParametru_Title", resourceCulture);
            }
        }
        
        internal static string Catering_DoplnekDialog_SoucastJidla {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_SoucastJidla", resourceCulture);
            }
        }
        
        internal static string Catering_DoplnekDialog_Title {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Title", resourceCulture);
            }
        }
        
        internal static string Catering_DoplnekDialog_Ulozit {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Ulozit", resourceCulture);
            }
        }
        
        internal static string Catering_DoplnekDialog_Zavrit {
            get {
                return ResourceManager.GetString("Catering_DoplnekDialog_Zavrit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Catering_DruhPokrmu_1 to _8 getters exist as separate properties. No member here
        /// takes the number as a parameter, so the digit exists only inside each key, and picking
        /// one by a numeric value needs a branch over these eight properties.
        /// </summary>
        internal static string Catering_DruhPokrmu_1 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_1", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_2 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_2", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_3 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_3", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_4 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_4", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_5 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_5", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_6 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_6", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_7 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_7", resourceCulture);
            }
        }
        
        internal static string Catering_DruhPokrmu_8 {
            get {
                return ResourceManager.GetString("Catering_DruhPokrmu_8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two Catering_EDruhKonta_ getters are plain lookups. The E... prefix is part of the
        /// key text only, and nothing here converts a value into one of these captions.
        /// </summary>
        internal static string Catering_EDruhKonta_Debetni {
            get {
                return ResourceManager.GetString("Catering_EDruhKonta_Debetni", resourceCulture);
            }
        }
        
        internal static string Catering_EDruhKonta_Kreditni {
            get {
                return ResourceManager.GetString("Catering_EDruhKonta_Kreditni", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Catering_EVyjimkaTypJidlaVydejniMisto_ keys are numbered 0 to 2, while the
        /// DruhPokrmu keys above start at 1. Each set keeps its own numbering exactly as the
        /// literals show.
        /// </summary>
        internal static string Catering_EVyjimkaTypJidlaVydejniMisto_0 {
            get {
                return ResourceManager.GetString("Catering_EVyjimkaTypJidlaVydejniMisto_0", resourceCulture);
            }
        }
        
        internal static string Catering_EVyjimkaTypJidlaVydejniMisto_1 {
            get {
                return ResourceManager.GetString("Catering_EVyjimkaTypJidlaVydejniMisto_1", resourceCulture);
            }
        }
        
        internal static string Catering_EVyjimkaTypJidlaVydejniMisto_2 {
            get {
                return ResourceManager.GetString("Catering_EVyjimkaTypJidlaVydejniMisto_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two EZdrojPrispevku entries are independent texts. Nothing in the getters enforces
        /// that only these two exist or that they match any other list.
        /// </summary>
        internal static string Catering_EZdrojPrispevku_ZKategorie {
            get {
                return ResourceManager.GetString("Catering_EZdrojPrispevku_ZKategorie", resourceCulture);
            }
        }
        
        internal static string Catering_EZdrojPrispevku_ZPrispevatelu {
            get {
                return ResourceManager.GetString("Catering_EZdrojPrispevku_ZPrispevatelu", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobNabidnutiDoBurzy_PrevodDoRezervyJidelicku {
            get {
                return ResourceManager.GetString("Catering_EZpusobNabidnutiDoBurzy_PrevodDoRezervyJidelicku", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobNabidnutiDoBurzy_ZustaneNaStravnikovi {
            get {
                return ResourceManager.GetString("Catering_EZpusobNabidnutiDoBurzy_ZustaneNaStravnikovi", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six Catering_EZpusobPlatby_ getters each return one stored caption. Adding another
        /// payment caption means adding both a new entry and a matching getter in key order.
        /// </summary>
        internal static string Catering_EZpusobPlatby_BankovniPrevod {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_BankovniPrevod", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobPlatby_Faktura {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Faktura", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobPlatby_Slozenkou {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Slozenkou", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobPlatby_Sporoziro {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_Sporoziro", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobPlatby_SrazkaZeMzdy {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_SrazkaZeMzdy", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobPlatby_VHotovosti {
            get {
                return ResourceManager.GetString("Catering_EZpusobPlatby_VHotovosti", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EZpusobUctovani pair and the EZpusobVypoctuCeny trio below are looked up exactly
        /// like the other captions. No mapping from values is done inside these getters.
        /// </summary>
        internal static string Catering_EZpusobUctovani_PriObjednani {
            get {
                return ResourceManager.GetString("Catering_EZpusobUctovani_PriObjednani", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobUctovani_PriOdberu {
            get {
                return ResourceManager.GetString("Catering_EZpusobUctovani_PriOdberu", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_ZDruhuJidlaKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zjidelnicku sorts between ZDruhuJidlaKategorie and ZTypuJidlaKategorie because the
        /// listing ignores case. The lookup itself still passes the literal with its lowercase j
        /// unchanged.
        /// </summary>
        internal static string Catering_EZpusobVypoctuCeny_Zjidelnicku {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_Zjidelnicku", resourceCulture);
            }
        }
        
        internal static string Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie {
            get {
                return ResourceManager.GetString("Catering_EZpusobVypoctuCeny_ZTypuJidlaKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        /// The frmDialogPrehledVydavanychJidel_ group has fifteen getters. Several suffixes, such
        /// as DruhJidla, TypJidla and Vydejna, also appear under frmDialogVyjimka_, but those are
        /// different keys and do not share text.
        /// </summary>
        internal static string Catering_frmDialogPrehledVydavanychJidel_BezVydejnihoMista {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_BezVydejnihoMista", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_CasVydeje {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_CasVydeje", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_DenVydeje {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_DenVydeje", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Do and Od labels are separate entries. Nothing here pairs them or checks their
        /// order, and each returns only its stored text.
        /// </summary>
        internal static string Catering_frmDialogPrehledVydavanychJidel_Do {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_Do", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_DoplnkyJidel {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_DoplnkyJidel", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_DruhDoplnku", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_DruhJidla", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_Jidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_Jidla", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_NazevJidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_NazevJidla", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_ObjKod {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_ObjKod", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_Od {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_Od", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_TypJidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_TypJidla", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_Vydejna {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_Vydejna", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_VydejniMista {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_VydejniMista", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogPrehledVydavanychJidel_Vyjimka {
            get {
                return ResourceManager.GetString("Catering_frmDialogPrehledVydavanychJidel_Vyjimka", resourceCulture);
            }
        }
        
        /// <summary>
        /// The frmDialogVyjimka_ labels are fetched independently of the similarly named keys in
        /// the group above. Editing the text under one prefix does not change the other.
        /// </summary>
        internal static string Catering_frmDialogVyjimka_DruhDoplnku {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_DruhDoplnku", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_DruhJidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_DruhJidla", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Platnost, PlatnostDo and PlatnostOd keys are three separate lookups. Nothing is
        /// built from a shared stem, so each label needs its own entry.
        /// </summary>
        internal static string Catering_frmDialogVyjimka_Platnost {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_Platnost", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_PlatnostDo {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_PlatnostDo", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_PlatnostOd {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_PlatnostOd", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_TypJidla {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_TypJidla", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_Vydej {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_Vydej", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_Vydejna {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_Vydejna", resourceCulture);
            }
        }
        
        internal static string Catering_frmDialogVyjimka_VydejniMisto {
            get {
                return ResourceManager.GetString("Catering_frmDialogVyjimka_VydejniMisto", resourceCulture);
            }
        }
        
        /// <summary>
        /// HlavniJidloTab_Cena and HlavniJidloTab_ColCena are distinct keys with distinct entries.
        /// Choosing which one a screen shows happens where the property is read.
        /// </summary>
        internal static string Catering_HlavniJidloTab_Cena {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_Cena", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter follows the same lookup rule as every other one: the literal equals the
        /// property name and the culture comes from resourceCulture. A property added after it
        /// should keep that rule and the case-insensitive key order.
        /// </summary>
        internal static string Catering_HlavniJidloTab_ColCena {
            get {
                return ResourceManager.GetString("Catering_HlavniJidloTab_ColCena", resourceCulture);
            }
        }
    }
}
