/*
 * Provides the Windows client agenda for GlobalniHlaseni records, which carry five short texts,
 * CZText, SKText, ENText, DEText and HUText, plus a note. CreateControl gives each text column a
 * TextEdit capped at 20 characters and Poznamka a MemoEdit capped at 4000, then hands the result
 * to UpdateControlSpecial. List rows become GlobalniHlaseni objects, and a record's description
 * joins its five texts with spaces. Fetching, executing, deleting and restoring records go through
 * a GlobalniHlaseniClient created for each call.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using System.Windows.Forms;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Agenda.
    /// </summary>
    public class AgendaGlobalniHlaseni : Agenda
    {

        public AgendaGlobalniHlaseni()
            : base(KodAgenda.GlobalniHlaseni, 260, ListControlType.GridView)
        {
            ConstructorExtend();
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws if the record is another type. The property is looked up by exact,
            // case-sensitive name among the public properties, and an unknown name gives
            // hasProperty false and null.
            GlobalniHlaseni record = (GlobalniHlaseni)editRecord;
            PropertyInfo proInfo = typeof(GlobalniHlaseni).GetProperty(propertyName);
            hasProperty = (proInfo != null);
            if (!hasProperty)
                return null;
            else
                return proInfo.GetValue(record, null);
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            // Aliases not listed leave result null, and UpdateControlSpecial then decides their
            // editor, since this class does not override it.
            switch (aliasColumn)
            {
                // All five language texts get the same setup: a TextEdit named after the alias and
                // limited to 20 characters.
                case "CZText":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 20;
                    break;
                case "SKText":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 20;
                    break;
                case "ENText":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 20;
                    break;
                case "DEText":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 20;
                    break;
                case "HUText":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 20;
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((MemoEdit)result.UserControl).Name = aliasColumn;
                    ((RepositoryItemTextEdit)((MemoEdit)result.UserControl).Properties).MaxLength = 4000;
                    break;
            }
            // Every alias, including ones matched above, passes through UpdateControlSpecial
            // before its editor is returned.
            return UpdateControlSpecial(result, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_GlobalniHlaseni");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_GlobalniHlaseni");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_GlobalniHlaseni");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Each server call creates its own GlobalniHlaseniClient, and no client is kept
            // between calls.
            GlobalniHlaseniClient client = new GlobalniHlaseniClient();
            client.DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            GlobalniHlaseniClient client = new GlobalniHlaseniClient();
            client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            GlobalniHlaseniClient client = new GlobalniHlaseniClient();
            client.ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            GlobalniHlaseniClient client = new GlobalniHlaseniClient();
            EditRecord er = client.GetEditRecord(id, idUzivatel, history);
            // The fetched record passes through GetEditRecordSpecial before it is returned.
            return GetEditRecordSpecial(er);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            GlobalniHlaseniClient client = new GlobalniHlaseniClient();
            return client.GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;
            // CasZmeny and Zmenil are read without a guard, so a list missing either column throws
            // KeyNotFoundException. The third argument is Guid.Empty and the last is false.
            EditRecord result = new GlobalniHlaseni(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);
            // The extension hook runs before the text columns are copied, so values read below
            // overwrite any the hook set for those six properties.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();
            // Each of the six optional columns has its own try block. A column absent from the
            // list leaves only that property unset while the rest are still copied, and only
            // KeyNotFoundException is caught.
            try
            {
                ((GlobalniHlaseni)result).CZText = (string)listRecord.GetColValue(PropertyAlias("CZText"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((GlobalniHlaseni)result).SKText = (string)listRecord.GetColValue(PropertyAlias("SKText"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((GlobalniHlaseni)result).ENText = (string)listRecord.GetColValue(PropertyAlias("ENText"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((GlobalniHlaseni)result).DEText = (string)listRecord.GetColValue(PropertyAlias("DEText"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((GlobalniHlaseni)result).HUText = (string)listRecord.GetColValue(PropertyAlias("HUText"));
            }
            catch (KeyNotFoundException) { }
            try
            {
                ((GlobalniHlaseni)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException) { }
            return result;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The five texts are read without a guard, so a missing column throws
            // KeyNotFoundException. A null text becomes an empty string: CZText "Ahoj", SKText
            // null and the other three "X" give "Ahoj  X X X", with two spaces after the first
            // word.
            string result = string.Format("{0} {1} {2} {3} {4}", ((string)listRecord.GetColValue(PropertyAlias("CZText"))), ((string)listRecord.GetColValue(PropertyAlias("SKText"))), ((string)listRecord.GetColValue(PropertyAlias("ENText"))), ((string)listRecord.GetColValue(PropertyAlias("DEText"))), ((string)listRecord.GetColValue(PropertyAlias("HUText"))));
            return SpecialDescription(listRecord, result);
        }
        public override EditRecord GetNewRecord()
        {
            // Only the id is chosen here, a new random Guid. The other values come from the
            // constructor and GetNewRecordSpecial.
            GlobalniHlaseni result = new GlobalniHlaseni(Guid.NewGuid());
            result = (GlobalniHlaseni)GetNewRecordSpecial(result);
            // Runs after the hook, so the new record, including whatever the hook set, starts out
            // unchanged.
            result.SetChangedFalse();
            return result;
        }
    }
}
