/*
 * Connects the agCinnostTyp agenda to CinnostTyp records. It builds editors per column alias and
 * supplies localized captions, and it sends load, delete, restore and exec calls to a new
 * Base.CinnostTypClient on every call. List rows become CinnostTyp records: CasZmeny and Zmenil
 * are required, and the other columns are copied only when the row has them. Here DatumOd and
 * DatumDo are bool values edited by caption-less check boxes, not dates. New records get a new
 * Guid and pass through GetNewRecordSpecial before their change state is reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using System.Reflection;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class AgendaCinnostTyp : Agenda
    {
        /// <summary>
        /// Passes the agCinnostTyp code, the number 123 and a tree-list layout to the base, then
        /// runs ConstructorExtend.
        /// </summary>
        public AgendaCinnostTyp()
            : base(
                KodAgenda.agCinnostTyp, 123, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        #region Object Property (column) - public

        /// <summary>
        /// Looks up a public CinnostTyp property by its case-sensitive name. hasProperty is false
        /// only when no such property exists, so a null return with hasProperty true means the
        /// value itself is null. A record of another type makes the cast throw.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Base.CinnostTyp cinnostTyp = (Base.CinnostTyp)editRecord;

            PropertyInfo propertyInfo = typeof(Base.CinnostTyp).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(cinnostTyp, null);
        }

        #endregion

        #region Control výpisu/filter

        /// <summary>
        /// Builds one editor per known alias and names it after the alias. Any other alias leaves
        /// result null.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                // Nazev and Popis are text boxes capped at 100 and 1000 characters.
                case "Nazev":
                    result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Popis":
                    result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 1000;
                    break;
                // DatumOd and DatumDo are check boxes with an empty caption and the glyph at the
                // near edge, so only the box shows. This matches the bool values read from list
                // rows.
                case "DatumOd":
                    result = new CheckEdit();
                    result.UserControl.Name = aliasColumn;
                    ((CheckEdit)result.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "DatumDo":
                    result = new CheckEdit();
                    result.UserControl.Name = aliasColumn;
                    ((CheckEdit)result.UserControl).Properties.Caption = string.Empty;
                    ((CheckEdit)result.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                // Poznamka is a multi-line box capped at 4000 characters.
                case "Poznamka":
                    result = new MemoEdit();
                    result.UserControl.Name = aliasColumn;
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                // Zkratka is capped at 10 characters.
                case "Zkratka":
                    result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 10;
                    break;
            }

            // The built control, or null for an unhandled alias, goes through UpdateControlSpecial
            // before it is returned.
            return UpdateControlSpecial(result, aliasColumn);
        }

        #endregion

        #region Titulek pro Historii

        /// <summary>
        /// The caption overrides only fetch resource strings whose keys end in _CinnostTyp.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_CinnostTyp");
        }

        #endregion

        #region Titulek pro Přítomnost

        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_CinnostTyp");
        }

        #endregion

        #region Titulek pro Přítomnost pro aktivní záznam

        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_CinnostTyp");
        }

        #endregion

        #region DeleteById

        /// <summary>
        /// A new client per call; no client state outlives the delete.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Base.CinnostTypClient().DeleteById(id, idUzivatel);
        }

        #endregion

        #region RestoreRecord

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // Defaults are assigned first, then replaced by the client's out values.
            restoreResult = default(ExecRestoreRecordResult);
            subItems = null;
            new Base.CinnostTypClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        #endregion

        #region ExecRecord

        /// <summary>
        /// The request is forwarded unchanged, and the response comes from the client.
        /// </summary>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Base.CinnostTypClient().ExecRecord(request, out response);
        }

        #endregion

        #region Load a save

        /// <summary>
        /// Loads one record, current or historical according to history, and passes it through
        /// GetEditRecordSpecial before returning it.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new BRILAVIO.BriroVio.Client.Base.CinnostTypClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        /// <summary>
        /// The batch result is returned exactly as the client gives it, without
        /// GetEditRecordSpecial.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new BRILAVIO.BriroVio.Client.Base.CinnostTypClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row yields null.
            if (listRecord == null)
                return null;

            // CasZmeny must unbox to a non-nullable DateTime and Zmenil must be present, since
            // neither is guarded. A failure here aborts the conversion.
            EditRecord result = new BRILAVIO.BriroVio.Client.Base.CinnostTyp(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny"))
                , Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The hook's result replaces the record before the optional columns are filled in.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);

            result.ImageIndex = listRecord.GetImageIndex();

            // Each optional column has its own try, so a KeyNotFoundException skips only that one
            // property.
            try { ((Base.CinnostTyp)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); }
            catch (KeyNotFoundException) { }
            try { ((Base.CinnostTyp)result).Popis = (string)listRecord.GetColValue(PropertyAlias("Popis")); }
            catch (KeyNotFoundException) { }
            // (bool) is a non-nullable unbox, so a null DatumOd or DatumDo cell throws
            // NullReferenceException, which this catch does not handle. Only KeyNotFoundException
            // is skipped.
            try { ((Base.CinnostTyp)result).DatumOd = (bool)listRecord.GetColValue(PropertyAlias("DatumOd")); }
            catch (KeyNotFoundException) { }
            try { ((Base.CinnostTyp)result).DatumDo = (bool)listRecord.GetColValue(PropertyAlias("DatumDo")); }
            catch (KeyNotFoundException) { }
            try { ((Base.CinnostTyp)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }
            try { ((Base.CinnostTyp)result).Zkratka = (string)listRecord.GetColValue(PropertyAlias("Zkratka")); }
            catch (KeyNotFoundException) { }

            return result;
        }

        /// <summary>
        /// Describes the row by Nazev only; a null Nazev becomes an empty string before
        /// SpecialDescription.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = String.Format("{0}"
                , (string)listRecord.GetColValue(PropertyAlias("Nazev"))
                );

            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            // The fresh Guid is assigned before GetNewRecordSpecial runs.
            Base.CinnostTyp result = new BRILAVIO.BriroVio.Client.Base.CinnostTyp(Guid.NewGuid());

            result = (Base.CinnostTyp)GetNewRecordSpecial(result);

            // The reset comes after the hook, so it covers whatever the hook assigned.
            result.SetChangedFalse();

            return result;
        }

        #endregion
    }
}
