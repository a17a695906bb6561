/*
 * Supplies the person-specific behaviour for a generic agenda framework: it builds and configures
 * the editor control for each column alias, validates a record, maps list rows to person records
 * and delegates storage calls to the person service. The base class drives the flow, calling
 * CreateControl for each edited column, which in turn calls UpdateControlSpecial and, for the
 * gender column, CreateListCollection. New records go through GetNewRecord and
 * GetNewRecordSpecial, and loaded records go through GetEditRecord and GetEditRecordSpecial. The
 * PIN field uses a fixed marker string that the control setup, the client-side pattern and
 * CheckPIN all have to agree on.
 */
using System;
using System.Collections.Generic;
using System.Text;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxEditors;
using System.Reflection;
using BRILAVIO.BriroVio.Server.BaseService;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseWeb.Controls;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.BriroVio.Client.Global;
using WebEditors = BRILAVIO.WebControls.DevExpr.ASPxEditors;
namespace BRILAVIO.BriroVio.Client.BaseWeb
{
    /// <summary>
    /// Marked serializable, so any fields added here must be serializable too.
    /// </summary>
    [Serializable]
    public class AgendaOsoba : Agenda
    {
        /// <summary>
        /// Passes the person agenda code, the number 53 and a list control type to the base, then
        /// runs ConstructorExtend after the base constructor has finished.
        /// </summary>
        public AgendaOsoba()
            : base(KodAgenda.Osoby, 53, ListControlType.List)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Supplies the fixed choices for list-type columns; any alias other than the gender column
        /// returns null and leaves valueType as typeof(Nullable).
        /// </summary>
        public override ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
        {
            ListEditItem[] result = null;
            valueType = typeof(Nullable);
            switch (aliasColumn)
            {
                // Builds three items with the integer values 0, 1 and 2 and localized captions,
                // and reports int as the value type so the combo box stores integers.
                case "Pohlavi":
                    valueType = typeof(int);
                    result = new ListEditItem[3];
                    result[0] = new ListEditItem(WebResourceManager.GetString("AgendaOsoba_Pohlavi_NULL"), 0);
                    result[1] = new ListEditItem(WebResourceManager.GetString("AgendaOsoba_Pohlavi_Muz"), 1);
                    result[2] = new ListEditItem(WebResourceManager.GetString("AgendaOsoba_Pohlavi_Zena"), 2);
                    break;
            }

            return result;
        }
        /// <summary>
        /// Adjusts a control that CreateControl has already built; an alias with no case here
        /// returns the control unchanged, including a null control.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool isPostCallBack)
        {
            switch (aliasColumn)
            {
                // When an existing record is shown for the first time (not a new record and not a
                // postback), the client init script replaces the box's value with the literal
                // marker X@X@. The pattern accepts either one to four digits or exactly that
                // marker, and Password masks the input.
                case "PIN":
                    if (!isNewRecord && !isPostCallBack)
                    {
                        ((ASPxTextBox)resultControl.UserControl).ClientSideEvents.Init = "function(s,e){s.SetValue('X@X@')}";
                    }
                    ((ASPxTextBox)resultControl.UserControl).EnableViewState = true;
                    ((ASPxTextBox)resultControl.UserControl).ValidationSettings.RegularExpression.ValidationExpression = @"([0-9]{1,4})|(X@X@)";
                    ((ASPxTextBox)resultControl.UserControl).Password = true;
                    break;
                // Sets the memo height to five rows; CreateControl already gives the same value,
                // so the result is five rows either way.
                case "Poznamka":
                    ((ASPxMemo)resultControl.UserControl).Rows = 5;
                    break;
            }
            return resultControl;
        }

        /// <summary>
        /// Only the PIN is checked; every other field passes, and a failure both shows a localized
        /// message naming the PIN field and returns false.
        /// </summary>
        public override bool ValidateRecord(EditRecord record)
        {
            // Throws InvalidCastException if the base passes a record that is not an Osoba.
            Osoba osoba = (Osoba)record;
            if (!CheckPIN(osoba.PIN))
            {
                WebMessageBox.Show(
                        string.Format(WebResourceManager.GetString("Echo_Validation_AgendaItemNotValid"),
                        WebResourceManager.GetString("AgendaItemPrvek_Osoba_PIN"))
                        );
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts exactly four characters that Int32.TryParse can read, such as 0042, or exactly
        /// the marker X@X@. The client pattern allows one to four digits, so a value like 123
        /// passes on the client but fails here because its length is 3.
        /// </summary>
        private bool CheckPIN(string pin)
        {
            // Null and empty strings fail, so a person record cannot be saved without a PIN.
            if (string.IsNullOrEmpty(pin))
            {
                return false;
            }
            if (pin.Length != 4)
            {
                return false;
            }
            int cislo = 0;
            return (Int32.TryParse(pin, out cislo) || pin == "X@X@");
        }

        /// <summary>
        /// Assigns the root of the organisation structure agenda, taken from the module's object
        /// register, as the default organisation of a new person; the cast throws if the register
        /// returns a different agenda type.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((Osoba)result).OrganizacniStruktura = ((AgendaOrganizacniStruktura)WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.OrganizacniStruktura)).GetRoot();
            return result;
        }

        /// <summary>
        /// Loads the person-specific edit user control from its ASCX path and casts it to
        /// EditBaseControl.
        /// </summary>
        public override EditBaseControl GetEditControl(Page page)
        {
            return (EditBaseControl)page.LoadControl(EdtSpecOsoba.PathOfASCX);
        }

        /// <summary>
        /// Reads a property of Osoba by reflection, using its exact public name; hasProperty tells
        /// the caller whether the property exists, so that a missing property can be told apart
        /// from a property whose value is null.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Osoba osoba = (Osoba)editRecord;
            PropertyInfo pi = typeof(Osoba).GetProperty(propertyName);
            hasProperty = pi != null;
            if (!hasProperty)
            {
                return null;
            }
            return pi.GetValue(osoba, null);
        }

