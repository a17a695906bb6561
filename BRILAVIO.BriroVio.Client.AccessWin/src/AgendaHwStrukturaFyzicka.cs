/*
 * Connects HwStrukturaFyzicka records to the shared Agenda machinery, shown in a tree-list form.
 * It maps column aliases to editors and to properties, and passes each delete, restore, execute
 * and load request to a new HwStrukturaFyzickaClient. List rows become edit records by reading
 * columns through the alias that PropertyAlias returns. New records are built locally with a fresh
 * Guid. The base hooks GetEditRecordSpecial, GetNewRecordSpecial,
 * GetEditRecordFromListRecordExtentd, SpecialDescription and UpdateControlSpecial are called at
 * fixed points along these paths.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AgendaHwStrukturaFyzicka : Agenda
    {
        /// <summary>
        /// The form receives the agenda itself together with the requested show state and the
        /// optional starting layout, and is returned untyped.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState,  Guid? startingLayoutId)
        {
            return new frmListHwStrukturaFyzicka(this, showState, startingLayoutId);
        }

        public AgendaHwStrukturaFyzicka()
            : base(KodAgenda.HwStrukturaFyzicka, 80, ListControlType.TreeList)
        {
            ConstructorExtend();
        }
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // The cast throws InvalidCastException for any other record type. The reflection
            // lookup is case-sensitive and covers public properties only. A missing property
            // yields null with hasProperty false, so callers can tell it apart from a property
            // whose value is null.
            HwStrukturaFyzicka rec = (HwStrukturaFyzicka)editRecord;

            PropertyInfo p = typeof(HwStrukturaFyzicka).GetProperty(propertyName);
            hasProperty = p != null;

            if (!hasProperty)
                return null;

            return p.GetValue(rec, null);
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;

            // Only Nazev (limit 100) and Poznamka (limit 4000) get an editor here. Any other alias
            // leaves result null, and that null is still passed to UpdateControlSpecial.
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Poznamka":
                    result = new MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
            }

            return UpdateControlSpecial(result, aliasColumn);
        }

        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_HwStrukturaFyzicka");
        }

        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_HwStrukturaFyzicka");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_HwStrukturaFyzicka");
        }

        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new HwStrukturaFyzickaClient().DeleteById(id, idUzivatel);
        }
        
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new HwStrukturaFyzickaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new HwStrukturaFyzickaClient().ExecRecord(request, out response);
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord res = new HwStrukturaFyzickaClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(res);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new HwStrukturaFyzickaClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            // Only the id, CasZmeny and Zmenil are read without a guard. A failing lookup or a
            // non-DateTime CasZmeny value throws, and this method does not catch it.
            EditRecord res = new HwStrukturaFyzicka(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")), Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), default(Boolean));

            // The extension hook runs before ImageIndex, Nazev and Poznamka are assigned, so the
            // list row's values for those fields override anything the hook set.
            res = GetEditRecordFromListRecordExtentd(listRecord, res);

            res.ImageIndex = listRecord.GetImageIndex();

            // Nazev and Poznamka are treated as optional columns. A KeyNotFoundException from the
            // lookup is swallowed, and the field keeps whatever it held after the hook.
            try
            {
                ((HwStrukturaFyzicka)res).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
            }
            catch (KeyNotFoundException)
            { }
            try
            {
                res.Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
            }
            catch (KeyNotFoundException)
            { }
            return res;
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {

            // Here a missing Nazev column is not caught, unlike in GetEditRecordFromListRecord. A
            // null Nazev formats as an empty string.
            string res = string.Format("{0}", (string)listRecord.GetColValue(PropertyAlias("Nazev")));
            return SpecialDescription(listRecord, res);
        }

        public override EditRecord GetNewRecord()
        {
            HwStrukturaFyzicka h = new HwStrukturaFyzicka(Guid.NewGuid());
            h = (HwStrukturaFyzicka)GetNewRecordSpecial(h);
            // SetChangedFalse runs after GetNewRecordSpecial, so it also covers the values the
            // hook assigned.
            h.SetChangedFalse();
            return h;
        }
    }
}
