#pragma warning disable 1591

namespace Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class WebClient {
        
        /// <summary>
        ///   Looks up a localized string similar to Otevřít.
        /// </summary>
        internal static string WebLogin_OpenUploadFile {
            get {
                // Returns null when neither resourceCulture nor its fallback cultures hold this
                // key, so callers that concatenate or format the text should allow for a missing
                // entry.
                return ResourceManager.GetString("WebLogin_OpenUploadFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Os. číslo / ADR jméno.
        /// </summary>
        internal static string WebLogin_OsCislo {
            get {
                return ResourceManager.GetString("WebLogin_OsCislo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heslo.
        /// </summary>
        internal static string WebLogin_Password {
            get {
                // Supplies only the caption of the password field; the value the user types is
                // handled elsewhere.
                return ResourceManager.GetString("WebLogin_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN.
        /// </summary>
        internal static string WebLogin_PIN {
            get {
                // The key name matches the property name, so renaming one without the other makes
                // the lookup return null.
                return ResourceManager.GetString("WebLogin_PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trvale přihlásit.
        /// </summary>
        internal static string WebLogin_TrvalePrihlasit {
            get {
                return ResourceManager.GetString("WebLogin_TrvalePrihlasit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datový typ:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_DatTyp {
            get {
                // The label keeps its trailing colon in the resource, so the form should not add
                // another one.
                return ResourceManager.GetString("WebUzivSlDefCtrl_DatTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umístění v gridu:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_DesMista {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_DesMista", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Implicitní hodnota:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_JinaHodnota {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_JinaHodnota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mask:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_Mask {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_Mask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. hodnota:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_MaxVal {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_MaxVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min. hodnota:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_MinVal {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_MinVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_SQL {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_SQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ editoru:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checkbox.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru_Check {
            get {
                // Each editor-type caption is looked up separately, so a list built from these
                // keys has as many entries as there are TypEditoru keys.
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combo.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru_Combo {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_Combo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum a čas.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru_DateTime {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru_Number {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string WebUzivSlDefCtrl_TypEditoru_Text {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Šířka:.
        /// </summary>
        internal static string WebUzivSlDefCtrl_Velikost {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_Velikost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vlastnosti editoru.
        /// </summary>
        internal static string WebUzivSlDefCtrl_VlastnostiEditoru {
            get {
                return ResourceManager.GetString("WebUzivSlDefCtrl_VlastnostiEditoru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   OK  .
        /// </summary>
        internal static string Web_AgendaTransfer_OkButton {
            get {
                // The caption is padded with spaces in the resource to widen the button; trimming
                // it changes the button width.
                return ResourceManager.GetString("Web_AgendaTransfer_OkButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to popis.
        /// </summary>
        internal static string Web_CinnostObjekt_ColObjektDescription {
            get {
                return ResourceManager.GetString("Web_CinnostObjekt_ColObjektDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to datum a čas storna.
        /// </summary>
        internal static string Web_CinnostObjekt_ColStornoCas {
            get {
                return ResourceManager.GetString("Web_CinnostObjekt_ColStornoCas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to důvod storna.
        /// </summary>
        internal static string Web_CinnostObjekt_ColStornoDuvod {
            get {
                return ResourceManager.GetString("Web_CinnostObjekt_ColStornoDuvod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to storno.
        /// </summary>
        internal static string Web_CinnostObjekt_ColStornoval {
            get {
                return ResourceManager.GetString("Web_CinnostObjekt_ColStornoval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stornovat.
        /// </summary>
        internal static string Web_CinnostObjet_Stornovat {
            get {
                return ResourceManager.GetString("Web_CinnostObjet_Stornovat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data byla změněna, opravdu chcete uzavřít okno bez uložení?.
        /// </summary>
        internal static string Web_ClientStrings_ConfirmChangeClose {
            get {
                // Shown as a confirmation before closing with unsaved changes; the text is a
                // question, so it belongs in a yes or no prompt.
                return ResourceManager.GetString("Web_ClientStrings_ConfirmChangeClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opravdu chcete exportovat seznam vybraných řádku?.
        /// </summary>
        internal static string Web_ClientStrings_ConfirmExportMulitSelect {
            get {
                return ResourceManager.GetString("Web_ClientStrings_ConfirmExportMulitSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat bude vypnuto pro celý seznam.
        ///
        ///Chcete exportovat celý seznam?.
        /// </summary>
        internal static string Web_ClientStrings_ConfirmExportTreeAll {
            get {
                // The resource holds line breaks, so a target that ignores newlines, such as HTML,
                // runs the two sentences together.
                return ResourceManager.GetString("Web_ClientStrings_ConfirmExportTreeAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storno od: {0}&lt;br /&gt;Důvod: {1}.
        /// </summary>
        internal static string Web_ClientStrings_ConfirmPrintMulitSelect {
            get {
                // Despite the key name, the text is a storno message with two placeholders, {0}
                // and {1}, and HTML line breaks; String.Format needs at least two arguments or it
                // throws FormatException.
                return ResourceManager.GetString("Web_ClientStrings_ConfirmPrintMulitSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Zrušit  .
        /// </summary>
        internal static string Web_Dialog_Cancel {
            get {
                return ResourceManager.GetString("Web_Dialog_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zavřít.
        /// </summary>
        internal static string Web_Dialog_Close {
            get {
                return ResourceManager.GetString("Web_Dialog_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   OK  .
        /// </summary>
        internal static string Web_Dialog_Ok {
            get {
                return ResourceManager.GetString("Web_Dialog_Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Uložit  .
        /// </summary>
        internal static string Web_Dialog_Save {
            get {
                return ResourceManager.GetString("Web_Dialog_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storno.
        /// </summary>
        internal static string Web_Dialog_Storno {
            get {
                return ResourceManager.GetString("Web_Dialog_Storno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteMulti.
        /// </summary>
        internal static string Web_Echo_Exec_DeleteMulti {
            get {
                return ResourceManager.GetString("Web_Echo_Exec_DeleteMulti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nebyl vybrán žádný záznam.
        /// </summary>
        internal static string Web_Echo_Exec_DeleteMulti_ErrSelect {
            get {
                return ResourceManager.GetString("Web_Echo_Exec_DeleteMulti_ErrSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Záznam s &lt;b&gt;{0}&lt;/b&gt; se stejnými hodnotami již existuje.&lt;br /&gt;({1})&lt;br /&gt;&lt;br /&gt;.
        /// </summary>
        internal static string Web_EditDialog_ErrorDuplicity {
            get {
                // Contains HTML markup and two placeholders, {0} in bold and {1} in parentheses,
                // so it must be rendered as HTML and formatted with two arguments.
                return ResourceManager.GetString("Web_EditDialog_ErrorDuplicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktivita.
        /// </summary>
        internal static string Web_EditDialog_ErrorDuplicity_ACT {
            get {
                // One of the short mode names (ACT, EDT, NEW) that can fill a placeholder of the
                // duplicity message.
                return ResourceManager.GetString("Web_EditDialog_ErrorDuplicity_ACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editace.
        /// </summary>
        internal static string Web_EditDialog_ErrorDuplicity_EDT {
            get {
                return ResourceManager.GetString("Web_EditDialog_ErrorDuplicity_EDT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nový.
        /// </summary>
        internal static string Web_EditDialog_ErrorDuplicity_NEW {
            get {
                return ResourceManager.GetString("Web_EditDialog_ErrorDuplicity_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vstupní formát pole &lt;b&gt;{0}&lt;/b&gt; není čas.&lt;br /&gt;.
        /// </summary>
        internal static string Web_EditDialog_ErrorTime {
            get {
                // Takes one placeholder, {0}, shown in bold, and ends with an HTML line break so
                // several such messages can be concatenated.
                return ResourceManager.GetString("Web_EditDialog_ErrorTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum změny.
        /// </summary>
        internal static string Web_EditZmena {
            get {
                return ResourceManager.GetString("Web_EditZmena", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Změnil(a).
        /// </summary>
        internal static string Web_EditZmenil {
            get {
                return ResourceManager.GetString("Web_EditZmenil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Přidat.
        /// </summary>
        internal static string Web_Embedded_Add {
            get {
                return ResourceManager.GetString("Web_Embedded_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otevřít.
        /// </summary>
        internal static string Web_Embedded_Open {
            get {
                return ResourceManager.GetString("Web_Embedded_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Odstranit.
        /// </summary>
        internal static string Web_Embedded_Remove {
            get {
                return ResourceManager.GetString("Web_Embedded_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chyba přístupu k datům.
        /// </summary>
        internal static string Web_ErrorDataAccess {
            get {
                return ResourceManager.GetString("Web_ErrorDataAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nemáte přístup k Agendám.
        /// </summary>
        internal static string Web_ErrorPravoAgenda {
            get {
                return ResourceManager.GetString("Web_ErrorPravoAgenda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nemáte přístup ke Změně.
        /// </summary>
        internal static string Web_ErrorPravoZaznam {
            get {
                return ResourceManager.GetString("Web_ErrorPravoZaznam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload souboru.
        /// </summary>
        internal static string Web_FileUpload {
            get {
                return ResourceManager.GetString("Web_FileUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovit původní nastavení.
        /// </summary>
        internal static string Web_GridLayout_Clear {
            get {
                return ResourceManager.GetString("Web_GridLayout_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výběr sloupců.
        /// </summary>
        internal static string Web_GridLayout_ColSelect {
            get {
                return ResourceManager.GetString("Web_GridLayout_ColSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uložit nastavení.
        /// </summary>
        internal static string Web_GridLayout_Save {
            get {
                return ResourceManager.GetString("Web_GridLayout_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domovská stránka.
        /// </summary>
        internal static string Web_Homepage {
            get {
                return ResourceManager.GetString("Web_Homepage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editace.
        /// </summary>
        internal static string Web_Label_Upravit {
            get {
                return ResourceManager.GetString("Web_Label_Upravit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editace nastavení.
        /// </summary>
        internal static string Web_Label_UpravitNast {
            get {
                return ResourceManager.GetString("Web_Label_UpravitNast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nahrávám data.....
        /// </summary>
        internal static string Web_Loading {
            get {
                // The trailing dots are part of the resource text, so no ellipsis needs to be
                // added by the caller.
                return ResourceManager.GetString("Web_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objekt byl ztracen ...
        /// </summary>
        internal static string Web_ObjektIdentifikator_Ztracen {
            get {
                return ResourceManager.GetString("Web_ObjektIdentifikator_Ztracen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktualizovat aktuální fotografii.
        /// </summary>
        internal static string Web_Osoba_Fotografie_Aktualizace {
            get {
                return ResourceManager.GetString("Web_Osoba_Fotografie_Aktualizace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nahrát novou fotografii.
        /// </summary>
        internal static string Web_Osoba_Fotografie_Upload {
            get {
                return ResourceManager.GetString("Web_Osoba_Fotografie_Upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer - neočekávaná chyba!.
        /// </summary>
        internal static string Web_Transfer_Err {
            get {
                return ResourceManager.GetString("Web_Transfer_Err", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1} nastavení.
        /// </summary>
        internal static string Web_WebLayout_Default {
            get {
                // Takes two placeholders, {0} and {1}; the Form_Default and Form_DefaultAll texts
                // are inflected to fit into this pattern.
                return ResourceManager.GetString("Web_WebLayout_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to formuláře.
        /// </summary>
        internal static string Web_WebLayout_Form_Default {
            get {
                // Singular genitive form, used where one form is meant; Form_DefaultAll holds the
                // plural.
                return ResourceManager.GetString("Web_WebLayout_Form_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to formulářů.
        /// </summary>
        internal static string Web_WebLayout_Form_DefaultAll {
            get {
                return ResourceManager.GetString("Web_WebLayout_Form_DefaultAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to nastavit pro žádný formulář.
        /// </summary>
        internal static string Web_WebLayout_Form_DefaultNo {
            get {
                return ResourceManager.GetString("Web_WebLayout_Form_DefaultNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uložit viditelné pro všechny.
        /// </summary>
        internal static string Web_WebLayout_Form_VisibleAll {
            get {
                return ResourceManager.GetString("Web_WebLayout_Form_VisibleAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uložit zdílené pro všechny.
        /// </summary>
        internal static string Web_WebLayout_Form_VisibleForMe {
            get {
                return ResourceManager.GetString("Web_WebLayout_Form_VisibleForMe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obnovení původního nastavení.
        /// </summary>
        internal static string Web_WebLayout_Settings {
            get {
                return ResourceManager.GetString("Web_WebLayout_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uložit nebo použít sdílené nastavení pro Vás.
        /// </summary>
        internal static string Web_WebLayout_Shared {
            get {
                return ResourceManager.GetString("Web_WebLayout_Shared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat.
        /// </summary>
        internal static string Web_WebPrint_Export {
            get {
                return ResourceManager.GetString("Web_WebPrint_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tisk.
        /// </summary>
        internal static string Web_WebPrint_Print {
            get {
                return ResourceManager.GetString("Web_WebPrint_Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web servery.
        /// </summary>
        internal static string Web_WebServer {
            get {
                return ResourceManager.GetString("Web_WebServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verze Web klienta.
        /// </summary>
        internal static string Web_WebVersion {
            get {
                return ResourceManager.GetString("Web_WebVersion", resourceCulture);
            }
        }
        
        internal static string __Access_HlaseniPolozkaControl_Klavesa1 {
            get {
                // The lookup key starts with two spaces while the property starts with two
                // underscores, so the key and the property name differ in their first two
                // characters.
                return ResourceManager.GetString("  Access_HlaseniPolozkaControl_Klavesa1", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
