/*
 * Supplies the shared Agenda machinery with everything specific to roles: resource captions, a
 * check on the validity range, new and loaded Role records, conversion of a list row into a
 * record, editor controls per column, and the server operations. Every member is an override, so
 * the base class reaches role data only through these methods. Each server operation creates a
 * fresh RoleClient instead of holding one. Records read from a list row are filled from the row's
 * columns without a server call, so they hold only what the list shows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Agenda rolí (Role): název, platnost a poznámka; uživatelé role a její práva k agendám
    /// jsou datové balíčky sUzivatele a AgendaPravo na záložkách formuláře.
    /// </summary>
    public class AgendaRole : Agenda
    {
        /// <summary>
        /// The base receives the role agenda code, zero and a plain list control type;
        /// ConstructorExtend runs only after the base constructor has finished.
        /// </summary>
        public AgendaRole() : base(KodAgenda.Role, 0, ListControlType.List)
        {
            ConstructorExtend();
        }

        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Role"); }
        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Role"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Role"); }

        /// <summary>
        /// Platnost od nesmí být po platnosti do (stejné pravidlo jako u uživatele).
        /// </summary>
        public override bool ValidateRecord(EditRecord record)
        {
            // The cast throws InvalidCastException for any record that is not a Role, so only
            // records this agenda created or loaded may be passed.
            Role role = (Role)record;
            // The check applies only when both dates are set, so an open start or end always
            // passes; equal values also pass, because only a strictly later start fails.
            if (role.PlatnostOd != null && role.PlatnostDo != null && role.PlatnostOd.Value > role.PlatnostDo.Value)
            {
                // The message box is modal, and returning false after it is dismissed rejects the
                // record.
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_UserRole_ValidFromTo"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        public override EditRecord GetNewRecord()
        {
            // The new record gets a fresh Guid, and the result of GetNewRecordSpecial is cast back
            // to Role, so that call must return a Role.
            Role role = (Role)GetNewRecordSpecial(new Role(Guid.NewGuid()));
            // Unlike the other agendas, the role agenda resets the changed state after
            // GetNewRecordSpecial has run, so the record starts unmodified.
            role.SetChangedFalse();
            return role;
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Loads the record from the server; the history flag is passed through unchanged, and
            // GetEditRecordSpecial post-processes the result.
            return GetEditRecordSpecial(new RoleClient().GetEditRecord(id, idUzivatel, history));
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // CasZmeny and Zmenil are required: unlike the optional columns below, a missing
            // column throws here, and casting a null CasZmeny to DateTime also throws.
            Role role = new Role(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            role = (Role)GetEditRecordFromListRecordExtentd(listRecord, role);
            role.ImageIndex = listRecord.GetImageIndex();
            // Each optional column has its own try, so a list layout without that column leaves
            // the property at its default while the others still fill; only KeyNotFoundException
            // is caught, and a value of the wrong type still throws.
            try { role.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); }
            catch (KeyNotFoundException) { }
            try { role.PlatnostOd = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostOd")); }
            catch (KeyNotFoundException) { }
            try { role.PlatnostDo = (DateTime?)listRecord.GetColValue(PropertyAlias("PlatnostDo")); }
            catch (KeyNotFoundException) { }
            try { role.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }
            return role;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is read without a catch, so a list that lacks that column throws here.
            return SpecialDescription(listRecord, (string)listRecord.GetColValue(PropertyAlias("Nazev")));
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new RoleClient().GetEditRecords(idRecords); }
        protected override void DeleteById(Guid id, Guid idUzivatel) { new RoleClient().DeleteById(id, idUzivatel); }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new RoleClient().ExecRecord(request, out response); }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new RoleClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The lookup matches the exact, case-sensitive name of a public property on Role; an
            // unknown name gives hasProperty false and null rather than an exception.
            PropertyInfo propertyInfo = typeof(Role).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            return hasProperty ? propertyInfo.GetValue(editRecord, null) : null;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            // Unknown aliases leave result null, and that null is still handed to
            // UpdateControlSpecial.
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "PlatnostOd":
                case "PlatnostDo":
                    result = new DateEdit();
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
            }
            // The control is named after its column alias, so it can be found by column.
            if (result != null) result.UserControl.Name = aliasColumn;
            return UpdateControlSpecial(result, aliasColumn);
        }
    }
}
