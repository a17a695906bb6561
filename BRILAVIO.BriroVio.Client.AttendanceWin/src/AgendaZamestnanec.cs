/*
 * Connects the employee agenda to the generic Agenda base. The constructor passes the agenda code,
 * the value 53 and a grid list type to the base. The overrides supply the list and edit forms and
 * send every data operation to a new ZamestnanecClient. Edit records from the service pass through
 * GetEditRecordSpecial. A list row becomes an edit record by reloading it from the service, not by
 * reading its columns. CreateControl returns null for every column, and property values come from
 * AgendaDochazkyHelper.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using ResourceManager = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Agenda zaměstnanců (osoby v docházce) nad ZamestnanecClient: seznam frmListZamestnanec se spočítanými
    /// hodnotami období a průchody, editace frmEditZamestnanec.
    /// </summary>
    public class AgendaZamestnanec : Agenda
    {
        public AgendaZamestnanec()
            : base(KodAgenda.Zamestnanec, 53, ListControlType.Grid)
        {
            // Runs after the base constructor has stored the code, the number and the list type.
            ConstructorExtend();
        }

        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            // Opens the list with a starting layout id, while GetFormList passes a condition
            // string to the same form.
            return new frmListZamestnanec(this, showState, startingLayoutId);
        }

        public override frmList GetFormList(Agenda agenda, ListFormShowState showState, string condition)
        {
            return new frmListZamestnanec(agenda, showState, condition);
        }

        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditZamestnanec(agenda, lastHistoryRecord);
        }

        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Zamestnanec"); }
        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Zamestnanec"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Zamestnanec"); }

        /// <summary>
        /// Each call creates its own ZamestnanecClient; no client instance is shared between
        /// operations.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel) { new ZamestnanecClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Both out results come straight from the client and are not checked here.
            new ZamestnanecClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new ZamestnanecClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The raw record from the service always passes through GetEditRecordSpecial before
            // callers see it.
            return GetEditRecordSpecial(new ZamestnanecClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new ZamestnanecClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Zaměstnanec (i s osobou) se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row returns null without calling the service.
            if (listRecord == null) return null;
            // Always reloads for the current user with history set to false, so the result
            // reflects the service state rather than the row's column values.
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is the row's value in the column aliased as Zamestnanec, passed
            // through SpecialDescription.
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Zamestnanec"))));
        }
        public override EditRecord GetNewRecord()
        {
            // Each new record gets a fresh Guid, so two new records never share an id.
            EditRecord record = GetNewRecordSpecial(new Zamestnanec(Guid.NewGuid()));
            // Clears the changed flag, so the blank record starts out unmodified until the user
            // edits it.
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // All property lookups go through the shared attendance helper, which also reports
            // through hasProperty whether the property exists.
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        /// <summary>
        /// Sloupce zaměstnance se needitují (údaje osoby mají vlastní formulář).
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn) { return null; }
    }
}
