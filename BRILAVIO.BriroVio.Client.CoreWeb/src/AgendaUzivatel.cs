/*
 * Serves as the web client's agenda for user records (Uzivatel), built on Agenda. It builds a
 * DevExpress editor for each column, validates the record, and maps grid list rows to Uzivatel
 * edit records. Record loading, deletion, restore and execution are handed to a new
 * Server.CoreService.UzivatelService instance on each call. CreateControl builds the editor for a
 * column and always finishes by passing it through UpdateControlSpecial; for Overovani_NT it gets
 * its items from CreateListCollection. The Password column is kept out of grid grouping, sorting
 * and filtering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.CoreWeb
{
    /// <summary>
    /// Agenda pro objekt Uzivatel
    /// </summary>
    public class AgendaUzivatel : Agenda
    {
        /// <summary>
        /// ExecRecordTroubles
        /// </summary>
        /// <param name="record">editRecord</param>
        /// <param name="execTroubles">troubles</param>
        /// <returns>true pokud nebyl nalezen problem</returns>
        public override bool ExecRecordTroublesSolve(EditRecord record,
            ExecRecordTroubles execTroubles)
        {
            // The base type is cast to the user-specific troubles type without a check, so this
            // override expects to receive only troubles produced for user records.
            BRILAVIO.BriroVio.Client.Core.UzivatelExecRecordTroubles execTroublesUzivatel =
                (BRILAVIO.BriroVio.Client.Core.UzivatelExecRecordTroubles)execTroubles;
            // The resource text is a format string; placeholder {0} is filled with the login name
            // that was found to be a duplicate.
            String strEcho =
                WebResourceManager.GetString("Core_AgendaUzivatel_ExecRecordTroublesSolveEcho");
            strEcho = string.Format(strEcho,
                execTroublesUzivatel.DuplicityLoginName);
            WebMessageBox.Show(strEcho);
            // Always returns false, so the caller treats the trouble as unresolved after the user
            // has seen the message.
            return false;
        }

        /// <summary>
        /// Validace zaznamu
        /// </summary>
        /// <param name="record">zaznam pro validaci</param>
        /// <returns>true pokud je OK</returns>
        public override bool ValidateRecord(EditRecord record)
        {
            // The record is cast directly to Uzivatel, so any other EditRecord type throws
            // InvalidCastException here.
            BRILAVIO.BriroVio.Client.Core.Uzivatel uzivatel = (BRILAVIO.BriroVio.Client.Core.Uzivatel)record;
            DateTime? platnostOd = uzivatel.PlatnostOd; 
            DateTime? platnostDo = uzivatel.PlatnostDo;
            // The date-range check runs only when both dates are set; a missing start or end
            // passes. With a start one day after the end, the start is greater than the end, the
            // message is shown and validation fails.
            if (platnostOd.HasValue && platnostDo.HasValue && 
                platnostOd.GetValueOrDefault() >  platnostDo.GetValueOrDefault())
            {
                WebMessageBox.Show(WebResourceManager.GetString("Core_Validation_UserRole_ValidFromTo"));
                return false;
            }
            // The string != operator compares values. Two nulls count as equal, but null and an
            // empty string do not.
            if (uzivatel.Password != uzivatel.PasswordCheck)
            {
                WebMessageBox.Show(WebResourceManager.GetString("Core_Validation_User_Password"));
                return false;
            }
            // Validation passes only when the date range is in order and both password fields
            // match.
            return true;
        }

        /// <summary>
        /// Vytvori kolekci pro ListEditControl.
        /// </summary>
        /// <param name="aliasColumn">Alias slopce listu.</param>
        /// <returns></returns>
        public override DevExpress.Web.ASPxEditors.ListEditItem[] CreateListCollection(String aliasColumn, out Type valueType)
        {
            DevExpress.Web.ASPxEditors.ListEditItem[] resultDe = null;
            // When the column has no case in the switch, the method returns null and valueType
            // stays typeof(Nullable).
            valueType = typeof(Nullable);
            switch (aliasColumn)
            {
                // The NT authentication column becomes a two-item Boolean list (false, then true)
                // with localized captions. CreateControl loads these items into a combo box.
                case "Overovani_NT":
                    valueType = typeof(Boolean);
                    resultDe = new DevExpress.Web.ASPxEditors.ListEditItem[] {
                        new DevExpress.Web.ASPxEditors.ListEditItem(WebResourceManager.GetString("AgendaUzivatel_OverovaniNt_False"), false), 
                        new DevExpress.Web.ASPxEditors.ListEditItem(WebResourceManager.GetString("AgendaUzivatel_OverovaniNt_True"), true)};
                    break;
            }
            return resultDe;
        }


        /// <summary>
        /// Allow group.
        /// </summary>
        /// <param name="aliasColumn">Aliass column.</param>
        /// <returns></returns>
        public override Boolean GetAllowGroup(String aliasColumn)
        {
            // Only the Password column is excluded from grid grouping; every other alias allows
            // it.
            switch (aliasColumn)
            {
                case "Password":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Allow sort.
        /// </summary>
        /// <param name="aliasColumn">Aliass column.</param>
        /// <returns></returns>
        public override Boolean GetAllowSort(String aliasColumn)
        {
            // As with grouping, sorting is turned off for Password alone.
            switch (aliasColumn)
            {
                case "Password":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Allow filter.
        /// </summary>
        /// <param name="aliasColumn">Aliass column.</param>
        /// <returns></returns>
        public override Boolean GetAllowFilter(String aliasColumn)
        {
            // Filtering is likewise turned off for Password only, so the grid offers no filter on
            // that column.
            switch (aliasColumn)
            {
                case "Password":
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// This is the post-processing step that CreateControl calls for every column. It changes
        /// the already built control for the password and memo columns and returns every other
        /// control unchanged.
        /// </summary>
        protected override BRILAVIO.WebControls.DevExpr.IEditAble UpdateControlSpecial(
            BRILAVIO.WebControls.DevExpr.IEditAble resultControl, String aliasColumn,
            bool isNewRecord, bool isPostCallBack)
        {
            switch (aliasColumn)
            {
                case "PasswordCheck":
                case "Password":
                    // This runs only for an existing record on its first render, not on a postback
                    // or callback. A client-side init script then puts the same fixed text into
                    // both Password and PasswordCheck. Because the two values match,
                    // ValidateRecord's equality check passes when the user edits neither field.
                    if (isNewRecord.Equals(false) && isPostCallBack.Equals(false))
                    {
                        ((DevExpress.Web.ASPxEditors.ASPxTextBox)
                            resultControl.UserControl).ClientSideEvents.Init =
                            "function(s,e){s.SetValue('8C53D155X3')}";
                    }


                    ((DevExpress.Web.ASPxEditors.ASPxTextBoxBase)
                        resultControl.UserControl).Password = true;
                    // For both password columns, the text box is switched to password mode whether
                    // the record is new or existing.
                    break;
                // The memo is set to five rows again here, as CreateControl has already done.
                case "Poznamka":
                    ((DevExpress.Web.ASPxEditors.ASPxMemo)
                        resultControl.UserControl).Rows = 5;
                    break;
            }
            return resultControl;
        }


        /// <summary>
        /// Vrati specialni edit control
        /// </summary>
        public override EditBaseControl GetEditControl(System.Web.UI.Page page)
        {
            // Loads the dedicated user edit control from its ASCX path and casts it to
            // EditBaseControl.
            return (EditBaseControl)page.LoadControl(CoreWeb.Controls.EdtSpecUzivatel.PathOfASCX);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AgendaUzivatel()
            : base(KodAgenda.Core, 54, ListControlType.ASPxGridView)
        {
            // Runs after the base constructor has received the agenda code, the number and the
            // grid list type.
            ConstructorExtend();
        }

        /// <summary>
        /// Vrati property pro edit record.
        /// </summary>
        /// <param name="editRecord"></param>
        /// <param name="propertyName"></param>
        /// <param name="hasProperty"></param>
        /// <returns></returns>
        protected override object GetPropertyValue(EditRecord editRecord,
            string propertyName, out bool hasProperty)
        {
            // The record is cast to Uzivatel so that reflection can read its properties.
            BRILAVIO.BriroVio.Client.Core.Uzivatel uzivatel = (BRILAVIO.BriroVio.Client.Core.Uzivatel)(editRecord);
            // The property is looked up by exact, case-sensitive name among the public instance
            // properties of Uzivatel.
            System.Reflection.PropertyInfo propertyInfo =
                typeof(BRILAVIO.BriroVio.Client.Core.Uzivatel).GetProperty(propertyName);
            // When no property has that name, hasProperty is false and the method returns null.
            // This lets callers tell a missing property apart from a property whose value is null.
            hasProperty = !(propertyInfo == null);
            if (hasProperty == false)
                return null;
            return propertyInfo.GetValue(uzivatel, null);
        }

        /// <summary>
        ///  Vytvori prislusny control podle jmena property
        /// </summary>
        /// <param name="aliasColumn">jmeno property</param>
        /// <param name="IsNewRecord">Pokud je hodnota true tak se indikuje ze control se vytvari u noveho zaznamu</param>
        /// <param name="IsPostCallBack">Pokud je hodnota true tak se indikuje ze control se vytvari pri navratu z post back serveru</param>
        protected override BRILAVIO.WebControls.DevExpr.IEditAble CreateControl(string aliasColumn, Boolean IsNewRecord, Boolean IsPostCallBack)
        {
            // If an alias matches no case, resultControl stays null and that null is passed on to
            // UpdateControlSpecial.
            BRILAVIO.WebControls.DevExpr.IEditAble resultControl = null;
            switch (aliasColumn)
            {
                // Name, login and both password columns become plain text boxes limited to 100
                // characters. Password masking for the two password boxes is added later in
                // UpdateControlSpecial.
                case "Jmeno":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;
                case "Login":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;
                case "Password":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;
                case "PasswordCheck":
                    resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox();
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).ID = aliasColumn;
                    ((DevExpress.Web.ASPxEditors.ASPxTextBox)resultControl.UserControl).MaxLength = 100;
                    break;
                // Tohle je List edit control
                case "Overovani_NT":
                    {
                        // The value type comes out of CreateListCollection (Boolean for this
                        // column) and is stored on the combo box as TypeOfValues.
                        Type valueType;
                        DevExpress.Web.ASPxEditors.ListEditItem[] listItems =
                            this.CreateListCollection(aliasColumn, out valueType);
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox();
                        ((DevExpress.Web.ASPxEditors.ASPxComboBox)
                            resultControl.UserControl).ID = aliasColumn;
                        ((BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox)
                            resultControl.UserControl).TypeOfValues = valueType;
                        if (listItems != null)
                        {
                            foreach (DevExpress.Web.ASPxEditors.ListEditItem listItem in listItems)
                            {
                                // An item carries its image URL into the combo box only when that
                                // URL is not empty. The Overovani_NT items built here have no
                                // image set.
                                if (listItem.ImageUrl.Length > 0)
                                    ((DevExpress.Web.ASPxEditors.ASPxComboBox)resultControl.UserControl).Items.Add
                                        (listItem.Text, listItem.Value, listItem.ImageUrl);
                                else
                                    ((DevExpress.Web.ASPxEditors.ASPxComboBox)resultControl.UserControl).Items.Add
                                         (listItem.Text, listItem.Value);
                            }
                        }
                    }
                    break;
                // Tohle je DateEdit
                case "PlatnostOd":
                    {
                        // Both validity-date editors allow null. ValidateRecord depends on this,
                        // because it skips the range check when either date is empty.
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit();
                        ((DevExpress.Web.ASPxEditors.ASPxDateEdit)
                            resultControl.UserControl).ID = aliasColumn;
                        ((DevExpress.Web.ASPxEditors.ASPxDateEdit)
                            resultControl.UserControl).AllowNull = true;
                    }
                    break;
                // Tohle je DateEdit
                case "PlatnostDo":
                    {
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxDateEdit();
                        ((DevExpress.Web.ASPxEditors.ASPxDateEdit)
                            resultControl.UserControl).ID = aliasColumn;
                        ((DevExpress.Web.ASPxEditors.ASPxDateEdit)
                            resultControl.UserControl).AllowNull = true;
                    }
                    break;
                // Tohle je MemoEdit
                case "Poznamka":
                    {
                        // The note editor shows five rows and uses a client-side init script that
                        // applies a 4000-character maximum through setMaxLength.
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxMemoEdit();
                        ((DevExpress.Web.
                            ASPxEditors.ASPxMemo)resultControl.UserControl).ID = aliasColumn;
                        ((DevExpress.Web.ASPxEditors.ASPxMemo)
                            resultControl.UserControl).Rows = 5;
                        ((DevExpress.Web.ASPxEditors.ASPxMemo)
                            resultControl.UserControl).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
                    }
                    break;
                // Tohle je CheckEdit
                case "AutoLogin":
                    {
                        // The AutoLogin and Blokace check boxes have empty captions.
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox();
                        ((DevExpress.Web.ASPxEditors.ASPxCheckBox)
                            resultControl.UserControl).ID = aliasColumn;
                        ((DevExpress.Web.ASPxEditors.ASPxCheckBox)
                            resultControl.UserControl).Text = "";
                    }
                    break;
                case "Blokace":
                    {
                        resultControl = new BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox();
                        ((DevExpress.Web.ASPxEditors.ASPxCheckBox)
                            resultControl.UserControl).ID = aliasColumn;
                        ((DevExpress.Web.ASPxEditors.ASPxCheckBox)
                            resultControl.UserControl).Text = "";
                    }
                    break;
            }
            // Every control goes through UpdateControlSpecial before it is returned, so changes
            // made there override the settings made above.
            return this.UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
        }


		/// <summary>
		/// Vrati caiption aby dialog pro tento zaznam.
		/// </summary>
		/// <returns></returns>
		protected override string GetHistoryCaption()
		{
			// The three caption methods each read one localized resource string for the user
			// agenda.
			return WebResourceManager.GetString("Agenda_HistoryCaption_Uzivatel");
		}

        /// <summary>
        /// Vrati caiption aby dialog pro tento zaznam.
        /// </summary>
        /// <returns></returns>
        protected override string GetPresentCaption()
        {
            return WebResourceManager.GetString("Agenda_PresentCaption_Uzivatel");
        }

        /// <summary>
        /// Vrati caiption aby dialog pro tento zaznam.
        /// </summary>
        /// <returns></returns>
        protected override string GetPresentCaptionRecord()
        {
            return WebResourceManager.GetString("Agenda_PresentCaptionRecord_Uzivatel");
        }

        /// <summary>
        /// smaze dany zaznam dany podle id
        /// </summary>
        /// <param name="id">idRecord</param>
        /// <param name="idUzivatel">idUzivatel</param>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Deletion is sent to the server service together with the id of the user carrying it
            // out.
            new Server.CoreService.UzivatelService().DeleteById(id, idUzivatel);
        }

        /// <summary>
        /// Obnovi zaznam. Implementovano v odvozenych tridach.
        /// </summary>
        /// <param name="idRecord">Id restorovaneho zaznamu</param>
        /// <param name="idUser">id uzivatele</param>
        /// <param name="restoreResult">vysledek</param>
        /// <param name="subItems">vysledky podrizenych restoru</param>
        protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser,
            out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // The restore result and the list of sub-item results come straight from the service's
            // out parameters.
            new Server.CoreService.UzivatelService().RestoreRecord(
                idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Provede pozadavek na provedeni requestu na serveru.
        /// </summary>
        /// <param name="request">request</param>
        /// <param name="response">response</param>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            // The response from the server's ExecRecord is passed back unchanged.
            new Server.CoreService.UzivatelService().ExecRecord(request, out response);
        }

        /// <summary>
        /// Vrati EditRecord pro dany zaznam dany podle id
        /// </summary>
        /// <param name="id">idRecord</param>
        /// <param name="idUzivatel">idUzivatel</param>
        /// <param name="history">jestli se nejedna o history data</param>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The record is fetched from the server service, then passed through the
            // GetEditRecordSpecial hook before it is returned.
            EditRecord editRecord = new Server.CoreService.UzivatelService().GetEditRecord(id, idUzivatel, history);
            return this.GetEditRecordSpecial(editRecord);
        }

        /// <summary>
        /// Vrati kolekci zaznamu specifickych pro tuto agendu podle kolekce id.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Unlike the other data methods, this one loads the records through UzivatelClient
            // rather than UzivatelService.
            return new BRILAVIO.BriroVio.Client.Core.UzivatelClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Vrati EditRecord pro Browser Record. ListRecord predpoklada ze ma vracet null pokud nenajde zaznam.
        /// </summary>
        /// <param name="listRecord"></param>
        /// <returns>null pokud editRecord nenasel</returns>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null list row gives a null record, as the contract of the method requires.
            if (listRecord == null)
                return null;
            // The record is built from the row id, the change time and the name of whoever made
            // the change, with an empty Guid as the fourth argument. The CasZmeny value is unboxed
            // to DateTime, so this step needs that column to be present and non-null.
            EditRecord editRecord = new BRILAVIO.BriroVio.Client.Core.Uzivatel(
                listRecord.IdRecord,
                (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                System.Guid.Empty,
                (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
                false);
            // The extension hook may replace the record, so its return value is assigned back
            // before the image index is copied from the row.
            editRecord = this.GetEditRecordFromListRecordExtentd(listRecord, editRecord);
                    editRecord.ImageIndex = listRecord.GetImageIndex();
            // Each column is copied separately. When the row lacks the column, the
            // KeyNotFoundException is swallowed and that property keeps its default, so a grid
            // showing only some columns still yields a partial record. Other exceptions, such as a
            // failed cast, are not caught.
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Jmeno = (String)listRecord.GetColValue(PropertyAlias("Jmeno"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Login = (String)listRecord.GetColValue(PropertyAlias("Login"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Password = (String)listRecord.GetColValue(PropertyAlias("Password"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).PasswordCheck = (String)listRecord.GetColValue(PropertyAlias("PasswordCheck"));
            }
            catch (KeyNotFoundException) { }
            // The value is unboxed to a non-nullable Boolean, so a null in this column throws
            // instead of being skipped.
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Overovani_NT = (Boolean)listRecord.GetColValue(PropertyAlias("Overovani_NT"));
            }
            catch (KeyNotFoundException) { }
            // The validity dates are cast to DateTime?, so a null column value is kept as an empty
            // date.
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).PlatnostOd = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostOd"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).PlatnostDo = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostDo"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Poznamka = (String)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).AutoLogin = (Boolean)listRecord.GetColValue(PropertyAlias("AutoLogin"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                (editRecord as BRILAVIO.BriroVio.Client.Core.Uzivatel).Blokace = (Boolean)listRecord.GetColValue(PropertyAlias("Blokace"));
            }
            catch (KeyNotFoundException) { }
            return editRecord;
        }

        /// <summary>
        /// vrati popisne ID daneho objektu 
        /// </summary>
        /// <returns></returns>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is just the Jmeno column. SpecialDescription then gets the chance to
            // adjust it.
            String strDescription = string.Format("{0}",
                (String)listRecord.GetColValue(PropertyAlias("Jmeno")));
            return SpecialDescription(listRecord, strDescription);
        }

        /// <summary>
        /// vrati novy zaznam
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            // Each new user receives a freshly generated Guid as its id.
            BRILAVIO.BriroVio.Client.Core.Uzivatel uzivatel = new BRILAVIO.BriroVio.Client.Core.Uzivatel(
                Guid.NewGuid());
            uzivatel = (BRILAVIO.BriroVio.Client.Core.Uzivatel)GetNewRecordSpecial(uzivatel);
            // The changed state is cleared after the GetNewRecordSpecial hook has run, so any
            // values the hook set are part of the record's starting state.
            uzivatel.SetChangedFalse();
            return uzivatel;
        }



    }
}
