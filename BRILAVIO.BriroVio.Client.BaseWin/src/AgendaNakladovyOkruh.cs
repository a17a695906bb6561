/*
 * Connects the agNakladovyOkruh agenda to NakladovyOkruh records. It builds text editors for
 * Nazev, Kod and Poznamka and supplies localized captions. Load, delete, restore and exec calls go
 * to a new Base.NakladovyOkruhClient on every call. List rows become NakladovyOkruh records with
 * CasZmeny and Zmenil required and the remaining columns copied only when present, and
 * descriptions combine Nazev and Kod. New records get a new Guid and pass through
 * GetNewRecordSpecial before their change state is reset.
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
    public class AgendaNakladovyOkruh : Agenda
    {
        /// <summary>
        /// Passes the agNakladovyOkruh code, the number 255 and a tree-list layout to the base,
        /// then runs ConstructorExtend.
        /// </summary>
        public AgendaNakladovyOkruh()
            : base(
                KodAgenda.agNakladovyOkruh, 255, ListControlType.TreeList)
        {
            ConstructorExtend();
        }

        #region Object Property (column) - public

        /// <summary>
        /// Reflection lookup of a public NakladovyOkruh property by case-sensitive name.
        /// hasProperty false means no such property exists, as opposed to a null value. A record of
        /// another type throws at the cast.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Base.NakladovyOkruh nakladovyOkruh = (Base.NakladovyOkruh)editRecord;

            PropertyInfo propertyInfo = typeof(Base.NakladovyOkruh).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(nakladovyOkruh, null);
        }

        #endregion

        #region Control výpisu/filter

        /// <summary>
        /// Nazev and Kod are text boxes capped at 100 characters each. Any alias other than the
        /// three handled here leaves result null.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Kod":
                    result = new TextEdit();
                    result.UserControl.Name = aliasColumn;
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                // Poznamka is a multi-line box capped at 4000 characters.
                case "Poznamka":
                    result = new MemoEdit();
                    result.UserControl.Name = aliasColumn;
                    ((MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
            }

            // The result, which is null for an unhandled alias, goes through UpdateControlSpecial
            // before it is returned.
            return UpdateControlSpecial(result, aliasColumn);
        }

        #endregion

        #region Titulek pro Historii

        /// <summary>
        /// The caption overrides only fetch resource strings whose keys end in _NakladovyOkruh.
        /// </summary>
        protected override string GetHistoryCaption()
        {
            return ObjectRM.GetString("Agenda_HistoryCaption_NakladovyOkruh");
        }

        #endregion

        #region Titulek pro Přítomnost

        protected override string GetPresentCaption()
        {
            return ObjectRM.GetString("Agenda_PresentCaption_NakladovyOkruh");
        }

        #endregion

        #region Titulek pro Přítomnost pro aktivní záznam

        protected override string GetPresentCaptionRecord()
        {
            return ObjectRM.GetString("Agenda_PresentCaptionRecord_NakladovyOkruh");
        }

        #endregion

        #region DeleteById

        /// <summary>
        /// A new client per call; nothing is cached between deletes.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new Base.NakladovyOkruhClient().DeleteById(id, idUzivatel);
        }

        #endregion

        #region RestoreRecord

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            // The out values start at defaults and are then overwritten by the client.
            restoreResult = default(ExecRestoreRecordResult);
            subItems = null;
            new Base.NakladovyOkruhClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        #endregion

        #region ExecRecord

        /// <summary>
        /// Request and response pass straight through the client.
        /// </summary>
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new Base.NakladovyOkruhClient().ExecRecord(request, out response);
        }

        #endregion

        #region Load a save

        /// <summary>
        /// The loaded record, current or historical according to history, goes through
        /// GetEditRecordSpecial before the caller gets it.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord result = new BRILAVIO.BriroVio.Client.Base.NakladovyOkruhClient().GetEditRecord(id, idUzivatel, history);
            return GetEditRecordSpecial(result);
        }

        /// <summary>
        /// The batch list is returned as the client gives it, without GetEditRecordSpecial.
        /// </summary>
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new BRILAVIO.BriroVio.Client.Base.NakladovyOkruhClient().GetEditRecords(idRecords);
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            // A null row gives null rather than an exception.
            if (listRecord == null)
                return null;

            // CasZmeny and Zmenil are unguarded: a missing alias or a null CasZmeny, which cannot
            // unbox to DateTime, makes the call throw.
            EditRecord result = new BRILAVIO.BriroVio.Client.Base.NakladovyOkruh(listRecord.IdRecord, (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny"))
                , Guid.Empty, (string)listRecord.GetColValue(PropertyAlias("Zmenil")), false);

            // The extension hook may return another instance, so the result is reassigned before
            // any columns are copied.
            result = GetEditRecordFromListRecordExtentd(listRecord, result);

            result.ImageIndex = listRecord.GetImageIndex();

            // Each optional column is in its own try, so a KeyNotFoundException leaves only that
            // property unset; other exceptions propagate.
            try { ((Base.NakladovyOkruh)result).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev")); }
            catch (KeyNotFoundException) { }
            try { ((Base.NakladovyOkruh)result).Kod = (string)listRecord.GetColValue(PropertyAlias("Kod")); }
            catch (KeyNotFoundException) { }
            try { ((Base.NakladovyOkruh)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }

            return result;

        }

        /// <summary>
        /// Joins Nazev and Kod with one space, for example a Nazev of A and a Kod of B give "A B".
        /// A null Kod gives "A " with a trailing space, and the text is then passed to
        /// SpecialDescription.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string result = String.Format("{0} {1}"
                , (string)listRecord.GetColValue(PropertyAlias("Nazev")), (string)listRecord.GetColValue(PropertyAlias("Kod")));

            return SpecialDescription(listRecord, result);
        }

        public override EditRecord GetNewRecord()
        {
            // The fresh Guid is assigned before GetNewRecordSpecial sees the record.
            Base.NakladovyOkruh result = new BRILAVIO.BriroVio.Client.Base.NakladovyOkruh(Guid.NewGuid());

            result = (Base.NakladovyOkruh)GetNewRecordSpecial(result);

            // The reset comes after the hook, so it also covers values the hook assigned.
            result.SetChangedFalse();

            return result;
        }

        #endregion
    }
}
