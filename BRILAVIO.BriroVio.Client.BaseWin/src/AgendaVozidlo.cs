/*
 * Supplies the Vozidlo agenda: grid repositories, editor controls, edit and list forms,
 * validation, and the mapping between list rows and Vozidlo records. Every data call is forwarded
 * to a newly created VozidloClient. Editors are built in CreateControl and then adjusted by
 * UpdateControlSpecial; its settings are applied second, so they win for OrganizacniStruktura. New
 * records get OrganizacniStruktura set to the root of the agenda registered for
 * KodAgenda.Organizacni_struktura before SetChangedFalse is called. ValidateRecord accepts a
 * record only when its PIN is exactly four characters that Int32.TryParse accepts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Base;
using System.Reflection;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraEditors.Controls;
namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Třída reprezentuje agendu Vozidlo
    /// </summary>
    public class AgendaVozidlo : Agenda
    {
        /// <summary>
        /// Only the Status column gets a repository. It is an image combo whose drop-down is never
        /// shown, mapping the stored values 0 and 1 to two localized texts with no image (index
        /// -1). Any other alias returns null.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem result = null;

            switch (aliasColumn)
            {
                case "Status":
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaVozidlo_Status_Nepritomen"),  0, -1),
            new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaVozidlo_Status_Pritomen"),    1, -1)});
                    break;
            }

            return result;
        }
        
        /// <summary>
        /// Runs on the control that CreateControl has just configured. For OrganizacniStruktura it
        /// overwrites two earlier settings: DrawItemImage goes from false to true and
        /// EnableDeleteSystem from true to false, so changing those two values only in
        /// CreateControl has no effect. Other aliases pass through untouched, including the null
        /// control returned for an unknown alias.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {

            switch (aliasColumn)
            {
                case "OrganizacniStruktura":
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.Organizacni_struktura };
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = true;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = false;
                    break;
                case "PIN":
                    ((TextEdit)resultControl.UserControl).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    ((TextEdit)resultControl.UserControl).Properties.Mask.EditMask = "[0-9]{1,4}";
                    ((TextEdit)resultControl.UserControl).Properties.Mask.UseMaskAsDisplayFormat = true;
                    ((TextEdit)resultControl.UserControl).Properties.PasswordChar = '*';
                    break;

            }

            return resultControl;

        }
        
        /// <summary>
        /// Získá okno editace
        /// </summary>
        /// <param name="agenda">Agenda podle níž se má postupovat</param>
        /// <returns>Formulář pro editaci</returns>
        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            // Editing uses frmEditObjekt, which receives both the agenda and the last history
            // record.
            frmEdit result = new frmEditObjekt(agenda, lastHistoryRecord);
            return result;
        }

        /// <summary>
        /// Every new record starts under the root returned by the agenda registered for
        /// KodAgenda.Organizacni_struktura; the cast throws if that registration is not an
        /// AgendaOrganizacniStruktura. GetNewRecord calls this before SetChangedFalse.
        /// </summary>
        protected override EditRecord GetNewRecordSpecial(EditRecord result)
        {
            ((Vozidlo)result).OrganizacniStruktura = ((AgendaOrganizacniStruktura)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Organizacni_struktura)).GetRoot();
            return result;
        }
        
        
        /// <summary>
        /// Zobraí agendu
        /// </summary>
        /// <param name="showState">Stav jakým má být agenda zobrazena</param>
        /// <param name="startingLayoutId">Guid rozvržení nastaveného jako defaultní pro tuto agendu</param>
        /// <returns>Objekt s informací o podrobnostech zobrazení</returns>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            // Returns a frmListObjekt, typed as object, built from this agenda, the show state and
            // the layout id.
            return new frmListObjekt(this, showState, startingLayoutId);
        }
                
        /// <summary>
        /// Validace hodnot zadaných u prvku
        /// </summary>
        /// <param name="record">Objekt prvku k validaci</param>
        /// <returns>Stav validace</returns>
        public override bool ValidateRecord(EditRecord record)
        {
            // Only the PIN is checked. On failure an OK box with an exclamation icon shows the
            // localized validation template with the PIN field name inserted, and then false is
            // returned.
            Vozidlo vozidlo = (Vozidlo)record;

            if (!CheckPIN(vozidlo.PIN))
            {
                XtraMessageBox.Show(String.Format(ResourceManager.ObjectRM.GetString("Echo_Validation_AgendaItemNotValid"),
                                    ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Vozidlo_PIN")),
                                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Worked cases: null or "" fails; "123" and "12345" fail on length; "1234" and "0007"
        /// pass; "12a4" fails TryParse. Default integer parsing also accepts a leading sign or
        /// surrounding spaces, so "-123" passes too; the editor's digit mask is what keeps typed
        /// input to digits.
        /// </summary>
        private bool CheckPIN(string pin)
        {
            if (String.IsNullOrEmpty(pin))
            {
                return false;
            }

            if (pin.Length != 4)
            {
                return false;
            }

            // numberT is only an out target; the parsed number is discarded and just the success
            // flag is returned.
            int numberT = 0;

            return Int32.TryParse(pin, out numberT);
        }
        
        public override frmList GetFormList(Agenda agenda, ListFormShowState listFormShowState, string listCondition)
        {
            // Uses the frmListObjekt overload that takes a list condition string instead of a
            // layout id.
            return new frmListObjekt(agenda, listFormShowState, listCondition);
        }
        /// <summary>
        /// Kontruktor 
        /// </summary>
        public AgendaVozidlo()
            : base(KodAgenda.Vozidla, 60, ListControlType.ListView)
        {
            // ConstructorExtend runs after the base has received KodAgenda.Vozidla, 60 and
            // ListView.
            ConstructorExtend();
        }
            
        #region Doménové metody

        /// <summary>
        /// Same reflection lookup as in AgendaPracovniJednotka, bound to Vozidlo: a missing
        /// property gives null with hasProperty false, and a record of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Vozidlo editrecordInstance = (Vozidlo)editRecord;
            PropertyInfo pInfo = typeof(Vozidlo).GetProperty(propertyName);
            
            hasProperty = pInfo != null;

            if (!hasProperty)
            {
                return null;
            }

            return pInfo.GetValue(editrecordInstance, null);
        }
        
        /// <summary>
        /// Five aliases get editors. SPZ is limited to 30 characters, TovarniZnacka to 100, PIN to
        /// 4 and Poznamka to 4000, and OrganizacniStruktura gets a TransferEdit restricted to the
        /// organization-structure agenda code. Unknown aliases yield null, which
        /// UpdateControlSpecial returns unchanged.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;

            switch (aliasColumn)
            {
                case "SPZ":
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 30;
                    break;
                case "Poznamka":
                    resultControl = new MemoEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;
                case "TovarniZnacka":
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "PIN":
                    resultControl = new TextEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 4;
                    break;
                case "OrganizacniStruktura":
                    resultControl = new TransferEdit();
                    resultControl.UserControl.Name = aliasColumn;
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda>() { KodAgenda.Organizacni_struktura };
                    ((ComboBoxEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((ComboBoxEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    break;
            }

            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Vozidlo");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Vozidlo");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Vozidlo");
        }
                
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Each data operation creates its own VozidloClient; no client is kept between calls.
            new VozidloClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new VozidloClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new VozidloClient().ExecRecord(request, out response); 
        }
        
        /// <summary>
        /// Získá prvek
        /// </summary>
        /// <param name="id">Id požadovaného prvku</param>
        /// <param name="idUzivatel">Id uživatele</param>
        /// <param name="history">Příznak, zda se má vracet historická verze</param>
        /// <returns>Objekt s parametry prvku</returns>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new VozidloClient().GetEditRecord(id, idUzivatel, history);
            
            // The fetched record passes through GetEditRecordSpecial, which this class does not
            // override, before it is returned.
            return GetEditRecordSpecial(result);
        }
        
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new VozidloClient().GetEditRecords(idRecords);
        }
        
        /// <summary>
        /// Získání prvku na základě položky pro výpis sestavy
        /// </summary>
        /// <param name="listRecord">Informace o prvku pro výpis sestav</param>
        /// <returns>Objekt s parametry prvku</returns>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row yields null instead of an exception.
            if (listRecord == null)
            {
                return null;
            }

            // CasZmeny and Zmenil are required: a missing column or a failed DateTime unbox throws
            // here, before any optional field is read.
            EditRecord result = new Vozidlo(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            
            // The hook may return a different record; the casts below require it to still be a
            // Vozidlo.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();

            // SPZ, Poznamka, TovarniZnacka and PIN are each optional on their own. A
            // KeyNotFoundException from a missing column is swallowed and only that property stays
            // at its default, so a row with SPZ but no PIN still maps.
            try
            {
                ((Vozidlo)result).SPZ = (string)listRecord.GetColValue(PropertyAlias("SPZ"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
            try
            {
                ((Vozidlo)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
            try
            {
                ((Vozidlo)result).TovarniZnacka = (string)listRecord.GetColValue(PropertyAlias("TovarniZnacka"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
            try
            {
                ((Vozidlo)result).PIN = (string)listRecord.GetColValue(PropertyAlias("PIN"));
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }

            return result;
        }
        
        /// <summary>
        /// Vrací popis prvku do administrativních operací
        /// </summary>
        /// <param name="listRecord">ListRecord objekt ze kterého se získává informace o prvku</param>
        /// <returns>Popis prvku</returns>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // SPZ alone forms the description and must be present: a missing column throws, and a
            // null value formats as an empty string.
            string result = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("SPZ")));

            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Vrací nový prvek
        /// </summary>
        /// <returns>Nový objekt</returns>
        public override EditRecord GetNewRecord()
        {
            // A new Guid gives the record its identity; GetNewRecordSpecial then assigns the root
            // OrganizacniStruktura.
            Vozidlo result = new Vozidlo(Guid.NewGuid());

            result = (Vozidlo)GetNewRecordSpecial(result);
            
            // Called after the root has been assigned, so that assignment comes before the reset.
            result.SetChangedFalse();
            
            return result;
        }

        #endregion
    }
}
