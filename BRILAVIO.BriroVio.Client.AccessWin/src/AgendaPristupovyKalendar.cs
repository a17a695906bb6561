/*
 * Provides list and form behaviour for access calendar records of type PristupovyKalendar.
 * Fetching, deleting, restoring and executing records go through a new PristupovyKalendarClient on
 * each call, while grid rows are rebuilt into records locally. Before its result is returned, each
 * path goes through a base hook: GetEditRecordSpecial, GetEditRecordFromListRecordExtentd,
 * UpdateControlSpecial, SpecialDescription or GetNewRecordSpecial. The constructor calls
 * ConstructorExtend after the base constructor has received the agenda code, 119 and
 * ListControlType.Default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.BaseObjects;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AgendaPristupovyKalendar : Agenda
    {
        public AgendaPristupovyKalendar()
            : base(KodAgenda.PristupovyKalendar, 119, ListControlType.Default)
        {
            ConstructorExtend();
        }

        #region Abstract members

        /// <summary>
        /// Vrací property objektu
        /// </summary>
        /// <param name="editRecord">EditRecord</param>
        /// <param name="propertyName">Nazev vlastnosti</param>
        /// <param name="hasProperty">true - vlastnost existuje</param>
        /// <returns>Hodnota vlastnosti</returns>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Reflection on PristupovyKalendar: an unknown property name gives hasProperty false
            // and null, and a record of another type fails the cast.
            PristupovyKalendar record = (PristupovyKalendar)editRecord;

            System.Reflection.PropertyInfo pi = typeof(PristupovyKalendar).GetProperty(propertyName);

            hasProperty = pi != null;
            if (!hasProperty)
            {
                return null;
            }

            return pi.GetValue(record, null);
        }

        /// <summary>
        /// Vrací control pro zadanou property
        /// </summary>
        /// <param name="aliasColumn">Nazev property</param>
        /// <returns>control</returns>
        protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            Controls.DevExpr.XtraEditors.TextEdit ctrlText;
            Controls.DevExpr.XtraEditors.MemoEdit ctrlMemo;

            Controls.DevExpr.Interface.IEditAble control = null;

            // Only Nazev (text, at most 100 characters) and Poznamka (memo, at most 4000) get
            // controls here. Any other alias is handed to UpdateControlSpecial as a null control
            // together with its name.
            switch (aliasColumn)
            {
                case "Nazev":
                    ctrlText = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ctrlText.UserControl.Name = aliasColumn;
                    ctrlText.Properties.MaxLength = 100;
                    control = ctrlText;
                    break;
                case "Poznamka":
                    ctrlMemo = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ctrlMemo.UserControl.Name = aliasColumn;
                    ctrlMemo.Properties.MaxLength = 4000;
                    control = ctrlMemo;
                    break;
            }
            return UpdateControlSpecial(control, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_HistoryCaption_PristupovyKalendar");
        }

        protected override string GetPresentCaption()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_PresentCaption_PristupovyKalendar");
        }

        protected override String GetPresentCaptionRecord()
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            return rm.GetString("Agenda_PresentCaptionRecord_PristupovyKalendar");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // A new client is created for each call, and the deletion is passed on with the user
            // id.
            BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient client = new BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient();
            client.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient client = new BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient();
            // The restore result and sub-item list come straight from the client.
            client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient client = new BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient();
            client.ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient client = new BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient();
            EditRecord record = client.GetEditRecord(id, idUzivatel, history);
            // The fetched record goes through GetEditRecordSpecial before it reaches the caller,
            // and that hook may return a different object.
            return GetEditRecordSpecial(record);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient client = new BRILAVIO.BriroVio.Client.Access.PristupovyKalendarClient();
            return client.GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
            {
                return null;
            }

            // The base record gets the row id, CasZmeny, an empty Guid, the Zmenil text and false.
            // CasZmeny and Zmenil are read without a try, so a row lacking either throws. The
            // extension hook may replace the record, and the casts below assume it is still a
            // PristupovyKalendar.
            EditRecord record = new PristupovyKalendar(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), System.Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            record = GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = ListRecordExtension.GetImageIndex(listRecord);

            // Poznamka, Nazev and Vychozi are optional: each assignment is skipped when its column
            // is absent, leaving the value the constructor set.
            try
            {
                ((PristupovyKalendar)record).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            {
            }

            try
            {
                ((PristupovyKalendar)record).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            {
            }

            try
            {
                ((PristupovyKalendar)record).Vychozi = (bool)listRecord.GetColValue(PropertyAlias("Vychozi"));
            }
            catch (KeyNotFoundException)
            {
            }

            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // string.Format turns a null Nazev into an empty string, but a missing Nazev column is
            // not caught here.
            string originalTxt = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, originalTxt);
        }

        public override EditRecord GetNewRecord()
        {
            // Creates a record with a fresh id and lets GetNewRecordSpecial adjust or replace it.
            // The changed state is then cleared, so values set during creation do not count as
            // user edits.
            EditRecord record = new PristupovyKalendar(Guid.NewGuid());

            record = GetNewRecordSpecial(record);

            record.SetChangedFalse();
            return record;
        }

        #endregion

    }

}