        /// <summary>
        /// Builds one editor control per column alias and sets its ID to the alias; an alias with
        /// no case yields null, which then passes through UpdateControlSpecial unchanged.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                // Name, surname, birth surname, street, municipality and state text boxes are
                // limited to 100 characters; titles, account and symbol fields, postcode and house
                // number to 30; birth number, personal number and bank code to 10.
                case "Jmeno":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
                // A memo's MaxLength is not set here; instead its client init script calls
                // setMaxLength on the input element with a limit of 4000 characters.
                case "Poznamka":
                    result = new WebEditors.ASPxMemoEdit();
                    ((ASPxMemo)result.UserControl).ID = aliasColumn;
                    ((ASPxMemo)result.UserControl).Rows = 5;
                    ((ASPxMemo)result.UserControl).ClientSideEvents.Init = @"function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    break;
                case "Prijmeni":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
                case "PrijmeniRodne":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
                case "TitulPred":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "TitulZa":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                // AllowNull lets the birth date stay empty, which matches the nullable DateTime
                // that GetEditRecordFromListRecord assigns to it.
                case "DatumNarozeni":
                    result = new WebEditors.ASPxDateEdit();
                    ((ASPxDateEdit)result.UserControl).ID = aliasColumn;
                    ((ASPxDateEdit)result.UserControl).AllowNull = true;
                    break;
                case "RodneCislo":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 10;
                    break;
                case "OsobniCislo":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 10;
                    break;
                // Fills the combo box from CreateListCollection and passes on its value type, so
                // the selected value comes back as an int from 0 to 2.
                case "Pohlavi":
                    Type type;
                    ListEditItem[] items = CreateListCollection(aliasColumn, out type);
                    result = new WebEditors.ASPxComboBox();
                    ((ASPxComboBox)result.UserControl).ID = aliasColumn;
                    ((WebEditors.ASPxComboBox)result.UserControl).TypeOfValues = type;
                    if (items != null)
                    {
                        foreach (ListEditItem item in items)
                        {
                            // Items that have an image URL are added with the overload that takes
                            // the image; all others are added with text and value only.
                            if (item.ImageUrl.Length > 0)
                            {
                                ((ASPxComboBox)result.UserControl).Items.Add(item.Text, item.Value, item.ImageUrl);
                            }
                            else
                            {
                                ((ASPxComboBox)result.UserControl).Items.Add(item.Text, item.Value);
                            }
                        }
                    }
                    break;
                // MaxLength 4 matches the four-character length that CheckPIN requires and the
                // length of the marker string.
                case "PIN":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 4;
                    break;
                // The organisation structure is picked through a TransferEdit limited to the
                // organisation structure agenda, with the alias used as its transfer id.
                case "OrganizacniStruktura":
                    result = new TransferEdit();
                    ((TransferEdit)result.UserControl).ID = aliasColumn;
                    ((TransferEdit)result.UserControl).IdTransfer = aliasColumn;
                    ((TransferEdit)result.UserControl).KodAgenda = new List<KodAgenda> { KodAgenda.OrganizacniStruktura };
                    break;
                case "CisloUctu":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "KodBanky":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 10;
                    break;
                case "VariabilniSymbol":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "SpecifickySymbol":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "Ulice":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
                case "Obec":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
                case "PSC":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "CisloPopisne":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 30;
                    break;
                case "Stat":
                    result = new WebEditors.ASPxTextBox();
                    ((ASPxTextBox)result.UserControl).ID = aliasColumn;
                    ((ASPxTextBox)result.UserControl).MaxLength = 100;
                    break;
            }

