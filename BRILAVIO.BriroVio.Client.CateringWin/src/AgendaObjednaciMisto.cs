/*
 * Plugs ordering places into the generic agenda framework: the base class drives lists and edit
 * forms and calls these overrides for record data, editors and captions. Every data operation
 * (loading, saving, deleting and restoring) is forwarded to a new ObjednaciMistoClient. Records
 * from list rows are built locally instead. Each creation path ends in a base hook
 * (GetEditRecordSpecial, GetNewRecordSpecial, UpdateControlSpecial) that may still change the
 * result.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Agenda objednacích míst: místo u výdejny a adresového bodu (terminálu), s volbami zobrazení
    /// objednávky; záznamy přes ObjednaciMistoClient.
    /// </summary>
    public class AgendaObjednaciMisto : Agenda
    {
        public AgendaObjednaciMisto()
            : base(KodAgenda.ObjednaciMisto, 188, ListControlType.List)
        {
            ConstructorExtend();
        }

        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Any record that is not an ObjednaciMisto makes this cast throw.
            var record = (Catering.ObjednaciMisto)editRecord;

            // Reflection looks up a public property by exact, case-sensitive name. "Nazev" returns
            // that property's value, while an unknown name such as "nazev" returns null with
            // hasProperty false.
            var prop = typeof(Catering.ObjednaciMisto).GetProperty(propertyName);
            hasProperty = (prop != null);
            return hasProperty ? prop.GetValue(record, null) : null;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            // An alias not listed in the switch leaves this null, and the null is still handed to
            // UpdateControlSpecial.
            IEditAble resultControl = null;
            switch (aliasColumn)
            {
                case "Oznaceni":
                case "Nazev":
                    // Both text fields share one editor setup and accept at most 100 characters;
                    // the note memo below takes up to 4000.
                    resultControl = new TextEdit();
                    ((TextEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "AdresovyBod":
                case "Vydejna":
                    // One picker type serves both references. ListKodAgenda selects the agenda to
                    // pick from: Vydejna for the serving point, AdresovyBod for any other alias
                    // reaching this branch.
                    resultControl = new TransferEdit();
                    ((TransferEdit)resultControl.UserControl).Name = aliasColumn;
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda =
                        new List<KodAgenda> { aliasColumn == "Vydejna" ? KodAgenda.Vydejna : KodAgenda.AdresovyBod };
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = false;
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    // Only the serving point picker gets a list condition; the address point
                    // picker lists without a filter.
                    if (aliasColumn == "Vydejna")
                        ((TransferEdit)resultControl.UserControl).ListCondition = "BASE.Stav=1";
                    break;
                case "ZobrazitVsechnyDruhyJidlaNajednou":
                case "ZobrazovatCenyJidel":
                    // Both flags use a check box with an empty caption and the glyph at the near
                    // edge, so the box shows no text of its own.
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

            return UpdateControlSpecial(resultControl, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ObjednaciMisto");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ObjednaciMisto");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ObjednaciMisto");
        }

        /// <summary>
        /// Služba odmítla místo s adresovým bodem, který už má jiné místo: ukáže její důvod; záznam se neuloží.
        /// </summary>
        public override bool ExecRecordTroublesSolve(BaseObjects.EditRecord record, ExecRecordTroubles execTroubles)
        {
            // The error detail from the service is itself used as a resource key, and the
            // localized text it maps to is what the user sees.
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(execTroubles.GetErrorDetail()),
                ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            // Each data operation creates a new client, so no client state is kept between calls.
            new Catering.ObjednaciMistoClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new Catering.ObjednaciMistoClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Catering.ObjednaciMistoClient().ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            var record = new Catering.ObjednaciMistoClient().GetEditRecord(id, idUzivatel, history);

            // The loaded record passes through the base hook before the form receives it.
            return GetEditRecordSpecial(record);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new Catering.ObjednaciMistoClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Záznam z řádku seznamu bez volání služby (výdejna a adresový bod se v řádku nenesou);
        /// sloupec, který seznam nenačetl, nechá výchozí hodnotu.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            var record = new Catering.ObjednaciMisto(
                        listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                        Guid.Empty,
                        (string)listRecord.GetColValue(PropertyAlias("Zmenil")),
                        false);

            // The base hook runs before the specific columns are copied, so any value it sets for
            // these properties is overwritten by the row values below.
            record = (Catering.ObjednaciMisto)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();
            record.Oznaceni = (string)listRecord.GetColValue(PropertyAlias("Oznaceni"));
            record.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            // Convert.ToBoolean turns a null column value into false, so a flag the row lacks
            // reads as off.
            record.ZobrazitVsechnyDruhyJidlaNajednou = Convert.ToBoolean(listRecord.GetColValue(PropertyAlias("ZobrazitVsechnyDruhyJidlaNajednou")));
            record.ZobrazovatCenyJidel = Convert.ToBoolean(listRecord.GetColValue(PropertyAlias("ZobrazovatCenyJidel")));
            record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            return record;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Formatting with {0} turns a null name into an empty string, so a row without Nazev
            // yields "" before SpecialDescription receives it.
            string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, result);
        }

        public override BaseObjects.EditRecord GetNewRecord()
        {
            var record = new Catering.ObjednaciMisto(Guid.NewGuid());
            record = (Catering.ObjednaciMisto)GetNewRecordSpecial(record);
            // Changes are cleared after the special defaults are applied, so a brand-new record
            // starts unmodified even though those defaults were assigned.
            record.SetChangedFalse();
            return record;
        }
    }
}
