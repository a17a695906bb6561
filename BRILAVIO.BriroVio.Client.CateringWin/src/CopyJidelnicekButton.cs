/*
 * Provides a button that opens a list editor for one of several agendas and reports the record the
 * user transfers back. Each agenda code gets a TransferEditAgendaPack, created on first use, which
 * caches the Agenda from ModuleRegister and an frmList opened in editor mode with ListCondition.
 * Packs are keyed by the current agenda and dropped when ListKodAgenda is replaced. A click shows
 * the list's transfer dialog with EditValue's id and the button text. When the list transfers
 * exactly one record, that record becomes EditValue and ChangeSelectItemEvent is raised. Closing
 * the owning form closes the current agenda's list.
 */
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using System.Windows.Forms;
using Guid = System.Guid;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class CopyJidelnicekButton : SimpleButton
    {
        /// <summary>
        /// Per-agenda cache. The Agenda and the frmList are created on first access, and the record
        /// cache is refilled from the list's GetData each time the list raises DataChanged.
        /// </summary>
        private class TransferEditAgendaPack
        {
            private KodAgenda kodAgenda;
            private Agenda agenda;
            private frmList list;
            private List<ListRecord> records;
            private string listCondition;
            /// <summary>
            /// Set only by RefreshRecords, that is, after the list has raised DataChanged at least
            /// once. GetEditorRecords does not continue until it is true.
            /// </summary>
            private bool refreshed = false;

            public BRILAVIO.BriroVio.Client.GlobalWin.Agenda Agenda
            {
                get
                {
                    if (agenda == null)
                        agenda = ModuleRegister.ObjectRegister.GetAgenda(kodAgenda);
                    return agenda;
                }
            }

            public frmList List
            {
                get
                {
                    if (list == null)
                        InitList();
                    return list;
                }
            }

            private List<ListRecord> Records
            {
                get
                {
                    if (records == null)
                        records = new List<ListRecord>();
                    return records;
                }
            }

            // Konstruktor
            public TransferEditAgendaPack(KodAgenda kodAgenda, string listCondition)
            {
                this.kodAgenda = kodAgenda;
                this.listCondition = listCondition;
            }

            private void InitList()
            {
                // Reading Agenda here resolves the agenda before the list is built. Subscribing to
                // DataChanged keeps the record cache in step with the list.
                list = new frmList(Agenda, ListFormShowState.Editor, listCondition);
                if (list != null)
                    list.DataChanged += new EventHandler(this.List_DataChanged);
            }

            #region List events

            private void List_DataChanged(object sender, EventArgs e)
            {
                RefreshRecords();
            }

            #endregion List events

            #region Records

            private void RefreshRecords()
            {
                Records.Clear();
                records = List.GetData();
                refreshed = true;
            }

            public List<ListRecord> GetEditorRecords(int Count)
            {
                return GetEditorRecords(Count, String.Empty, false);
            }

            public List<ListRecord> GetEditorRecords(int Count, string Description)
            {
                return GetEditorRecords(Count, Description, true);
            }

            /// <summary>
            /// Filters to descriptions that begin with the given text (IndexOf equal to 0), sorts
            /// them by description and keeps at most count items. For example, with prefix "Po",
            /// count 1 and descriptions "Polévka", "Pomeranč" and "Chléb", only "Polévka" is
            /// returned. The overload without a description applies no filter.
            /// </summary>
            private List<ListRecord> GetEditorRecords(int count, string description, bool acceptDescription)
            {
                if (list == null)
                    InitList();

                while (!refreshed)
                { }

                List<ListRecord> records;

                if (acceptDescription)
                    records = Records.Where(item => item.GetDescription().IndexOf(description) == 0).OrderBy(item => item.GetDescription()).Take(count).ToList();
                else
                    records = Records.OrderBy(item => item.GetDescription()).Take(count).ToList();

                return records;
            }

            #endregion Records
        }

        /// <summary>
        /// Holds one pack per agenda code. It stays null until AgendaPacks is first read and is
        /// reset to null whenever ListKodAgenda is replaced.
        /// </summary>
        private Dictionary<KodAgenda, TransferEditAgendaPack> agendaPacks;

        public event CopyJidelnicekButtoClickEventHandler ChangeSelectItemEvent;

        public string ListCondition
        {
            get;
            set;
        }

        private EditRecord editValue;
        /// <summary>
        /// Assigning the same reference does nothing. A non-null record switches CurrentAgenda to
        /// the record's IdAgenda, which CurrentAgenda ignores unless that code is in ListKodAgenda,
        /// so ListKodAgenda must already be set.
        /// </summary>
        public EditRecord EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                if (editValue == value)
                    return;
                editValue = value;

                if (editValue != null)
                    CurrentAgenda = (KodAgenda)editValue.IdAgenda;
            }
        }

        private List<KodAgenda> listKodAgenda;
        public List<KodAgenda> ListKodAgenda
        {
            get { return listKodAgenda; }
            set
            {
                if (value == listKodAgenda)
                    return;

                listKodAgenda = value;
                // listKodAgenda is assigned first so that the Contains check in CurrentAgenda sees
                // the new list. With an empty list, -1 is not contained in it, so the current
                // agenda stays unchanged.
                CurrentAgenda = value.Count == 0 ? (KodAgenda)(-1) : value[0];
                agendaPacks = null;
            }
        }

        private Dictionary<KodAgenda, TransferEditAgendaPack> AgendaPacks
        {
            get
            {
                // The dictionary is created lazily. The closing hook is attached only at that
                // moment and only if the button already sits on a form. Removing the handler
                // before adding it keeps a single subscription.
                if (agendaPacks == null)
                {
                    agendaPacks = new Dictionary<KodAgenda, TransferEditAgendaPack>();
                    Form frm = this.FindForm();
                    if (frm != null)
                    {
                        frm.FormClosing -= new FormClosingEventHandler(TransferEdit_FormClosing);
                        frm.FormClosing += new FormClosingEventHandler(TransferEdit_FormClosing);
                    }
                }
                return agendaPacks;
            }
        }

        /// <summary>
        /// -1 means no agenda is selected. The setter accepts only codes contained in ListKodAgenda
        /// and moves focus to the button after a change.
        /// </summary>
        private KodAgenda currentAgenda = (KodAgenda)(-1);
        private KodAgenda CurrentAgenda
        {
            get
            {
                return currentAgenda;
            }
            set
            {
                if (value == currentAgenda)
                    return;
                if (!ListKodAgenda.Contains(value))
                    return;
                currentAgenda = value;
                this.Focus();
            }
        }

        private TransferEditAgendaPack AgendaPack
        {
            get
            {
                // The pack captures ListCondition when it is created. Later changes to
                // ListCondition do not affect packs that already exist.
                if (!AgendaPacks.ContainsKey(CurrentAgenda))
                    AgendaPacks.Add(CurrentAgenda, new TransferEditAgendaPack(CurrentAgenda, ListCondition));
                return AgendaPacks[CurrentAgenda];
            }
        }

        private Agenda Agenda
        {
            get
            {
                return AgendaPack.Agenda;
            }
        }

        private frmList List
        {
            get
            {
                // Removing the handler before adding it leaves exactly one handler on each list,
                // however often List is read.
                AgendaPack.List.OnRecordTransfer -= new RecordTransferEventHandler(List_RecordTransfered);
                AgendaPack.List.OnRecordTransfer += new RecordTransferEventHandler(List_RecordTransfered);
                return AgendaPack.List;
            }
        }

        // Konstruktor
        public CopyJidelnicekButton()
            : base()
        {
            this.Click += new EventHandler(CopyJidelnicekButton_Click);
        }

        #region class events

        private void SetItem(EditRecord record, bool keyPressed)
        {
            // Updating EditValue first may switch the current agenda. Listeners then receive the
            // same record.
            EditValue = record;
            CopyJidelnicekButtoClickEventArgs args = new BRILAVIO.BriroVio.Client.Catering.Events.CopyJidelnicekButtoClickEventArgs(record);
            if (ChangeSelectItemEvent != null)
                ChangeSelectItemEvent(this, args);
        }

        #endregion class events

        #region Form events

        protected bool CheckValue()
        {
            // nejprve hledaná hodnota - ta, co je v editoru
            ListRecord record = null;
            // When no list record matches the button text, the transfer editor opens with an empty
            // id and that text, and the method returns false.
            record = List.FindRecordByDescription(Text);
            if (record == null)
            {
                ShowTransferEditor(Guid.Empty, Text);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion Form events

        #region Methods

        private void RefreshEditorItems(bool OnKeyPress)
        {
            string prefix = Text.Trim();
        }

        private void SetNextAgenda()
        {
            // Cycles through the agendas. With [A, B, C], C moves to A and B moves to C. A code
            // not in the list gives an index of -1, so it moves to the first entry.
            if (ListKodAgenda.IndexOf(CurrentAgenda) < (ListKodAgenda.Count - 1))
                CurrentAgenda = ListKodAgenda[ListKodAgenda.IndexOf(CurrentAgenda) + 1];
            else
                CurrentAgenda = ListKodAgenda[0];
        }

        private void ShowTransferEditor(Guid id, string description)
        {
            // The dialog is owned by the form that contains the button, and focus then moves to
            // the list.
            List.ShowTransferDialog(this.FindForm(), id, description);
            List.Focus();
        }

        #endregion Methods

        #region EventHandling

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Closes only the list of the agenda that is current when the form closes.
        /// </summary>
        private void TransferEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (List == null)
                return;
            List.Close();
        }

        #endregion EventHandling

        #region Events

        private void CopyJidelnicekButton_Click(object sender, EventArgs e)
        {
            // Passes an empty Guid when no record has been chosen yet.
            ShowTransferEditor(EditValue == null ? Guid.Empty : EditValue.IdRecord, this.Text);
        }

        private void TransferEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (!(e.Value is EditRecord))
                return;
            this.SetItem((EditRecord)e.Value, false);
        }

        private void List_RecordTransfered(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventArgs e)
        {
            // Zero or several transferred records are ignored, and only a single record updates
            // the selection.
            if (e.Records.Count != 1)
                return;
            this.SetItem(e.Records[0].EditRecord(), false);
        }

            #endregion Events
    }
}
