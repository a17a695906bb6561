/*
 * Provides the journal agenda to the shared Agenda machinery. Journal records are loaded and shown
 * here, and editing opens frmEditZurnal. The numeric Operace and Oblast columns are shown through
 * image combo boxes. The list repository and the edit control for those columns share the same
 * items, so a value shows under the same name in both places. Oblast is matched against the codes
 * of all registered agendas, and Operace against positions in the operace array.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Agenda žurnálu (Zurnal): operace nad záznamem agendy (Oblast); záznamy jen čte,
    /// frmEditZurnal z nich obnoví smazaný záznam.
    /// </summary>
    public class AgendaZurnal : Agenda
    {
        /// <summary>
        /// Operace žurnálu v pořadí jejich hodnot od 1 (3 = smazání, které frmEditZurnal obnoví).
        /// </summary>
        private static readonly string[] operace = { "I", "U", "D", "R", "LI", "LO" };

        /// <summary>
        /// The agenda registers under KodAgenda.Zurnal with a plain list control.
        /// </summary>
        public AgendaZurnal() : base(KodAgenda.Zurnal, 0, ListControlType.List)
        {
            ConstructorExtend();
        }

        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            // Records open in frmEditZurnal, which works on both current and history records.
            return new frmEditZurnal(agenda, lastHistoryRecord);
        }

        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Zurnal"); }
        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Zurnal"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Zurnal"); }

        public override EditRecord GetNewRecord()
        {
            // The new record gets a fresh Guid and goes through GetNewRecordSpecial like the other
            // agendas.
            return GetNewRecordSpecial(new Zurnal(Guid.NewGuid()));
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new ZurnalClient().GetEditRecord(id, idUzivatel, history));
        }

        /// <summary>
        /// Záznam, jehož se operace týká (IdZaznam), v seznamu není; záznam se načte ze serveru.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // Each row costs one server round trip as the current user, always without history.
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // A journal row is described by PopisZaznam instead of a name; a list without that
            // column throws.
            return SpecialDescription(listRecord, (string)listRecord.GetColValue(PropertyAlias("PopisZaznam")));
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new ZurnalClient().GetEditRecords(idRecords); }
        protected override void DeleteById(Guid id, Guid idUzivatel) { new ZurnalClient().DeleteById(id, idUzivatel); }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new ZurnalClient().ExecRecord(request, out response); }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new ZurnalClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Reflection lookup on Zurnal: an unknown name gives hasProperty false and null.
            PropertyInfo propertyInfo = typeof(Zurnal).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            return hasProperty ? propertyInfo.GetValue(editRecord, null) : null;
        }

        /// <summary>
        /// Operace a oblast se v seznamu ukazují názvem: operace z textů AgendaZurnal_Operace_*,
        /// oblast názvem agendy.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItemImageComboBox repo = null;
            // Only Operace and Oblast get a repository; any other alias returns null.
            switch (aliasColumn)
            {
                case "Operace":
                    repo = new RepositoryItemImageComboBox();
                    for (int i = 0; i < operace.Length; i++)
                        repo.Items.Add(new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaZurnal_Operace_" + operace[i]), i + 1, -1));
                    break;
                case "Oblast":
                    repo = new RepositoryItemImageComboBox();
                    // The values are the int codes of the agendas registered when the repository
                    // is built; an Oblast code with no registered agenda has no matching item.
                    foreach (Agenda agenda in GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.Agendy)
                        repo.Items.Add(new ImageComboBoxItem(agenda.PresentCaption, (int)agenda.KodAgenda, agenda.ImageIndex));
                    break;
            }
            return repo;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                case "Operace":
                case "Oblast":
                    result = new ImageComboBoxEdit();
                    ((ImageComboBoxEdit)result.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)GetRepository(aliasColumn)).Items);
                    break;
                case "PopisZaznam":
                    // PopisZaznam is a plain TextEdit with no length limit set.
                    result = new TextEdit();
                    break;
            }
            if (result != null) result.UserControl.Name = aliasColumn;
            return UpdateControlSpecial(result, aliasColumn);
        }
    }
}
