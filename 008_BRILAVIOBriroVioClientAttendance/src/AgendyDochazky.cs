using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Společné části agend docházky bez vlastního souboru: vlastnosti záznamu podle jména a prvky
    /// textových položek.
    /// </summary>
    internal static class AgendaDochazkyHelper
    {
        public static object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            System.Reflection.PropertyInfo prop = editRecord.GetType().GetProperty(propertyName);
            hasProperty = prop != null;
            return hasProperty ? prop.GetValue(editRecord, null) : null;
        }

        public static IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                case "Nazev":
                case "Zkratka":
                case "Kod1":
                case "Kod2":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
            }
            if (result != null)
                result.UserControl.Name = aliasColumn;
            return result;
        }

        /// <summary>
        /// Záznamy agendy podle id; chybu vrátí v exception místo vyhození.
        /// </summary>
        public static bool LoadEditRecords(this GlobalWin.Agenda agenda, List<Guid> idRecords, out List<EditRecord> records, out Exception exception)
        {
            exception = null;
            records = null;
            try
            {
                records = agenda.GetEditRecordsById(idRecords);
                return true;
            }
            catch (Exception err)
            {
                exception = err;
                return false;
            }
        }
    }

    /// <summary>
    /// Agenda typů směn (KodAgenda.TypSmeny) nad TypSmenyClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaTypSmeny : GlobalWin.Agenda
    {
        public AgendaTypSmeny()
            : base(KodAgenda.TypSmeny, 214, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_TypSmeny"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_TypSmeny"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_TypSmeny"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new TypSmenyClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new TypSmenyClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new TypSmenyClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new TypSmenyClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new TypSmenyClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new TypSmeny(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            return UpdateControlSpecial(AgendaDochazkyHelper.CreateControl(aliasColumn), aliasColumn);
        }
    }

    /// <summary>
    /// Agenda položek šablony kalendáře (KodAgenda.PolozkaSablony) nad PolozkaSablonyClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaPolozkaSablony : GlobalWin.Agenda
    {
        public AgendaPolozkaSablony()
            : base(KodAgenda.PolozkaSablony, 213, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_PolozkaSablony"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_PolozkaSablony"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_PolozkaSablony"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new PolozkaSablonyClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new PolozkaSablonyClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new PolozkaSablonyClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new PolozkaSablonyClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new PolozkaSablonyClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new PolozkaSablony(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            return UpdateControlSpecial(AgendaDochazkyHelper.CreateControl(aliasColumn), aliasColumn);
        }
    }

    /// <summary>
    /// Agenda mzdových složek (KodAgenda.MzdovaSlozka) nad MzdovaSlozkaClient: seznam, editace, mazání a obnovení záznamů.
    /// </summary>
    public class AgendaMzdovaSlozka : GlobalWin.Agenda
    {
        public AgendaMzdovaSlozka()
            : base(KodAgenda.MzdovaSlozka, 212, ListControlType.Grid)
        {
            ConstructorExtend();
        }

        protected override string GetHistoryCaption() { return ObjectRM.GetString("Agenda_HistoryCaption_MzdovaSlozka"); }
        protected override string GetPresentCaption() { return ObjectRM.GetString("Agenda_PresentCaption_MzdovaSlozka"); }
        protected override string GetPresentCaptionRecord() { return ObjectRM.GetString("Agenda_PresentCaptionRecord_MzdovaSlozka"); }

        protected override void DeleteById(Guid id, Guid idUzivatel) { new MzdovaSlozkaClient().DeleteById(id, idUzivatel); }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new MzdovaSlozkaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new MzdovaSlozkaClient().ExecRecord(request, out response); }
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new MzdovaSlozkaClient().GetEditRecord(id, idUzivatel, history));
        }
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new MzdovaSlozkaClient().GetEditRecords(idRecords); }

        /// <summary>
        /// Záznam řádku seznamu se načte ze služby celý.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            return SpecialDescription(listRecord, string.Format("{0}", listRecord.GetColValue(PropertyAlias("Nazev"))));
        }
        public override EditRecord GetNewRecord()
        {
            EditRecord record = GetNewRecordSpecial(new MzdovaSlozka(Guid.NewGuid()));
            record.SetChangedFalse();
            return record;
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            return AgendaDochazkyHelper.GetPropertyValue(editRecord, propertyName, out hasProperty);
        }
        protected override IEditAble CreateControl(string aliasColumn)
        {
            return UpdateControlSpecial(AgendaDochazkyHelper.CreateControl(aliasColumn), aliasColumn);
        }
    }
}
