/*
 * Base class for one web-client agenda. Subclasses supply the service calls for reading, creating,
 * deleting, saving and restoring records, for looking up properties, and for creating controls.
 * This class wraps those calls with error reporting, a required-field check, two-way binding
 * between page controls and the record, and the logged-in user's rights. Agenda items come from
 * CommonService and are cached on the instance but reloaded once per HTTP request. Rights are
 * cached per user id under a lock because one instance serves every web user. Controls are bound
 * through IEditAble.AliasColumn, which names either a record property or a user column.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Agenda webového klienta: záznamy agendy (čtení, nový, uložení, mazání), jejich editační prvky
    /// a práva přihlášeného uživatele k agendě. Potomci dodávají služby své agendy.
    /// </summary>
    public abstract class Agenda
    {
        /// <summary>
        /// Cached agenda items. The field is null until the first GetItems call, and GetItems
        /// replaces it on the first call of each new request.
        /// </summary>
        private List<AgendaPrvekItem> items;
        /// <summary>
        /// Rights lists keyed by user id. Every read and write takes a lock on this dictionary
        /// because concurrent requests share the instance.
        /// </summary>
        private readonly Dictionary<Guid, List<AgendaPravoApplyItem>> pravoApplyItems = new Dictionary<Guid, List<AgendaPravoApplyItem>>();

        protected Agenda(KodAgenda kodAgenda, int imageIndex, ListControlType listControlType)
        {
            KodAgenda = kodAgenda;
            ImageIndex = imageIndex;
            PresentListType = listControlType;
        }

        public KodAgenda KodAgenda { get; private set; }
        public int ImageIndex { get; private set; }
        public ListControlType PresentListType { get; private set; }
        public string PresentCaption { get { return GetPresentCaption(); } }
        public string HistoryCaption { get { return GetHistoryCaption(); } }
        public string PresentCaptionRecord { get { return GetPresentCaptionRecord(); } }

        /// <summary>
        /// Název agendy, jak ho skládají klíče textů (AgendaItemPrvek_{agenda}_{prvek}).
        /// </summary>
        public override string ToString() { return KodAgenda.ToString(); }

        protected abstract string GetPresentCaption();
        protected abstract string GetHistoryCaption();
        protected abstract string GetPresentCaptionRecord();

        #region Záznamy

        public abstract EditRecord GetNewRecord();
        public abstract EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history);
        public abstract EditRecord GetEditRecordFromListRecord(ListRecord listRecord);
        public abstract string GetRecordDescriptionFromListRecord(ListRecord listRecord);
        protected abstract List<EditRecord> GetEditRecords(List<Guid> idRecords);
        protected abstract void DeleteById(Guid id, Guid idUzivatel);
        protected abstract void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response);
        protected abstract void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems);
        protected abstract object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty);

        protected virtual EditRecord GetNewRecordSpecial(EditRecord result) { return result; }
        protected virtual EditRecord GetEditRecordSpecial(EditRecord result) { return result; }
        protected virtual EditRecord GetEditRecordFromListRecordExtentd(ListRecord listRecord, EditRecord editRecord) { return editRecord; }
        protected virtual string SpecialDescription(ListRecord listRecord, string description) { return description; }
        protected virtual void ConstructorExtend() { }

        /// <summary>
        /// Název sloupce seznamu, pod kterým je vlastnost záznamu.
        /// </summary>
        protected virtual string PropertyAlias(string propertyName) { return "BASE|" + propertyName; }

        /// <summary>
        /// The default accepts every record, and agendas with their own rules override it.
        /// </summary>
        public virtual bool ValidateRecord(EditRecord record) { return true; }

        /// <summary>
        /// Agenda, která umí potíže při uložení vyřešit, vrací true (záznam se uloží znovu).
        /// </summary>
        public virtual bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles) { return false; }

        /// <summary>
        /// Uloží záznam; false, když služba vyhodila výjimku (response pak nese jen výsledek Error).
        /// </summary>
        public bool ExecRecordTry(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // Any exception from the subclass's ExecRecord is shown to the user as the generic
            // error text followed by the exception message. The caller then receives false and a
            // null response.
            try
            {
                ExecRecord(request, out response);
                return true;
            }
            catch (Exception err)
            {
                response = null;
                WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + err.Message);
                return false;
            }
        }

        /// <summary>
        /// True when the server saved the record; a refusal past the licence shows its message.
        /// </summary>
        public static bool ExecRecordSucceeded(ExecRecordResponse response)
        {
            // LicenceRestriction is the only result that gets a message here. A null response or
            // any other non-OK result just returns false silently. For example, a null response
            // from a failed ExecRecordTry gives false and no second message.
            if (response != null && response.ExecResult == ExecRecordResult.LicenceRestriction)
                WebMessageBox.Show(WebResourceManager.GetString("Echo_ExecRecord_ErrorLicence"));
            return response != null && response.ExecResult == ExecRecordResult.OK;
        }

        public bool DeleteRecordById(Guid id, Guid idUzivatel, out Exception exception)
        {
            // The exception stays null on success. On failure it holds whatever DeleteById threw,
            // and the caller decides how to report it.
            exception = null;
            try
            {
                DeleteById(id, idUzivatel);
                return true;
            }
            catch (Exception err)
            {
                exception = err;
                return false;
            }
        }

        /// <summary>
        /// Názvy povinných položek agendy, které záznam nemá vyplněné.
        /// </summary>
        public List<string> CheckRequiredProperties(EditRecord record)
        {
            // The list holds AliasColumn values, not captions. An empty list means every required
            // item the record has as a property is filled in.
            List<string> losing = new List<string>();
            foreach (AgendaPrvekItem item in GetItems(false))
            {
                if (!item.Required) { continue; }
                bool hasProperty;
                object value = GetPropertyValue(record, item.AliasColumn, out hasProperty);
                // A value counts as missing when it is null, an empty string, or Guid.Empty. Items
                // for which the record has no property (hasProperty is false) are never reported,
                // so required user columns are not checked here. Example: a required Guid property
                // still at Guid.Empty is listed, while a 0 in an int property passes.
                if (hasProperty && (value == null || (value is string && ((string)value).Length == 0) || (value is Guid && (Guid)value == Guid.Empty)))
                {
                    losing.Add(item.AliasColumn);
                }
            }
            return losing;
        }

        #endregion

        #region Položky a jejich prvky

        /// <summary>
        /// Položky agendy ze služby; onlyColumns vynechá ty, které nejsou sloupcem seznamu.
        /// </summary>
        public List<AgendaPrvekItem> GetItems(bool onlyColumns)
        {
            // položky i uživatelské sloupce služeb webu se čtou na každé stránce znovu (sloupec uložený mezitím je na ní)
            HttpContext context = HttpContext.Current;
            // Items are reloaded when nothing is cached yet, or when the current request has not
            // yet marked this instance in HttpContext.Items. The agenda object itself is the key,
            // so each agenda reloads at most once per request. Outside a request there is no
            // context, and the first load is kept for good.
            if (items == null || (context != null && !context.Items.Contains(this)))
            {
                // The column cache is refreshed before the items are read, so a user column saved
                // on another page shows up in the new list.
                if (context != null) { context.Items[this] = true; new CommonService().RefreshColumnsCache(); }
                // Outside a web request the user id sent is Guid.Empty. A null service result
                // becomes an empty list, so the Find and FindAll calls that follow never see null.
                items = new CommonService().GetAgendaSloupecAll((int)KodAgenda, HttpContext.Current == null ? Guid.Empty : new WebDataService.SessionHandler().IdUser) ?? new List<AgendaPrvekItem>();
            }
            // FindAll builds a new list, but the unfiltered result is the cached list itself, and
            // callers share it.
            return onlyColumns ? items.FindAll(item => item.IsColumn) : items;
        }

        protected abstract IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack);

        protected virtual IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack) { return resultControl; }

        /// <summary>
        /// By default there is no value list: both the items and valueType are null.
        /// </summary>
        public virtual ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
        {
            valueType = null;
            return null;
        }

        /// <summary>
        /// This overload is for callers that don't need the value type.
        /// </summary>
        public ListEditItem[] CreateListCollection(string aliasColumn)
        {
            Type valueType;
            return CreateListCollection(aliasColumn, out valueType);
        }

        public virtual void DisplayCellFormat(DevExpress.Web.ASPxGridView.ASPxGridView view, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDisplayTextEventArgs e) { }

        /// <summary>
        /// Editační prvek položky; uživatelský sloupec bez vlastního prvku agendy dostane editor podle své definice
        /// (text s max. délkou, číslo v rozsahu svých číslic a desetinných míst, datum v rozsahu, zaškrtávátko;
        /// seznam textové pole s max. délkou).
        /// </summary>
        public IEditAble GetControl(string aliasColumn, UzivatelskySloupecDefinice userColumnDefinition, bool isNewRecord, bool isPostCallBack)
        {
            // The agenda's own control takes precedence. The user-column editors below are built
            // only when CreateControl returns null and a definition is supplied.
            IEditAble control = CreateControl(aliasColumn, isNewRecord, isPostCallBack);
            if (control == null && userColumnDefinition != null)
            {
                switch (userColumnDefinition.EditorType)
                {
                    case UzivatelskySloupecEditorType.Number:
                        BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit spin = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit();
                        // GetNumberMax supplies a symmetric range for any limit the definition
                        // leaves unset. For example, if it returned 999 and neither limit were
                        // set, the spin editor would accept -999 to 999.
                        decimal max = userColumnDefinition.GetNumberMax();
                        // Any positive number of decimal places makes the editor floating-point,
                        // and zero keeps it integer.
                        spin.NumberType = userColumnDefinition.NumberDecimalPlaces > 0 ? SpinEditNumberType.Float : SpinEditNumberType.Integer;
                        spin.DecimalPlaces = userColumnDefinition.NumberDecimalPlaces;
                        spin.MinValue = userColumnDefinition.NumberMinValue ?? -max;
                        spin.MaxValue = userColumnDefinition.NumberMaxValue ?? max;
                        control = spin;
                        break;
                    case UzivatelskySloupecEditorType.Datetime:
                        BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit date = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit();
                        date.AllowNull = true;
                        date.MinDate = userColumnDefinition.DatetimeMinValue ?? DateTime.MinValue;
                        date.MaxDate = userColumnDefinition.DatetimeMaxValue ?? DateTime.MinValue;
                        control = date;
                        break;
                    case UzivatelskySloupecEditorType.Check:
                        control = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox();
                        break;
                    // Text, and every editor type not handled above, ends up here. Only Text uses
                    // TextMaxLength; every other type uses ComboMaxLength.
                    default:
                        BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox text = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                        text.MaxLength = userColumnDefinition.EditorType == UzivatelskySloupecEditorType.Text ? userColumnDefinition.TextMaxLength : userColumnDefinition.ComboMaxLength;
                        control = text;
                        break;
                }
            }
            // The alias is set on every returned control, including those from CreateControl,
            // because FillControls and FillEditRecordFromControls locate values by it. A null
            // result means neither the agenda nor the definition offered an editor.
            if (control != null)
            {
                control.AliasColumn = aliasColumn;
            }
            return control;
        }

        /// <summary>
        /// Uložený (ne externí) uživatelský sloupec agendy s aliasem aliasColumn, jinak null.
        /// </summary>
        private AgendaPrvekItem GetUserColumn(string aliasColumn)
        {
            // Externally defined user columns are excluded, so their values are never filled into
            // or read back from the record's user-column values.
            return GetItems(false).Find(item => item.AliasColumn == aliasColumn && item.UserColumnDefinition != null && !item.UserColumnDefinition.Externi);
        }

        public virtual WebEmbeddedControl GetEmbeddedControl(string aliasColumn, Page page)
        {
            return WebModuleRegister.ObjectRegister.GetEmbeddedControl(aliasColumn, page);
        }

        public void FillControlsFromEditRecord(ControlCollection controls, EditRecord editRecord)
        {
            // The ControlCollection is copied into a list so both overloads can share
            // FillControls.
            List<Control> list = new List<Control>();
            foreach (Control control in controls) { list.Add(control); }
            FillControls(list, editRecord);
        }

        /// <summary>
        /// Plní prvky záznamu a ke každému dalšímu záznamu jeho sadu prvků (controlsOther[i] patří k editRecordsOther[i]).
        /// </summary>
        public void FillControlsFromEditRecord(List<Control> controls, EditRecord editRecord, List<List<Control>> controlsOther, List<EditRecord> editRecordsOther)
        {
            FillControls(controls, editRecord);
            // The loop stops at the shorter of the two lists, so extra control sets or extra
            // records are ignored without an error.
            for (int i = 0; i < controlsOther.Count && i < editRecordsOther.Count; i++)
            {
                FillControls(controlsOther[i], editRecordsOther[i]);
            }
        }

        private void FillControls(IEnumerable<Control> controls, EditRecord editRecord)
        {
            foreach (Control control in controls)
            {
                IEditAble editAble = EditAbleOf(control);
                // Controls that aren't editors, and editors with no alias, are skipped.
                if (editAble == null || string.IsNullOrEmpty(editAble.AliasColumn)) { continue; }
                bool hasProperty;
                AgendaPrvekItem userColumn;
                object value = GetPropertyValue(editRecord, editAble.AliasColumn, out hasProperty);
                // A record property takes precedence over a user column with the same alias. A
                // property whose value is null still overwrites the control with null.
                if (hasProperty) { editAble.EditValue = value; }
                // uživatelský sloupec vlastnost nemá: jeho hodnota je mezi hodnotami uživatelských sloupců záznamu
                else if ((userColumn = GetUserColumn(editAble.AliasColumn)) != null)
                {
                    // When the record has no stored value for the user column, GetEditValue
                    // receives null, and the definition decides what the editor shows.
                    editAble.EditValue = userColumn.UserColumnDefinition.GetEditValue(editRecord.HasUserColValue(editAble.AliasColumn) ? editRecord.GetUserColValue(editAble.AliasColumn) : null);
                }
            }
        }

        /// <summary>
        /// Přenese hodnoty prvků do stejnojmenných vlastností záznamu.
        /// </summary>
        public void FillEditRecordFromControls(ControlCollection controls, EditRecord editRecord)
        {
            foreach (Control control in controls)
            {
                IEditAble editAble = EditAbleOf(control);
                // Editors whose EditAble is false are skipped, so the values they display never
                // reach the record.
                if (editAble == null || !editAble.EditAble || string.IsNullOrEmpty(editAble.AliasColumn)) { continue; }
                // The reflection lookup is by exact, case-sensitive name, so the alias must match
                // a public property.
                PropertyInfo property = editRecord.GetType().GetProperty(editAble.AliasColumn);
                // A user-column value goes into the record's user-column values. The next check
                // then skips it because there is no property to set.
                if (property == null && GetUserColumn(editAble.AliasColumn) != null) { editRecord.SetUserColValue(editAble.AliasColumn, editAble.EditValue); }
                if (property == null || !property.CanWrite) { continue; }
                // ConvertValue adapts the control's value to the property's type before it is
                // assigned.
                property.SetValue(editRecord, ConvertValue(editAble.EditValue, property.PropertyType), null);
            }
        }

        /// <summary>
        /// Editační prvek: sám prvek, nebo prvek vložený do řádku formuláře (LayoutWebControl).
        /// </summary>
        private static IEditAble EditAbleOf(Control control)
        {
            LayoutWebControl layout = control as LayoutWebControl;
            // A LayoutWebControl is checked first because it wraps the editor, and its Control is
            // returned as it is.
            return layout != null ? layout.Control : control as IEditAble;
        }

        private static object ConvertValue(object value, Type type)
        {
            // A Nullable<T> target is converted as T. The declared type is kept in type, so the
            // empty-value case below can tell the two apart.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            // A null, or an empty string for a non-string target, means no value. A non-nullable
            // value type then gets its default, while nullable and reference types get null.
            // Examples: "" to int gives 0, "" to int? gives null, and "" to string stays ""
            // because it matches the type below.
            if (value == null || (value is string && ((string)value).Length == 0 && target != typeof(string)))
            {
                return (target.IsValueType && target == type) ? Activator.CreateInstance(target) : null;
            }
            if (target.IsInstanceOfType(value)) { return value; }
            // A Guid is parsed from the value's text, and a malformed string throws. Enums go
            // through Int32, so a decimal 2 from a spin editor becomes the enum member whose value
            // is 2.
            if (target == typeof(Guid)) { return new Guid(value.ToString()); }
            if (target.IsEnum) { return Enum.ToObject(target, Convert.ToInt32(value)); }
            // Every other case, such as decimal to int, uses Convert.ChangeType, which throws when
            // no conversion exists.
            return Convert.ChangeType(value, target);
        }

        public virtual object GetListRecordValue(ListRecord listRecord, AgendaPrvekItem prvek)
        {
            // uživatelský sloupec (datum je na serveru text) ukáže seznam jako jeho formulář
            object value = listRecord.GetColValue(prvek.Alias);
            // The list value is read by prvek.Alias rather than AliasColumn. Only user columns
            // pass through their definition's GetListValue; all other values are returned
            // unchanged.
            return prvek.UserColumnDefinition == null ? value : prvek.UserColumnDefinition.GetListValue(value);
        }

        public virtual bool GetAllowSort(string aliasColumn) { return true; }
        public virtual bool GetAllowGroup(string aliasColumn) { return true; }
        public virtual bool GetAllowFilter(string aliasColumn) { return true; }

        public virtual void TreeListUpdateHtmlRowSpecial(ListRecord listRecord, TreeListHtmlRowEventArgs args) { }

        #endregion

        #region Práva

        /// <summary>
        /// Práva přihlášeného uživatele k agendě, načtená při prvním čtení (agenda je jedna pro všechny uživatele webu).
        /// </summary>
        public List<AgendaPravoApplyItem> GetPravoApplyItems()
        {
            // The cache key is the user id from the current session, so each user sees only their
            // own rights.
            Guid idUser = new WebDataService.SessionHandler().IdUser;
            List<AgendaPravoApplyItem> result;
            lock (pravoApplyItems)
            {
                pravoApplyItems.TryGetValue(idUser, out result);
            }
            // On a cache miss the rights are loaded once and then read again. If loading fails the
            // method falls back to an empty list, and GetPravoApplyType then returns null for
            // every right type.
            if (result == null && ReSelectPravoApplyItems())
            {
                lock (pravoApplyItems)
                {
                    pravoApplyItems.TryGetValue(idUser, out result);
                }
            }
            return result ?? new List<AgendaPravoApplyItem>();
        }

        /// <summary>
        /// Znovu načte práva přihlášeného uživatele (výsledná práva z jeho rolí a přímých práv); false, když se načíst nepodařila.
        /// </summary>
        public bool ReSelectPravoApplyItems()
        {
            Guid idUser = new WebDataService.SessionHandler().IdUser;
            // Only entries that are rights for this agenda and have both a right type and a result
            // state are kept.
            List<AgendaPravoApplyItem> result = new List<AgendaPravoApplyItem>();
            try
            {
                foreach (AgendaPravoRealItem item in new UzivatelService().GetAgendaPravoReal(new Uzivatel(idUser)))
                {
                    if (item.IsPravo && item.IdAgenda == (int)KodAgenda && item.IdPravoTyp.HasValue && item.ResultState.HasValue)
                    {
                        result.Add(new AgendaPravoApplyItem(item.IdPravoTyp.Value, item.ResultState.Value));
                    }
                }
            }
            catch (Exception)
            {
                // On failure the user's cached entry is removed instead of being kept stale, so
                // the next GetPravoApplyItems call tries to load again.
                lock (pravoApplyItems) { pravoApplyItems.Remove(idUser); }
                return false;
            }
            // The user's list is replaced in one step, so a reader sees either the old list or the
            // new one, never a partly built list.
            lock (pravoApplyItems) { pravoApplyItems[idUser] = result; }
            return true;
        }

        /// <summary>
        /// Právo daného druhu: null, když agenda takové právo uživateli nedává ani neodnímá.
        /// </summary>
        public bool? GetPravoApplyType(OptionTypeAgenda optionType)
        {
            // The first entry of the requested type decides the result. The result is null when no
            // entry exists, and otherwise it is that entry's Option.
            AgendaPravoApplyItem item = GetPravoApplyItems().Find(pravo => pravo.IdPravoTyp == (int)optionType);
            return item == null ? (bool?)null : item.Option;
        }

        #endregion

        #region Stránky

        public virtual EditBaseControl GetEditControl(Page page)
        {
            return (EditBaseControl)page.LoadControl(EditBaseControl.PathOfASCX);
        }

        public virtual string UrlShowAgenda()
        {
            // Example: agenda code 5 gives "~/AgendaPage.aspx?ida=5".
            return "~/AgendaPage.aspx?ida=" + ((int)KodAgenda).ToString();
        }

        public virtual string UrlShowEditRecord(Guid id, string urlBack, Guid idUser)
        {
            // The back URL is URL-encoded so its own query string survives inside redir. This
            // default does not use idUser.
            return "~/EditPage.aspx?ida=" + ((int)KodAgenda).ToString() + "&idr=" + id.ToString() + "&redir=" + HttpUtility.UrlEncode(urlBack);
        }

        #endregion
    }
}
