/*
 * Provides the print report agenda to the shared Agenda machinery: captions, new and loaded
 * TiskovaSestava records, editor controls and server calls through a fresh TiskovaSestavaClient
 * each time. Editing opens frmEditTiskovaSestava instead of the base form. A list row does not
 * hold the report definition, so each conversion of a row into a record fetches the full record
 * from the server. The Agenda column is edited as a choice among all registered agendas, and the
 * value stored for it is the integer agenda code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Agenda tiskových sestav (X2x0): název, agenda, pro kterou sestava tiskne, a definice
    /// sestavy, kterou upravuje frmEditTiskovaSestava v návrháři.
    /// </summary>
    public class AgendaTiskovaSestava : Agenda
    {
        /// <summary>
        /// The agenda registers under KodAgenda.X2x0 with a plain list control.
        /// </summary>
        public AgendaTiskovaSestava() : base(KodAgenda.X2x0, 0, ListControlType.List)
        {
            ConstructorExtend();
        }

        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            // Every record of this agenda, current or from history, is edited in
            // frmEditTiskovaSestava.
            return new frmEditTiskovaSestava(agenda, lastHistoryRecord);
        }

        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_TiskovaSestava"); }
        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_TiskovaSestava"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_TiskovaSestava"); }

        public override EditRecord GetNewRecord()
        {
            // The new record gets a fresh Guid; unlike roles, its changed state is left as
            // GetNewRecordSpecial returns it.
            return GetNewRecordSpecial(new TiskovaSestava(Guid.NewGuid()));
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // History loads go through the same client call, selected by the history flag.
            return GetEditRecordSpecial(new TiskovaSestavaClient().GetEditRecord(id, idUzivatel, history));
        }

        /// <summary>
        /// Definice sestavy v seznamu není, záznam se proto načte ze serveru.
        /// </summary>
        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // Each row costs one server round trip; the current user's id comes from AppManager,
            // and history is always false, so the current version is loaded.
            return GetEditRecordFromListRecordExtentd(listRecord, GetEditRecord(listRecord.IdRecord, AppManager.ObjectAM.IdUser, false));
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // Nazev is read without a catch, so a list without that column throws.
            return SpecialDescription(listRecord, (string)listRecord.GetColValue(PropertyAlias("Nazev")));
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new TiskovaSestavaClient().GetEditRecords(idRecords); }
        protected override void DeleteById(Guid id, Guid idUzivatel) { new TiskovaSestavaClient().DeleteById(id, idUzivatel); }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new TiskovaSestavaClient().ExecRecord(request, out response); }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new TiskovaSestavaClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            // Only public properties of TiskovaSestava are found; an unknown name gives
            // hasProperty false and a null value.
            PropertyInfo propertyInfo = typeof(TiskovaSestava).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            return hasProperty ? propertyInfo.GetValue(editRecord, null) : null;
        }

        /// <summary>
        /// Název je text, agenda výběr z agend modulů, definice tlačítko, které otevře návrhář.
        /// </summary>
        protected override IEditAble CreateControl(string aliasColumn)
        {
            IEditAble result = null;
            switch (aliasColumn)
            {
                case "Nazev":
                    result = new TextEdit();
                    ((TextEdit)result.UserControl).Properties.MaxLength = 100;
                    break;
                case "Agenda":
                    result = new ImageComboBoxEdit();
                    // The items come from the agendas registered when the control is created, so
                    // an agenda registered later is not offered. Each item's value is the agenda
                    // code cast to int, so the stored Agenda value must be that integer.
                    foreach (Agenda agenda in GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.Agendy)
                        ((ImageComboBoxEdit)result.UserControl).Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agenda.PresentCaption, (int)agenda.KodAgenda, agenda.ImageIndex));
                    break;
                case "Definice":
                    // Definice gets a ButtonEdit with no length limit set here.
                    result = new ButtonEdit();
                    break;
            }
            // Naming the control after the alias ties it to its column; an unknown alias leaves
            // result null, and the null still reaches UpdateControlSpecial.
            if (result != null) result.UserControl.Name = aliasColumn;
            return UpdateControlSpecial(result, aliasColumn);
        }
    }
}
