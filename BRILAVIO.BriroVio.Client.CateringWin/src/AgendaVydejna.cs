/*
 * Client-side agenda for Vydejna records on the shared Agenda base. CreateControl maps a column
 * alias to a DevExpress-style editor, and GetPropertyValue reads record properties by reflection.
 * Every load, delete, restore and exec call goes to a new Catering.VydejnaClient.
 * GetEditRecordFromListRecord builds records purely from list columns, with no service call, and
 * GetRecordDescriptionFromListRecord labels a row by its Nazev. UpdateControlSpecial,
 * GetEditRecordSpecial, GetNewRecordSpecial and SpecialDescription are inherited and called at
 * fixed points.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class AgendaVydejna : Agenda
    {
        /// <summary>
        /// The base constructor gets the Vydejna agenda code, its ribbon category as int and the
        /// List layout. ConstructorExtend runs only after the base is set up.
        /// </summary>
        public AgendaVydejna()
            : base(KodAgenda.Vydejna, (int)RibbonKategorie.Vydejna, ListControlType.List)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// Type.GetProperty is a case-sensitive, public-only lookup. A missing name sets
        /// hasProperty to false and returns null. A record that is not a Vydejna fails the cast
        /// before the lookup happens.
        /// </summary>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            var record = (Catering.Vydejna)editRecord;

            var prop = typeof(Catering.Vydejna).GetProperty(propertyName);
            hasProperty = (prop != null);
            return hasProperty ? prop.GetValue(record, null) : null;
        }

        /// <summary>
        /// Unlisted aliases leave resultControl null. The editors that are created carry the alias
        /// as their Name.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble resultControl = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                // Kod gets the same 100-character text limit as Nazev.
                case "Kod":
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Stav":
                    // With an empty caption and Near alignment, only the check box is shown, at
                    // the near edge.
                    resultControl = new CheckEdit();
                    ((CheckEdit)resultControl.UserControl).Name = aliasColumn;
                    ((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Poznamka":
                    resultControl = new MemoEdit();
                    ((MemoEdit)resultControl.UserControl).Name = aliasColumn;
                    ((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
                    break;
            }

            // The inherited UpdateControlSpecial runs last on every result, including null for
            // unknown aliases.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        /// <summary>
        /// The captions come from the shared resource manager, keyed by literal strings that must
        /// match the resource entries.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Vydejna");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Vydejna");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Vydejna");
        }

        /// <summary>
        /// A new VydejnaClient is created for each call, and arguments and out values pass straight
        /// through.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Catering.VydejnaClient().DeleteById(id, idUzivatel);
        }


        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new Catering.VydejnaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }


        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Catering.VydejnaClient().ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Single loads pass through GetEditRecordSpecial; the batch load in GetEditRecords
            // does not.
            var record = new Catering.VydejnaClient().GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(record);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new Catering.VydejnaClient().GetEditRecords(idRecords);
        }

        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are outside any try block, so both columns must be present, and
            // CasZmeny must hold a DateTime for the unboxing to succeed.
            var record = new Catering.Vydejna(
                        listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue((PropertyAlias("CasZmeny"))),
                        Guid.Empty,
                        (string)listRecord.GetColValue((PropertyAlias("Zmenil"))),
                        false);

            // The extension hook runs first, so the column values copied below override what it
            // set for the same properties.
            record = (Catering.Vydejna)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();

            // Each optional column is guarded separately, so one missing column does not stop the
            // others from being copied.
            try {
                record.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            } catch (KeyNotFoundException) {}

            try {
                record.Kod = (string)listRecord.GetColValue(PropertyAlias("Kod"));
            } catch (KeyNotFoundException) {}

            try {
                // A present but null Stav cell fails the bool unboxing; only a missing column is
                // tolerated.
                record.Stav = (bool)listRecord.GetColValue(PropertyAlias("Stav"));
            } catch (KeyNotFoundException) {}

            try {
                record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            } catch (KeyNotFoundException) {}

            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Only Nazev is used, and it is read without a guard, so it must be a list column.
            // Example: Nazev "Hall A" gives "Hall A", while a null Nazev gives an empty string
            // before SpecialDescription runs.
            string result = string.Format("{0}",
                (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override BaseObjects.EditRecord GetNewRecord()
        {
            // The changed state is cleared after GetNewRecordSpecial, so values set by that hook
            // are not counted as edits.
            var record = new Catering.Vydejna(Guid.NewGuid());
            record = (Catering.Vydejna)GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }
}
