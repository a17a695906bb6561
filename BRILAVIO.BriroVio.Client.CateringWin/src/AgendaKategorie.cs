using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Agenda kategorií strávníků: kód, název, stav a poznámka kategorie a její parametry (prvek
    /// DpSeznamParametruKategorie) se upravují v záložkách KategorieTabControl (základní údaje kategorie
    /// i sady, druhy a typy jídel s cenami a příspěvky, druhy doplňků); záznamy přes KategorieClient.
    /// </summary>
    public class AgendaKategorie : Agenda
    {
        public AgendaKategorie()
            : base(KodAgenda.Kategorie, 187, ListControlType.List)
        {
            ConstructorExtend();
        }

        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            var record = (Catering.Kategorie)editRecord;

            var prop = typeof(Catering.Kategorie).GetProperty(propertyName);
            hasProperty = (prop != null);
            return hasProperty ? prop.GetValue(record, null) : null;
        }

        /// <summary>
        /// Kód, název, stav a poznámku kategorie upravuje záložka základních údajů jejích parametrů
        /// (KategorieZakladniUdaje), proto sloupce kategorie vlastní editor nemají.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            return UpdateControlSpecial(null, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Kategorie");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Kategorie");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Kategorie");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Catering.KategorieClient().DeleteById(id, idUzivatel);
        }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new Catering.KategorieClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Catering.KategorieClient().ExecRecord(request, out response);
        }

        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            var record = new Catering.KategorieClient().GetEditRecord(id, idUzivatel, history);

            return GetEditRecordSpecial(record);
        }

        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new Catering.KategorieClient().GetEditRecords(idRecords);
        }

        /// <summary>
        /// Záznam z řádku seznamu bez volání služby; sloupec, který seznam nenačetl, nechá výchozí hodnotu.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            var record = new Catering.Kategorie(
                        listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                        Guid.Empty,
                        (string)listRecord.GetColValue(PropertyAlias("Zmenil")),
                        false);

            record = (Catering.Kategorie)GetEditRecordFromListRecordExtentd(listRecord, record);
            record.ImageIndex = listRecord.GetImageIndex();
            record.Kod = (string)listRecord.GetColValue(PropertyAlias("Kod"));
            record.Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            record.Stav = Convert.ToBoolean(listRecord.GetColValue(PropertyAlias("Stav")));
            record.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            return record;
        }

        /// <summary>
        /// Popis kategorie je její kód (jako Kategorie.GetDescription).
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Kod")));
            return SpecialDescription(listRecord, result);
        }

        /// <summary>
        /// Nová kategorie je aktivní, s prázdným kódem a názvem (záložka základních údajů je vyplní).
        /// </summary>
        public override BaseObjects.EditRecord GetNewRecord()
        {
            var record = new Catering.Kategorie(Guid.NewGuid()) { Kod = "", Nazev = "", Poznamka = "", Stav = true };
            record = (Catering.Kategorie)GetNewRecordSpecial(record);
            record.SetChangedFalse();
            return record;
        }
    }
}
