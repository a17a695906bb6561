/*
 * Windows agenda for the global configuration that creates, loads, describes, deletes, saves and
 * restores GlobalniKonfigurace records. Each data operation goes through a fresh
 * GlobalniKonfiguraceClient. List rows are mapped to edit records using the CasZmeny, Zmenil and
 * DBVerze columns. Generic value access uses reflection over GlobalniKonfigurace properties. The
 * only editor it builds itself is a text box for DBVerze, and other columns are left to
 * UpdateControlSpecial.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Agenda globální konfigurace: verze databáze; systémová nastavení, konfigurace a licence jsou
    /// datové balíčky GlobalConfigSystem, Konfigurace a Licence na záložkách formuláře.
    /// </summary>
    public class AgendaGlobalniKonfigurace : Agenda
    {
        public AgendaGlobalniKonfigurace() : base(KodAgenda.GlobalniKonfigurace, 0, ListControlType.List)
        {
            ConstructorExtend();
        }

        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_GlobalniKonfigurace"); }
        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_GlobalniKonfigurace"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_GlobalniKonfigurace"); }

        public override EditRecord GetNewRecord()
        {
            // The record first passes through GetNewRecordSpecial, then its changed state is
            // cleared, so it starts unchanged.
            GlobalniKonfigurace konfigurace = (GlobalniKonfigurace)GetNewRecordSpecial(new GlobalniKonfigurace(Guid.NewGuid()));
            konfigurace.SetChangedFalse();
            return konfigurace;
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new GlobalniKonfiguraceClient().GetEditRecord(id, idUzivatel, history));
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // Built from list columns only: the row holds no id of the changing user, so
            // Guid.Empty is used, and history is false. The casts throw if CasZmeny is missing or
            // not a DateTime.
            GlobalniKonfigurace konfigurace = new GlobalniKonfigurace(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            konfigurace = (GlobalniKonfigurace)GetEditRecordFromListRecordExtentd(listRecord, konfigurace);
            konfigurace.ImageIndex = listRecord.GetImageIndex();
            // A list without a DBVerze column throws KeyNotFoundException, which is caught so the
            // record keeps a null version.
            try { konfigurace.DBVerze = (string)listRecord.GetColValue(PropertyAlias("DBVerze")); }
            catch (KeyNotFoundException) { }
            return konfigurace;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Unlike the edit-record mapping, a missing DBVerze column is not caught here.
            return SpecialDescription(listRecord, (string)listRecord.GetColValue(PropertyAlias("DBVerze")));
        }

        /// <summary>
        /// Each call builds a new client; none is kept between operations.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new GlobalniKonfiguraceClient().GetEditRecords(idRecords); }
        protected override void DeleteById(Guid id, Guid idUzivatel) { new GlobalniKonfiguraceClient().DeleteById(id, idUzivatel); }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new GlobalniKonfiguraceClient().ExecRecord(request, out response); }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new GlobalniKonfiguraceClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Looks up a public property by exact, case-sensitive name: "DBVerze" finds it, while
            // "dbverze" gives hasProperty false and a null value.
            PropertyInfo propertyInfo = typeof(GlobalniKonfigurace).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            return hasProperty ? propertyInfo.GetValue(editRecord, null) : null;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            if (aliasColumn == "DBVerze")
            {
                // The text box is limited to 30 characters; any other alias leaves result null
                // when it reaches UpdateControlSpecial.
                result = new TextEdit();
                ((TextEdit)result.UserControl).Properties.MaxLength = 30;
                result.UserControl.Name = aliasColumn;
            }
            return UpdateControlSpecial(result, aliasColumn);
        }
    }
}
