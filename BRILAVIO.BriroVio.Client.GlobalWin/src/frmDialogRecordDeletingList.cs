/*
 * Shows the outcome of record deletions, one row per record with its description and result text.
 * Built from an edit, it adds one row in the constructor for a deletion that has already happened.
 * Built from a list, it keeps the records and deletes them in OnShown, once the form is visible,
 * one at a time through the agenda, filling each row as it goes. Each OK delete is announced
 * through AppManager.RecordExecuted. ResultText turns a result code into localized text on both
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Výsledky mazání záznamů: ze seznamu maže vybrané záznamy jeden po druhém a smazané
    /// z něj odebere; z editace jen ukáže výsledek smazání jejího záznamu.
    /// </summary>
    public class frmDialogRecordDeletingList : XtraForm
    {
        /// <summary>
        /// The result text is always SubItems[1] of a row, next to the description.
        /// </summary>
        private ListView lvResult;
        private Agenda agenda;
        /// <summary>
        /// Null when built from an edit; OnShown uses this to tell the two paths apart.
        /// </summary>
        private List<ListRecord> records;

        /// <summary>
        /// Shared setup for both public constructors. The caption comes from the agenda, and the
        /// single button closes the form with OK from either Enter or Esc.
        /// </summary>
        private frmDialogRecordDeletingList(Agenda agenda)
        {
            this.agenda = agenda;
            ResourceManager rm = ResourceManager.ObjectRM;
            Text = agenda.PresentCaption;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(520, 300);
            lvResult = new ListView { View = View.Details, FullRowSelect = true, Left = 10, Top = 10, Width = 500, Height = 245, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom };
            lvResult.Columns.Add(rm.GetString("Global_DialogRecordDeletingList_Zaznam"), 240);
            lvResult.Columns.Add(rm.GetString("Global_DialogRecordDeletingList_Result"), 250);
            SimpleButton btnClose = new SimpleButton { Left = 435, Top = 265, Width = 75, Text = rm.GetString("Global_Dialog_OK"), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            Controls.AddRange(new Control[] { lvResult, btnClose });
            AcceptButton = CancelButton = btnClose;
        }

        /// <summary>
        /// Výsledek smazání záznamu editace (smazání už proběhlo).
        /// </summary>
        public frmDialogRecordDeletingList(EditRecord editRecord, Agenda agenda, frmEdit edit, ExecRecordResult result, string troubles)
            : this(agenda)
        {
            // Only the given outcome is shown; this path runs no deletion.
            AddResult(editRecord.GetDescription(), result, troubles);
        }

        /// <summary>
        /// Smaže vybrané záznamy seznamu, až se dialog ukáže.
        /// </summary>
        public frmDialogRecordDeletingList(Agenda agenda, List<ListRecord> records, frmList list)
            : this(agenda)
        {
            this.records = records;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The base call comes first, so Shown subscribers are notified before the loop
            // occupies the form. Returning on null keeps the edit path from deleting anything.
            if (records == null)
                return;
            Cursor = Cursors.WaitCursor;
            foreach (ListRecord record in records)
            {
                ListViewItem item = lvResult.Items.Add(record.GetDescription());
                item.SubItems.Add(ResourceManager.ObjectRM.GetString("DialogResultDelete_ExecRecord_InProgress"));
                // Pumps pending window messages so the in-progress row is painted before the
                // synchronous delete below holds the UI thread.
                Application.DoEvents();
                EditRecord editRecord = agenda.GetEditRecordFromListRecord(record);
                ExecRecordResponse response;
                // Each list row is turned into its edit record, and a Delete request is built for
                // it under the current user id.
                ExecRecordRequest request = new ExecRecordRequest(editRecord, ExecRecordType.Delete, AppManager.ObjectAM.IdUser, null, false, false);
                // A false return marks only this row with the general error text, and the loop
                // goes on with the next record.
                if (!agenda.ExecRecordTry(request, out response))
                {
                    item.SubItems[1].Text = ResourceManager.ObjectRM.GetString("Echo_Error_BaseError");
                    continue;
                }
                string troubles = null;
                // Trouble detail is looked up only for a Troubles result. The detail string serves
                // as a resource key and is replaced by its localized text; an empty detail stays
                // as it is.
                if (response.ExecResult == ExecRecordResult.Troubles && response.ExecTroubles != null)
                {
                    troubles = response.ExecTroubles.GetErrorDetail();
                    if (!string.IsNullOrEmpty(troubles))
                        troubles = ResourceManager.ObjectRM.GetString(troubles);
                }
                // The in-progress text is replaced in place. Only an OK result is then announced
                // through RecordExecuted.
                item.SubItems[1].Text = ResultText(response.ExecResult, record.GetDescription(), troubles);
                // Seznam smazaný záznam odebere sám (EditRecordExecuted), i s vazbou mřížky.
                if (response.ExecResult == ExecRecordResult.OK)
                    AppManager.ObjectAM.RecordExecuted(null, new EditRecordExecutedEventArgs(agenda, editRecord, ExecRecordType.Delete));
            }
            // Restores the cursor once every record has been tried.
            Cursor = Cursors.Default;
        }

        private void AddResult(string caption, ExecRecordResult result, string troubles)
        {
            lvResult.Items.Add(caption).SubItems.Add(ResultText(result, caption, troubles));
        }

        /// <summary>
        /// Text výsledku "DialogResultDelete_ExecRecord_{výsledek}" se záznamem ({0}), u potíží s jejich popisem ({1}).
        /// </summary>
        private static string ResultText(ExecRecordResult result, string description, string troubles)
        {
            string key;
            // Maps a result to a resource key suffix. For example, RecordChanged reads
            // "DialogResultDelete_ExecRecord_ErrorTime", and any value not listed falls to
            // ErrorDbConsistence.
            switch (result)
            {
                case ExecRecordResult.OK: key = "DeleteOK"; break;
                case ExecRecordResult.Troubles: key = "ErrorTroubles"; break;
                case ExecRecordResult.RecordChanged: key = "ErrorTime"; break;
                case ExecRecordResult.RecordDeleted: key = "ErrorRecordDeleted"; break;
                case ExecRecordResult.OptionAgenda: key = "ErrorOptionAgenda"; break;
                case ExecRecordResult.OptionRecord: key = "ErrorOptionRecord"; break;
                // The licence case uses its own text without the prefix and is not formatted, so
                // neither the description nor the troubles appear in it.
                case ExecRecordResult.LicenceRestriction: return ResourceManager.ObjectRM.GetString("Echo_ExecRecord_ErrorLicence");
                default: key = "ErrorDbConsistence"; break;
            }
            // The format gets the description as {0} and the troubles as {1}. Troubles may be
            // null, which string.Format prints as empty.
            return string.Format(ResourceManager.ObjectRM.GetString("DialogResultDelete_ExecRecord_" + key), description, troubles);
        }
    }
}
