/*
 * Connects the person records to the generic agenda framework: it supplies the edit controls, grid
 * editors and forms for each person column, and sends all reads, deletes, restores and executions
 * to an OsobaClient. The base class drives the flow by calling these overrides. CreateControl
 * builds a control for a column and always passes it through UpdateControlSpecial last. Records
 * reach the forms either from the service through GetEditRecord or from a list row through
 * GetEditRecordFromListRecord. ValidateRecord is the only check made before a record is accepted,
 * and it tests just the PIN.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.BaseObjects;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using System.Reflection;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Agenda Osoba
    /// </summary>
    [Serializable]
    public class AgendaOsoba : Agenda
    {
        #region "Constructor" 

        /// <summary>
        /// konstruktor AgendaOsoba
        /// </summary>
        public AgendaOsoba()
            : base(KodAgenda.AgendaOsoba, 53, ListControlType.ListView)
        {
            // Runs after the base constructor has received the agenda code, the number 53 and the
            // list-view control type.
            ConstructorExtend();
        }

        #endregion "Constructor"

        #region IAgendaSpecial

        /// <summary>
        /// Builds grid-cell editors for columns whose stored value is a small integer, so the grid
        /// shows a localized caption instead of the number; every other column gets null from the
        /// default branch.
        /// </summary>
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem result = null;
            switch (aliasColumn)
            {
                // Sex is stored as 0, 1 or 2 and mapped to localized captions in that order; the
                // image index -1 in each item means no image is drawn.
                case PropertySpecialChar.Pohlavi:
                    var comboboxPohlavi = new RepositoryItemImageComboBox();
                    comboboxPohlavi.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    comboboxPohlavi.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
				        { new DevExpress.XtraEditors.Controls.ImageComboBoxItem(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaOsoba_Pohlavi_Nedefinovano"), 0, -1), 
				          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaOsoba_Pohlavi_Muz"), 1, -1),
				          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaOsoba_Pohlavi_Zena"), 2, -1)});
                    result = comboboxPohlavi;
                    break;

                // Status is stored as 0 or 1 and mapped to two localized captions; as with sex,
                // ShowDropDown.Never is set, so a click on the cell does not open the list.
                case PropertySpecialChar.Status:
                    var combobox = new RepositoryItemImageComboBox();
                    combobox.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    combobox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
				        { new DevExpress.XtraEditors.Controls.ImageComboBoxItem(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaOsoba_Status_Nepritomen"), 0, -1), 
				          new DevExpress.XtraEditors.Controls.ImageComboBoxItem(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaOsoba_Status_Pritomen"), 1, -1)});
                    result = combobox;
                    break;

                default:
                    break;
            }
            return result;

        }

        /// <summary>
        /// Runs after CreateControl has set its defaults, so any value assigned here replaces the
        /// one set there. If the column is unknown, resultControl may be null, and the default
        /// branch returns it untouched without dereferencing it.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                // These settings overwrite CreateControl's choices for the same control, so the
                // final organization-structure editor draws item images and has system delete
                // turned off.
                case PropertySpecialChar.OrganizacniStruktura:
                    var transferEdit = resultControl.UserControl as TransferEdit;
                    transferEdit.ListKodAgenda = new List<KodAgenda>() { KodAgenda.AgendaOrganizacniStruktura };
                    transferEdit.DrawItemImage = true;
                    transferEdit.EnableDeleteSystem = false;
                    break;

                // The regex mask lets the user type 1 to 4 digits and shows them as asterisks.
                // CheckPIN still requires exactly 4, so a 3-digit PIN gets through the mask but is
                // rejected on save.
                case PropertySpecialChar.PIN:
                    ((resultControl.UserControl as TextEdit).Properties).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    ((resultControl.UserControl as TextEdit).Properties).Mask.EditMask = "[0-9]{1,4}";
                    ((resultControl.UserControl as TextEdit).Properties).Mask.UseMaskAsDisplayFormat = true;
                    ((resultControl.UserControl as TextEdit).Properties).PasswordChar = '*';
                    break;

                default:
                    break;
            }

            return resultControl;
        }

        /// <summary>
        /// Every person record opens in the shared object edit form, which receives the agenda and
        /// the last history record.
        /// </summary>
        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return (frmEdit)new frmEditObjekt(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// ShowAgenda passes this agenda to the shared object list form, while GetFormList below
        /// passes the caller's agenda together with a list condition.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            return new frmListObjekt(this, showState, startingLayoutId);
        }

        /// <summary>
        /// Returning false stops the record from being accepted; the user first sees a localized
        /// message box with the PIN field's caption placed into the validation text. The cast
        /// assumes that the record is an Osoba.
        /// </summary>
        public override bool ValidateRecord(EditRecord record)
        {
            var current = record as BRILAVIO.BriroVio.Client.Base.Osoba;
            if (!CheckPIN(current.PIN))
            {
                var propertyName = global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Osoba_PIN");
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Echo_Validation_AgendaItemNotValid"), propertyName), global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The PIN must be exactly four characters that parse as an Int32. "0123" passes, "123"
        /// fails the length test, and "12a4" fails the parse.
        /// </summary>
        private bool CheckPIN(string pin)
        {
            if (string.IsNullOrEmpty(pin))
                return false;
            if (pin.Length != 4)
                return false;
            int test = 0;
            return Int32.TryParse(pin, out test);
        }

        /// <summary>
        /// Every new person starts out attached to the root of the organization structure, which is
        /// fetched from the agenda registered under AgendaOrganizacniStruktura.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            var record = result as BRILAVIO.BriroVio.Client.Base.Osoba;
            record.OrganizacniStruktura = (GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.AgendaOrganizacniStruktura) as AgendaOrganizacniStruktura).GetRoot();
            return record;
        }

        /// <summary>
        /// Uses the same list form as ShowAgenda, but takes the agenda from the parameter and
        /// narrows the list with listCondition.
        /// </summary>
        public override frmList GetFormList(Agenda agenda, ListFormShowState listFormShowState, string listCondition)
        {
            return new frmListObjekt(agenda, listFormShowState, listCondition);
        }

        /// <summary>
        /// Looks up a public property by its exact name, for example "Prijmeni", and reads it from
        /// the record. hasProperty tells the caller apart a property that is missing from one whose
        /// value is null.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            var current = editRecord as BRILAVIO.BriroVio.Client.Base.Osoba;
            // The lookup uses the Osoba type itself rather than the runtime type of editRecord, so
            // only properties declared on or inherited by Osoba are found.
            Type currentType = typeof(BRILAVIO.BriroVio.Client.Base.Osoba);

            PropertyInfo result = currentType.GetProperty(propertyName);
            hasProperty = (result != null);
            if (!hasProperty)
                return null;
            // The second argument is null because the property is read without indexer arguments.
            return result.GetValue(current, null);
        }
        #endregion IAgendaSpecial

        /// <summary>
        /// Creates a fresh edit control for a person column, named after the column alias. Length
        /// limits follow the column: 100 for names and address lines, 30 for titles, account,
        /// symbols, postcode and house number, 10 for the personal numbers and bank code, 4 for the
        /// PIN and 4000 for the note.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;
            RepositoryItem repository = null;
            switch (aliasColumn)
            {
                case PropertySpecialChar.Jmeno:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                case PropertySpecialChar.Poznamka:
                    resultControl = new MemoEdit();
                    (resultControl.UserControl as MemoEdit).Name = aliasColumn;
                    (resultControl.UserControl as MemoEdit).Properties.MaxLength = 4000;
                    break;
                case PropertySpecialChar.Prijmeni:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                case PropertySpecialChar.PrijmeniRodne:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                case PropertySpecialChar.TitulPred:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.TitulZa:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                // AllowNullInput lets the user clear the birth date, which matches the nullable
                // DatumNarozeni that GetEditRecordFromListRecord reads.
                case PropertySpecialChar.DatumNarozeni:
                    resultControl = new DateEdit();
                    (resultControl.UserControl as DateEdit).Name = aliasColumn;
                    (resultControl.UserControl as DevExpress.XtraEditors.DateEdit).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;
                case PropertySpecialChar.RodneCislo:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 10;
                    break;
                case PropertySpecialChar.OsobniCislo:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 10;
                    break;
                // Items and SmallImages are copied from whatever repository GetRepository returns
                // for this column. Here SingleClick is set, so unlike the grid cell the list opens
                // when the user clicks the field. The cast assumes that the repository is an image
                // combo box.
                case PropertySpecialChar.Pohlavi:
                    repository = GetRepository(aliasColumn);
                    resultControl = new ImageComboBoxEdit();
                    (resultControl.UserControl as ImageComboBoxEdit).Name = aliasColumn;
                    (resultControl.UserControl as ImageComboBoxEdit).Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                    (resultControl.UserControl as ImageComboBoxEdit).Properties.Items.AddRange((repository as RepositoryItemImageComboBox).Items);
                    (resultControl.UserControl as ImageComboBoxEdit).Properties.SmallImages = (repository as RepositoryItemImageComboBox).SmallImages;
                    break;
                // MaxLength 4 works together with the regex mask added in UpdateControlSpecial.
                case PropertySpecialChar.PIN:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 4;
                    break;
                // The picker is limited to the organization-structure agenda and follows the
                // editable state for its buttons and read-only flag. UpdateControlSpecial later
                // overrides DrawItemImage and EnableDeleteSystem.
                case PropertySpecialChar.OrganizacniStruktura:
                    resultControl = new TransferEdit();
                    (resultControl.UserControl as TransferEdit).Name = aliasColumn;
                    (resultControl.UserControl as TransferEdit).ListKodAgenda = new List<KodAgenda>() { KodAgenda.AgendaOrganizacniStruktura };
                    (resultControl.UserControl as TransferEdit).AcceptEditAbleSettingForButtonsEnabled = true;
                    (resultControl.UserControl as TransferEdit).AcceptEditAbleSettingForReadOnly = true;
                    (resultControl.UserControl as TransferEdit).ButtonAgendaVisibleAlways = false;
                    (resultControl.UserControl as TransferEdit).DrawItemImage = false;
                    (resultControl.UserControl as TransferEdit).EnableDeleteSystem = true;
                    break;
                case PropertySpecialChar.CisloUctu:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.KodBanky:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 10;
                    break;
                case PropertySpecialChar.VariabilniSymbol:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.SpecifickySymbol:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.Ulice:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                case PropertySpecialChar.Obec:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                case PropertySpecialChar.PSC:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.CisloPopisne:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 30;
                    break;
                case PropertySpecialChar.Stat:
                    resultControl = new TextEdit();
                    (resultControl.UserControl as TextEdit).Name = aliasColumn;
                    (resultControl.UserControl as TextEdit).Properties.MaxLength = 100;
                    break;
                // Columns not listed here, such as Status, get no control, and null is passed on.
                default:
                    break;
            }
            // Every branch ends here, so UpdateControlSpecial always has the last word on a
            // control's settings.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Osoba");
        }

        protected override string GetPresentCaption()
        {
            return global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Osoba");
        }

        protected override string GetPresentCaptionRecord()
        {
            return global::BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Osoba");
        }

        /// <summary>
        /// Each service method creates its own OsobaClient, so no connection state is shared
        /// between calls or kept on the agenda.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            var world = new OsobaClient();
            world.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            var world = new OsobaClient();
            world.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            var world = new OsobaClient();
            world.ExecRecord(request, out response);
        }

        /// <summary>
        /// The record loaded from the service goes through GetEditRecordSpecial before it is
        /// returned, whereas GetEditRecords below returns the service's list as it is.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            var world = new OsobaClient();
            EditRecord result = world.GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            var world = new OsobaClient();
            return world.GetEditRecords(idRecords);
        }

        /// <summary>
        /// Builds an Osoba from a grid row without calling the service. The change time and the
        /// changed-by columns are required, because they are cast directly and no catch surrounds
        /// them; every other column is optional.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // The identifier, change time and changed-by name come from the row. Guid.Empty and
            // false are passed as the third and fifth constructor arguments.
            EditRecord databaseRecord = new BRILAVIO.BriroVio.Client.Base.Osoba(listRecord.IdRecord,
                                            (DateTime)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.CasZmeny)),
                                            Guid.Empty,
                                            (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Zmenil)),
                                            false);

            // The extension hook runs before the person fields are copied, so a value it sets on
            // one of those properties is overwritten when that column is present in the row.
            databaseRecord = (BRILAVIO.BriroVio.Client.Base.Osoba)(GetEditRecordFromListRecordExtentd(listRecord, databaseRecord));

            ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).ImageIndex = listRecord.GetImageIndex();

            // Each column sits in its own try block, so a column missing from the row's layout
            // leaves only that property at its default while the rest are still copied. Only
            // KeyNotFoundException is caught, and a failed cast still propagates.
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Jmeno = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Jmeno));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Prijmeni = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Prijmeni));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).PrijmeniRodne = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.PrijmeniRodne));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).TitulPred = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.TitulPred));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).TitulZa = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.TitulZa));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).DatumNarozeni = (DateTime?)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.DatumNarozeni));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).RodneCislo = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.RodneCislo));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).OsobniCislo = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.OsobniCislo));
            }
            catch (KeyNotFoundException)
            {
            }
            // Sex is unboxed to int, so the row must hold a boxed Int32; DatumNarozeni above uses
            // DateTime?, so a null value there becomes null.
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Pohlavi = (int)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Pohlavi));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).PIN = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.PIN));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).CisloUctu = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.CisloUctu));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).KodBanky = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.KodBanky));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).VariabilniSymbol = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.VariabilniSymbol));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).SpecifickySymbol = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.SpecifickySymbol));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Ulice = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Ulice));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Obec = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Obec));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).PSC = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.PSC));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).CisloPopisne = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.CisloPopisne));
            }
            catch (KeyNotFoundException)
            {
            }
            try
            {
                ((BRILAVIO.BriroVio.Client.Base.Osoba)databaseRecord).Stat = (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Stat));
            }
            catch (KeyNotFoundException)
            {
            }
            // The returned record carries whichever of the 21 optional columns the row contained.
            return databaseRecord;
        }

        /// <summary>
        /// The description puts the surname first: row values "Doe" and "Jan" give "Doe Jan".
        /// Neither column is guarded here, and a null value is formatted as an empty string, which
        /// leaves a leading or trailing space. SpecialDescription then gets the final say on the
        /// text.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = String.Format("{0} {1}", (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Prijmeni)), (string)listRecord.GetColValue(PropertyAlias(PropertySpecialChar.Jmeno)));
            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Creates a person with a new Guid, applies the default organization structure, and then
        /// marks the record as unchanged.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            EditRecord result = new BRILAVIO.BriroVio.Client.Base.Osoba(Guid.NewGuid());

            // SetChangedFalse has to come after GetNewRecordSpecial so that the default root
            // assignment made there is covered by the reset.
            result = GetNewRecordSpecial(result);
            ((BRILAVIO.BriroVio.Client.Base.Osoba)result).SetChangedFalse();

            return result;
        }
    }
}
