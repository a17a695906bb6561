/*
 * Form agenda for user records: it builds the editor controls and list repositories for each user
 * column, checks a record before it is saved, and shows server-side save errors as localized
 * messages. Every load, save, delete and restore is passed to a new UzivatelClient per call. When
 * NT authentication is on, the password fields are dropped from the required items and are not
 * compared on validation. The constructor subscribes to the application-wide EditRecordExecuted
 * event, so that saving the signed-in user's own record refreshes competence data. List rows are
 * turned back into Uzivatel records column by column, and any column the row lacks is skipped.
 */
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using ImageComboBoxEdit = BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit;
using DateEdit = BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit;
using MemoEdit = BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit;
using CheckEdit = BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    ///Formulářová agenda pro dlaždici <see cref="Dlazdice.ceoUzivatel"/>
    /// </summary>
    public class AgendaUzivatel : Agenda
    {
        protected override void ConstructorExtend()
        {
            // Called once from the constructor, so each instance adds its own handler to the
            // shared application manager event; the handler therefore sees every executed edit in
            // the application and has to filter them itself.
            AppManager.ObjectAM.EditRecordExecuted += ApplicationManager_EditRecordExecuted;
        }
        
        private void ApplicationManager_EditRecordExecuted(frmEdit sender, EditRecordExecutedEventArgs e)
        {
            // Ignore edits from other agendas; only user records can change the current user's
            // competences.
            if (e.Agenda.KodAgenda != KodAgenda.ceoUzivatel)
                return;
            // Only an edit of the record that belongs to the signed-in user matters; saving any
            // other user does nothing here.
            if (e.EditRecord.IdRecord != AppManager.ObjectAM.IdUser)
                return;

            AppManager.ObjectAM.CompetenceDataChange();

            //uživatel je načten v AgendaUzivatel.GetEditRecord/.GetNewRecord vždy nový, tudíž není potřeba ošetřovat collect zde
        }
               
        /// <summary>
        /// Obsluha chyby nastavení záznamu pro agendu
        /// Provádí se zde např. obsluha generování závažných chyb dle dat ze serveru
        /// </summary>
        /// <param name="record"></param>
        /// <param name="execTroubles"></param>
        /// <returns>Vrací true pokud byla chyba obsloužena a může se pokračovat dál, jinak false</returns>
        public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
        {
            // The cast assumes the server always sends UzivatelExecRecordTroubles for this agenda;
            // any other subtype throws InvalidCastException.
            UzivatelExecRecordTroubles uzivatelExecTroubles = (UzivatelExecRecordTroubles) execTroubles;
          
            //základní vyřešení závady (dodá 'ExecRecordTroublesDetail' ze serveru)
            string errorMessage = ResourceManager.ObjectRM.GetString(uzivatelExecTroubles.GetErrorDetail());
                       
            // At most one detail is put into the message, and a duplicate login name wins over
            // wrong characters: if both are set, only DuplicityLoginName fills the {0}
            // placeholder. If neither is set, the resource text is shown unformatted.
            if (!string.IsNullOrEmpty(uzivatelExecTroubles.DuplicityLoginName))
            {
                errorMessage = string.Format(errorMessage, uzivatelExecTroubles.DuplicityLoginName);
            }
            else if (!string.IsNullOrEmpty(uzivatelExecTroubles.WrongChars))
            {
                errorMessage = string.Format(errorMessage, uzivatelExecTroubles.WrongChars);
            }

            XtraMessageBox.Show(errorMessage, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            
            // Always false, so the caller never treats a user save problem as solved, even after
            // the message has been shown.
            return false;
        }

        /// <summary>
        /// Vrací konkrétní formulář formuláře nebo seznamu
        /// </summary>
        /// <param name="agenda">Agenda poskytující metody pro formulář</param>
        /// <param name="lastHistoryRecord"></param>
        /// <returns>Vrací konkrétní formulář ve formě <see cref="T:GlobalWin.frmEdit"/></returns>
        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditUzivatel(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// Provádí validaci dat v agendě
        /// </summary>
        /// <param name="record">Editovaný záznam agendy</param>
        /// <returns>True pokud je vše v pořádku, jinak false</returns>

        public override bool ValidateRecord(EditRecord record)
        {
            // Login is expected to be non-null here, since Contains is called on it directly.
            Uzivatel uzivatel = (Uzivatel)record;

            //Nutně ověřit, zda se nenachází \ a @

            if (uzivatel.Login.Contains(@"\"))
            {
                // Backslash and at-sign share the same resource message, and the first offending
                // character found ends validation.
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_User_LoginChar"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                return false;
            }

            if (uzivatel.Login.Contains(@"@"))
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_User_LoginChar"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                return false;
            }

            // Kontrola platnosti od-do

            DateTime? platnostOd = uzivatel.PlatnostOd;
            // Both dates are optional; the order check below runs only when both are set.
            DateTime? platnostDo = uzivatel.PlatnostDo;

            // Equal dates pass; only a start strictly later than the end fails, for example a
            // start one day after the end.
            if (platnostOd != null && platnostDo != null)
                if (platnostOd.Value > platnostDo.Value)
                {
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_UserRole_ValidFromTo"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    return false;
                }

            // Kontrola hesla 

            if (uzivatel.Overovani_NT == false && uzivatel.Password != uzivatel.PasswordCheck)
            {
                // The passwords are compared only without NT authentication, which matches
                // FilterRequiredItems hiding both password fields when NT is on.
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_User_Password"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                return false;
            }

            // Reached only when every check above has passed; each failing check shows its own
            // message and returns false at once.
            return true;
        }

        /// <summary>
        /// Vytvoří repository (ovládací prvek) pro zobrazení v seznamu 
        /// </summary>
        /// <param name="aliasColumn">Alias sloupce pro který je repozitory vytvářen</param>
        /// <returns>Vrací vytvořený repository</returns>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            // Any alias other than Overovani_NT gets no repository, so the method returns null for
            // it.
            RepositoryItem repo = null;

            switch (aliasColumn)
            {
                case "Overovani_NT":
                    // Displays the boolean column in the list as localized text with the drop-down
                    // disabled; image index -1 means no picture is shown.
                    repo = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)repo).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)repo).Items.AddRange(new ImageComboBoxItem[] 
                                                                        {
                                                                          new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaUzivatel_OverovaniNt_False"), false,  -1),
                                                                          new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaUzivatel_OverovaniNt_True"), true, -1)
                                                                        });
                    break;
            }

            return repo;
        }

        /// <summary>
        /// Password is excluded from grouping, sorting and filtering in the list; every other
        /// column allows all three.
        /// </summary>
        public override bool GetAllowGroup(string aliasColumn)
        {
            switch (aliasColumn)
            {
                //V seznamu v agendě Uzivatel z Setup App bylo možné sloupec "Password" seskupit.
                case "Password":
                    return false;

            }
            return true;
        }

        public override bool GetAllowSort(string aliasColumn)
        {
            switch (aliasColumn)
            {
                case "Password":
                    return false;
            }
            return true;
        }

        public override bool GetAllowFilter(string aliasColumn)
        {
            switch (aliasColumn)
            {
                case "Password":
                    return false;
            }
            return true;
        }

        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                // Both password editors mask their input with '*'; the cast assumes CreateControl
                // made a TextEdit for these aliases.
                case "Password":

                    ((TextEdit)resultControl.UserControl).Properties.PasswordChar = '*';
                    // Any alias not matched here is returned untouched, including a null control.
                    break;

                case "PasswordCheck":

                    ((TextEdit)resultControl.UserControl).Properties.PasswordChar = '*';
                    break;
            }
            return resultControl;
        }

        /// <summary>
        /// Provede skrytí Password, nebo PasswordCheck pokud je vybrána volba NT ověřování.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        protected override List<AgendaPrvekItem> FilterRequiredItems(List<AgendaPrvekItem> items, EditRecord record)
        {
            // With NT authentication on, a new list without the two password items is returned;
            // otherwise the same list instance comes back unchanged.
            return ((Uzivatel)record).Overovani_NT == true ? items.Where(item => item.AliasColumn != "Password" && item.AliasColumn != "PasswordCheck").ToList() : items;
        }

        #region základní metody

        /// <summary>
        /// Passes the agenda code, a numeric value and the list control type to the base Agenda,
        /// then runs ConstructorExtend to subscribe to the edit event.
        /// </summary>
        public AgendaUzivatel() : base(KodAgenda.ceoUzivatel, 54, ListControlType.ceoUzivatel)
        {
            ConstructorExtend();
        }

        #endregion

        #region specifické metody pro vstupní a výstupní data dané agendy

        /// <summary>
        /// Looks up a public property of Uzivatel by name through reflection. An unknown name sets
        /// hasProperty to false and returns null, so the caller can tell a missing property from a
        /// property whose value is null.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Uzivatel uzivatel = (Uzivatel)editRecord;
            PropertyInfo propertyInfo = typeof(Uzivatel).GetProperty(propertyName);
            hasProperty = (propertyInfo != null);

            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(uzivatel, null);
        }

        /// <summary>
        /// Zajišťuje vytvoření daného ovládacího prvku dle Agendního prvku a dodání dat do něj
        /// </summary>
        /// <param name="aliasColumn">Alias sloupce</param>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            //vytvoření dané instance pro zobrazení prvku
            IEditAble resultControl = null;

            //Přidání repositoru čí číselníků je-li to potřebné
            RepositoryItem repo = null;

            //vytvoření dané instance pro zobrazení prvku a dodání dat daného prvku
            switch (aliasColumn)
            {
                // Each case creates the editor for one column. An alias not listed leaves
                // resultControl null, and UpdateControlSpecial passes that null back to the
                // caller.
                case "Jmeno":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Login":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Password":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "PasswordCheck":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Overovani_NT":
                    // The form editor copies its items and images from the repository built for
                    // the same alias, so the form and the list show the same texts. Unlike the
                    // list, it opens on a single click so the value can be changed.
                    repo = GetRepository(aliasColumn);
                    resultControl = new ImageComboBoxEdit();
                    ((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)repo).Items);
                    ((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)repo).SmallImages;
                    break;
                case "PlatnostOd":
                    resultControl = new DateEdit();
                    ((DateEdit)resultControl.UserControl).Name = aliasColumn;
                    ((DateEdit)resultControl.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                    break;
                case "PlatnostDo":
                    resultControl = new DateEdit();
                    ((DateEdit)resultControl.UserControl).Name = aliasColumn;
                    ((DateEdit)resultControl.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                    break;
                case "Poznamka":
                    resultControl = new MemoEdit();
                    ((MemoEdit)resultControl.UserControl).Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;
                case "AutoLogin":
                    resultControl = new CheckEdit();
                    ((CheckEdit)resultControl.UserControl).Name = aliasColumn;
                    ((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Blokace":
                    resultControl = new CheckEdit();
                    ((CheckEdit)resultControl.UserControl).Name = aliasColumn;
                    ((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
            }
            //Nastaví speciální nastavení daného prvku
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        /// <summary>
        /// The three captions are plain resource lookups; a missing key yields whatever
        /// ResourceManager returns for it.
        /// </summary>
        protected override String GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Uzivatel");
        }
        protected override String GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Uzivatel");
        }
        protected override String GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Uzivatel");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // A new client is created for each call; no client instance is kept by the agenda.
            UzivatelClient client = new UzivatelClient();
            client.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, 
            out List<string> subItems)
        {
            // Defaults for the out values; the client call below overwrites both.
            restoreResult = default(ExecRestoreRecordResult);
            subItems = null;
            UzivatelClient client = new UzivatelClient();
            client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            UzivatelClient client = new UzivatelClient();
            // Sends the save request to the server; a failing response is later handled by
            // ExecRecordTroublesSolve.
            client.ExecRecord(request, out response);
        }

        #endregion

        #region inicializační metody
        
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            UzivatelClient client = new UzivatelClient();
            // The loaded record is passed through the GetEditRecordSpecial hook before being
            // handed to the form.
            EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(editRecord);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            UzivatelClient client = new UzivatelClient();
            // Loads several records in one client call; the hook used by GetEditRecord is not
            // applied here.
            return client.GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A missing list row yields no record rather than an exception.
            if (listRecord == null)
                return null;

            // records bez Zmechanizmu doplni jen IdRecord a ImageIndex
            EditRecord editRecord = new Uzivatel(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), 
                Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            
            // The extension hook may return another instance; the casts below assume it is still a
            // Uzivatel.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);

            // The image index comes from the list row, so the record keeps the icon it had in the
            // list.
            editRecord.ImageIndex = listRecord.GetImageIndex();

            // Each column is optional: a row without it raises KeyNotFoundException, which is
            // swallowed and leaves the property at its default. Other failures, such as a value of
            // the wrong type for the cast, are not caught.
            try { ((Uzivatel)editRecord).Jmeno = (string)listRecord.GetColValue(PropertyAlias("Jmeno")); }
            catch (KeyNotFoundException) { }

            try { ((Uzivatel)editRecord).Login = (string)listRecord.GetColValue(PropertyAlias("Login")); }
            catch (KeyNotFoundException) { }
            
            try { ((Uzivatel)editRecord).Password = (string)listRecord.GetColValue(PropertyAlias("Password")); }
            catch (KeyNotFoundException) { }
            try { ((Uzivatel)editRecord).PasswordCheck = (string)listRecord.GetColValue(PropertyAlias("PasswordCheck"));}
            catch (KeyNotFoundException) { }


            // The boolean columns Overovani_NT, AutoLogin and Blokace are unboxed directly, so
            // their list values must be bool.
            try { ((Uzivatel)editRecord).Overovani_NT = (bool)listRecord.GetColValue(PropertyAlias("Overovani_NT")); }
            catch (KeyNotFoundException) { }

            try { ((Uzivatel)editRecord).PlatnostOd = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostOd")); }
            catch (KeyNotFoundException) { }
            try { ((Uzivatel)editRecord).PlatnostDo = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostDo")); }
            catch (KeyNotFoundException) { }

            try { ((Uzivatel)editRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }

            try { ((Uzivatel)editRecord).AutoLogin = (bool)listRecord.GetColValue(PropertyAlias("AutoLogin")); }
            catch (KeyNotFoundException) { }

            try { ((Uzivatel)editRecord).Blokace = (bool)listRecord.GetColValue(PropertyAlias("Blokace")); }
            catch (KeyNotFoundException) { }

            return editRecord;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is the user's name alone. Here the Jmeno column is required, since a
            // missing key is not caught as it is in GetEditRecordFromListRecord.
            string description = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Jmeno")));
            return SpecialDescription(listRecord, description);
        }

        public override EditRecord GetNewRecord()
        {
            // A new record gets a new Guid at once, before the GetNewRecordSpecial hook runs.
            Uzivatel nz = new Uzivatel(Guid.NewGuid());
            nz = (Uzivatel)GetNewRecordSpecial(nz);
            // Resets the change flag after the hook has filled its defaults, so the new record
            // starts out unchanged.
            nz.SetChangedFalse();
            return nz;
        }
        #endregion
    }
}
