/*
 * Defines the device-manager monitor agenda, which has no record list of its own. ShowAgenda opens
 * the monitor edit form directly as a child window of the main form. Records are loaded, deleted,
 * restored and executed through a new MonitorClient on each call. A record built from a list row
 * carries only its id and image index. The agenda creates no editors of its own and leaves them to
 * UpdateControlSpecial.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Monitor správců zařízení (agenda 80): nemá seznam záznamů, z navigátoru se otevře přímo
    /// formulář monitoru nad jedním záznamem Monitor (správci zařízení, které vrátí služba).
    /// </summary>
    public class AgendaMonitor : Agenda
    {
        /// <summary>
        /// Uses 0 as the second base argument and a plain list type.
        /// </summary>
        public AgendaMonitor() : base(KodAgenda.Monitor, 0, ListControlType.List)
        {
            ConstructorExtend();
        }

        protected override string GetPresentCaption() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Monitor"); }
        protected override string GetHistoryCaption() { return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Monitor"); }
        protected override string GetPresentCaptionRecord() { return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Monitor"); }

        /// <summary>
        /// Otevře formulář monitoru (okno hlavního formuláře) s monitorem načteným ze služby.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        {
            // The form starts with no history record; showState and startingLayoutId are not used.
            frmEditMonitor form = new frmEditMonitor(this, null);
            // If the main form is not a Form, the cast gives null and the window is not an MDI
            // child.
            form.MdiParent = FormManager.ObjectFM.MainForm as Form;
            // Each call opens a new form in Edit state, keyed by a fresh Guid.
            form.Show(EditFormShowState.Edit, Guid.NewGuid());
            return form;
        }

        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditMonitor(agenda, lastHistoryRecord);
        }

        public override EditRecord GetNewRecord()
        {
            // The record is marked unchanged after GetNewRecordSpecial has applied its defaults.
            Monitor monitor = (Monitor)GetNewRecordSpecial(new Monitor(Guid.NewGuid()));
            monitor.SetChangedFalse();
            return monitor;
        }

        public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return GetEditRecordSpecial(new MonitorClient().GetEditRecord(id, idUzivatel, history));
        }

        public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null) return null;
            // Only the id and the image index are taken from the row; the remaining data comes
            // through GetEditRecordFromListRecordExtentd.
            Monitor monitor = new Monitor(listRecord.IdRecord);
            monitor.ImageIndex = listRecord.GetImageIndex();
            return GetEditRecordFromListRecordExtentd(listRecord, monitor);
        }

        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description text is empty, so the result is whatever SpecialDescription builds
            // from the row.
            return SpecialDescription(listRecord, string.Empty);
        }

        protected override List<EditRecord> GetEditRecords(List<Guid> idRecords) { return new MonitorClient().GetEditRecords(idRecords); }
        protected override void DeleteById(Guid id, Guid idUzivatel) { new MonitorClient().DeleteById(id, idUzivatel); }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response) { new MonitorClient().ExecRecord(request, out response); }

        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
            new MonitorClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }

        /// <summary>
        /// Monitor nemá vlastnosti zobrazené v ovládacích prvcích (jen prvek dpMonitor).
        /// </summary>
        protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            System.Reflection.PropertyInfo propertyInfo = typeof(Monitor).GetProperty(propertyName);
            hasProperty = propertyInfo != null;
            return hasProperty ? propertyInfo.GetValue(editRecord, null) : null;
        }

        protected override IEditAble CreateControl(string aliasColumn)
        {
            // Passes null as the control, so any editor for the alias comes only from
            // UpdateControlSpecial.
            return UpdateControlSpecial(null, aliasColumn);
        }
    }
}