            // Every created control, including a null one, goes through UpdateControlSpecial,
            // where the PIN and memo settings are applied.
            return UpdateControlSpecial(result, aliasColumn, IsNewRecord, IsPostCallBack);
        }

        /// <summary>
        /// The three caption methods return localized resource strings for the history view, the
        /// present view and a single record.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return WebResourceManager.GetString("Agenda_HistoryCaption_Osoba");
        }

        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_Osoba");
        }

        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Osoba");
        }

        /// <summary>
        /// Each storage operation creates a new OsobaService and delegates to it; no service
        /// instance is kept between calls.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            OsobaService service = new OsobaService();
            service.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out System.Collections.Generic.List<string> subItems)
        {
            OsobaService service = new OsobaService();
            service.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            OsobaService osobaService = new OsobaService();
            osobaService.ExecRecord(request, out response);
        }

        /// <summary>
        /// The record loaded from the service goes through GetEditRecordSpecial before it is
        /// returned, so person-specific post-processing from the base hierarchy applies.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            OsobaService service = new OsobaService();
            EditRecord result = service.GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(result);
        }

        /// <summary>
        /// Batch loading uses OsobaClient instead of OsobaService.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            OsobaClient service = new OsobaClient();
            return service.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Rebuilds a person record from a list row without calling the service; a null row gives
        /// null.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
            {
                return null;
            }
            // The change time and author columns are read outside any try block, so any exception
            // from reading or casting them propagates; the user id argument is new Guid().
            EditRecord editRecord = new Osoba(listRecord.IdRecord,
                                              (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                                              new Guid(),
                                              (string)listRecord.GetColValue(PropertyAlias("Zmenil")),
                                              false);

            // The extension hook runs before the image index and person fields are set, so the
            // values assigned below override anything it sets for the same properties.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
            editRecord.ImageIndex = listRecord.GetImageIndex();
            // Each column sits in its own try block, so a KeyNotFoundException for a column
            // missing from the list only leaves that property at its default. Other exceptions,
            // such as an invalid cast, still propagate.
            try
            {
                ((Osoba)editRecord).Jmeno = (string)listRecord.GetColValue(PropertyAlias("Jmeno"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).Prijmeni = (string)listRecord.GetColValue(PropertyAlias("Prijmeni"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).PrijmeniRodne = (string)listRecord.GetColValue(PropertyAlias("PrijmeniRodne"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).TitulPred = (string)listRecord.GetColValue(PropertyAlias("TitulPred"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).TitulZa = (string)listRecord.GetColValue(PropertyAlias("TitulZa"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).DatumNarozeni = (DateTime?)listRecord.GetColValue(PropertyAlias("DatumNarozeni"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).RodneCislo = (string)listRecord.GetColValue(PropertyAlias("RodneCislo"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).OsobniCislo = (string)listRecord.GetColValue(PropertyAlias("OsobniCislo"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            // The gender value is unboxed to int, so a null column value would throw a
            // NullReferenceException, which the KeyNotFoundException handler does not catch.
            try
            {
                ((Osoba)editRecord).Pohlavi = (int)listRecord.GetColValue(PropertyAlias("Pohlavi"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            // The PIN is copied from the list row as it stands, so the record carries whatever
            // value the list holds for that column.
            try
            {
                ((Osoba)editRecord).PIN = (string)listRecord.GetColValue(PropertyAlias("PIN"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).CisloUctu = (string)listRecord.GetColValue(PropertyAlias("CisloUctu"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).KodBanky = (string)listRecord.GetColValue(PropertyAlias("KodBanky"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).VariabilniSymbol = (string)listRecord.GetColValue(PropertyAlias("VariabilniSymbol"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).SpecifickySymbol = (string)listRecord.GetColValue(PropertyAlias("SpecifickySymbol"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).Ulice = (string)listRecord.GetColValue(PropertyAlias("Ulice"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).Obec = (string)listRecord.GetColValue(PropertyAlias("Obec"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).PSC = (string)listRecord.GetColValue(PropertyAlias("PSC"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).CisloPopisne = (string)listRecord.GetColValue(PropertyAlias("CisloPopisne"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }
            try
            {
                ((Osoba)editRecord).Stat = (string)listRecord.GetColValue(PropertyAlias("Stat"));
            }
            catch (KeyNotFoundException)
            {
                //nelze
            }


            return editRecord;
        }

        /// <summary>
        /// Formats the surname followed by the given name, for example surname A and given name B
        /// give "A B", then hands the text to SpecialDescription. These two columns are read
        /// without a try block, so a list without them throws.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = string.Format("{0} {1}",
                                (string)listRecord.GetColValue(PropertyAlias("Prijmeni")),
                                (string)listRecord.GetColValue(PropertyAlias("Jmeno")));

            return SpecialDescription(listRecord, result);

        }

        /// <summary>
        /// Creates an Osoba with a fresh Guid and lets GetNewRecordSpecial set the root
        /// organisation structure.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            EditRecord result = new Osoba(Guid.NewGuid());
            result = GetNewRecordSpecial(result);
            // Clears the changed flag after the defaults are assigned, so a freshly created record
            // starts out unchanged even though GetNewRecordSpecial has already set a property on
            // it.
            result.SetChangedFalse();
            return result;
        }
    }
}
