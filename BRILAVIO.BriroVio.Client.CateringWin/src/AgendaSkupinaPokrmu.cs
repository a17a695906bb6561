/*
 * Configures the agenda for SkupinaPokrmu records: it builds editors for each column alias, reads
 * record properties by reflection and turns list rows into SkupinaPokrmu edit records. Load,
 * delete, restore and exec calls each create a new SkupinaPokrmuClient and forward to it, so the
 * class keeps no state. It overrides no grid repository, control adjustment or record validation,
 * so the base Agenda's versions apply to those.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Concrete agenda over SkupinaPokrmu records; the base constructor receives its agenda code,
    /// the number 182 and an extended grid as the list control type.
    /// </summary>
    public class AgendaSkupinaPokrmu : Agenda
    {
        #region Constructor
        public AgendaSkupinaPokrmu()
            : base(KodAgenda.Catering_SkupinaPokrmu, 182, ListControlType.ExtendedGrid)
        {
            ConstructorExtend();
        }
        #endregion

        #region GetPropertyValue
        /// <summary>
        /// Reads a public SkupinaPokrmu property by case-sensitive name. "Popis" returns its value
        /// with hasProperty true, while an unknown name returns null with hasProperty false.
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName,
                                                   out bool hasProperty)
        {
            BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmu skupinaPokrmu
                          = (BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmu)editRecord;

            PropertyInfo propertyInfo = typeof(BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmu).GetProperty(propertyName);
            hasProperty = (propertyInfo != null);
            if (!hasProperty)
                return null;

            return propertyInfo.GetValue(skupinaPokrmu, null);
        }
        #endregion

        #region CreateControl
        /// <summary>
        /// Builds the editor for a column alias, named after it. Nazev is limited to 100
        /// characters, and Popis and Poznamka to 4000. Any other alias gives null, which is still
        /// passed to UpdateControlSpecial.
        /// </summary>
        protected override Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            Controls.DevExpr.Interface.IEditAble editableControl = null;

            switch (aliasColumn)
            {
                case "Nazev":
                    editableControl = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)editableControl.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)editableControl.UserControl).Properties.MaxLength = 100;
                    break;
                case "Popis":
                    editableControl = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Properties.MaxLength = 4000;
                    break;
                // Check box with an empty caption and its glyph aligned to the near side.
                case "Stav":
                    editableControl = new Controls.DevExpr.XtraEditors.CheckEdit();
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Name
                        = aliasColumn;
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Properties.Caption = string.Empty;
                    ((Controls.DevExpr.XtraEditors.CheckEdit)editableControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "Poznamka":
                    editableControl = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)editableControl.UserControl).Properties.MaxLength = 4000;
                    break;

                default:
                    break;
            }

            return UpdateControlSpecial(editableControl, aliasColumn);
        }
        #endregion

        #region GetHistoryCaption
        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_SkupinaPokrmu");
        }
        #endregion
        #region GetPresentCaption
        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_SkupinaPokrmu");
        }
        #endregion
        #region GetPresentCaptionRecord
        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_SkupinaPokrmu");
        }
        #endregion

        #region DeleteById
        /// <summary>
        /// Each data operation creates a new SkupinaPokrmuClient and forwards its arguments and out
        /// results unchanged.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
            new SkupinaPokrmuClient().DeleteById(id, idUzivatel);
        }
        #endregion
        #region RestoreRecord
        protected override void RestoreRecord(Guid idRecord, Guid idUser,
                                              out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new SkupinaPokrmuClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        #endregion
        #region ExecRecord
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
            new SkupinaPokrmuClient().ExecRecord(request, out response);
        }
        #endregion
        #region GetEditRecord
        /// <summary>
        /// The record loaded by id is handed to GetEditRecordSpecial, and its result is returned.
        /// </summary>
        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            EditRecord editRecord = null;

                editRecord = new BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmuClient().GetEditRecord(id, idUzivatel, history); 
            return GetEditRecordSpecial(editRecord);
        }
        #endregion
        #region GetEditRecords
        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmuClient().GetEditRecords(idRecords);
        }
        #endregion

        #region GetEditRecordFromListRecord
        /// <summary>
        /// Builds a SkupinaPokrmu from the grid row's id, change time and changed-by values, with
        /// an empty Guid as the third argument. The two columns are read without a guard, so any
        /// exception from them propagates.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            EditRecord editRecord = new SkupinaPokrmu(listRecord.IdRecord,
                        (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
                        Guid.Empty,
                        (String)listRecord.GetColValue(PropertyAlias("Zmenil")),
                        false);

            // The extension hook runs first, so the column values copied below take precedence
            // over any it sets.
            editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
            editRecord.ImageIndex = listRecord.GetImageIndex();

            // Each column is copied inside its own try, so a column missing from the row
            // (KeyNotFoundException) only leaves that property at its default. Other exceptions
            // are not caught.
            try
            {
                ((SkupinaPokrmu)editRecord).Nazev = ((string)(listRecord.GetColValue(PropertyAlias("Nazev"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SkupinaPokrmu)editRecord).Popis = ((string)(listRecord.GetColValue(PropertyAlias("Popis"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SkupinaPokrmu)editRecord).Stav = ((bool)(listRecord.GetColValue(PropertyAlias("Stav"))));
            }
            catch (KeyNotFoundException) { }

            try
            {
                ((SkupinaPokrmu)editRecord).Poznamka = ((string)(listRecord.GetColValue(PropertyAlias("Poznamka"))));
            }
            catch (KeyNotFoundException) { }

            return editRecord;
        }
        #endregion
        #region GetRecordDescriptionFromListRecord
        /// <summary>
        /// The description is the row's Nazev; a null name becomes an empty string before
        /// SpecialDescription receives it.
        /// </summary>
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            string recordDesc = String.Format("{0}", (String)listRecord.GetColValue(PropertyAlias("Nazev")));

            return SpecialDescription(listRecord, recordDesc);
        }
        #endregion
        #region GetNewRecord
        /// <summary>
        /// Creates a SkupinaPokrmu with a random Guid and lets GetNewRecordSpecial adjust it; that
        /// hook must return a SkupinaPokrmu. The changed flag is then cleared, so setup values do
        /// not leave the new record marked as changed.
        /// </summary>
        public override EditRecord GetNewRecord()
        {
            BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmu editRecord = null;
            editRecord = new SkupinaPokrmu(Guid.NewGuid());

            editRecord = (BRILAVIO.BriroVio.Client.Catering.SkupinaPokrmu)GetNewRecordSpecial(editRecord);
            editRecord.SetChangedFalse();

            return editRecord;
        }
        #endregion
    }
}
