/*
 * Client-side agenda for VydejniMisto records on the shared Agenda base. CreateControl builds an
 * editor for each column alias, including a DpVydejna picker limited to active Vydejna records.
 * GetPropertyValue reads properties by reflection, and each load, delete, restore and exec call is
 * forwarded to a new Catering.VydejniMistoClient. List rows become edit records from their columns
 * alone. The inherited hooks GetEditRecordSpecial, GetNewRecordSpecial, SpecialDescription and
 * UpdateControlSpecial run at fixed points.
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
    public class AgendaVydejniMisto : Agenda
    {
        /// <summary>
        /// Base initialisation with the VydejniMisto code, the VydejMista ribbon category as int
        /// and the List layout comes first; ConstructorExtend follows.
        /// </summary>
        public AgendaVydejniMisto()
            : base(KodAgenda.VydejniMisto, (int)RibbonKategorie.VydejMista, ListControlType.List)
        {
            ConstructorExtend();
        }

        /// <summary>
        /// The cast to VydejniMisto runs before the lookup and throws for any other record type. An
        /// exact-case public property name is required, otherwise hasProperty is false and the
        /// result is null.
        /// </summary>
        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            var record = (Catering.VydejniMisto)editRecord;

            var prop = typeof(Catering.VydejniMisto).GetProperty(propertyName);
            hasProperty = (prop != null);
            return hasProperty ? prop.GetValue(record, null) : null;
        }

        /// <summary>
        /// Each created editor is named after its alias. Any alias outside the switch yields null,
        /// which still reaches UpdateControlSpecial.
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
                case "Oznaceni":
                    // Oznaceni is a plain text field with the same 100-character cap as Nazev.
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                // This picker offers only Vydejna-agenda records. Its BASE.Stav=1 condition is set
                // here directly, not in UpdateControlSpecial, so the inherited hook sees a control
                // that is already filtered.
                case "DpVydejna":
                    resultControl = new TransferEdit();
                    ((TransferEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda =
                        new List<KodAgenda> { KodAgenda.Vydejna };
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    ((TransferEdit)resultControl.UserControl).ListCondition =
                        string.Format("BASE.Stav=1");
                    break;
                case "Stav":
                    // An empty caption with Near alignment leaves only the check box, at the near
                    // edge.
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

            // The inherited UpdateControlSpecial runs last on every control, including a null one.
            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        /// <summary>
        /// The caption resource keys are literal strings and must match the resource entries.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_VydejniMisto");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_VydejniMisto");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_VydejniMisto");
        }

        /// <summary>
        /// Each data call uses its own new VydejniMistoClient and passes arguments and out
        /// parameters through unchanged.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Catering.VydejniMistoClient().DeleteById(id, idUzivatel);
        }


        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new Catering.VydejniMistoClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }


        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Catering.VydejniMistoClient().ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // The fetched record is routed through GetEditRecordSpecial. Batch loads via
            // GetEditRecords skip that hook.
            var record = new Catering.VydejniMistoClient().GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(record);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new Catering.VydejniMistoClient().GetEditRecords(idRecords);
        }

        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are read unguarded: both columns must exist, and CasZmeny must
            // be a non-null DateTime.
            var record = new Catering.VydejniMisto(
                        listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue((PropertyAlias("CasZmeny"))),
                        Guid.Empty,
                        (string)listRecord.GetColValue((PropertyAlias("Zmenil"))),
                        false);

            // Because the extension hook runs before the copies below, any column present in the
            // row overrides what the hook set for that property.
            record = (Catering.VydejniMisto)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();

            // Nazev, Oznaceni, Stav and Poznamka are each guarded separately, so a missing column
            // only skips its own property.
            try {
                record.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            } catch (KeyNotFoundException) {}

            try {
                record.Oznaceni = (string)listRecord.GetColValue(PropertyAlias("Oznaceni"));
            } catch (KeyNotFoundException) {}

            try {
                // A Stav cell holding null would fail the bool unboxing; only KeyNotFoundException
                // is absorbed.
                record.Stav = (bool)listRecord.GetColValue(PropertyAlias("Stav"));
            } catch (KeyNotFoundException) {}

            try {
                record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            } catch (KeyNotFoundException) {}

            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description uses Nazev alone, read without a guard, so that column must be in
            // the list. A null Nazev formats as an empty string before SpecialDescription runs.
            string result = string.Format("{0}",
                (string)listRecord.GetColValue(PropertyAlias("Nazev")));

            result = SpecialDescription(listRecord, result);

            return result;
        }

        public override BaseObjects.EditRecord GetNewRecord()
        {
            // A fresh Guid identifies the record. Its changed state is cleared after
            // GetNewRecordSpecial, so the hook's assignments count as the starting state.
            var record = new Catering.VydejniMisto(Guid.NewGuid());
            record = (Catering.VydejniMisto)GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }
}
