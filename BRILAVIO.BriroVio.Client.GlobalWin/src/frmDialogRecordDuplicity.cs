/*
 * Lets the user decide how a save that matched existing records goes on. The matches are listed by
 * description with the first one preselected, and two radio buttons choose between inserting and
 * updating. The form changes no data itself; the caller reads IdRecordToReplace after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Uložení narazilo na duplicitní záznamy: uživatel zvolí, zda se záznam uloží jako nový,
    /// nebo zda se jím aktualizuje vybraný duplicitní záznam (IdRecordToReplace).
    /// </summary>
    public class frmDialogRecordDuplicity : XtraForm
    {
        private ListBoxControl lstDuplicity;
        private RadioButton rbInsert;
        private RadioButton rbUpdate;

        public frmDialogRecordDuplicity(Agenda agenda, EditRecord editRecord, List<EditRecord> duplicities, ExecRecordType execType)
        {
            ResourceManager rm = ResourceManager.ObjectRM;
            Text = rm.GetString("Global_DialogRecordDuplicity_Caption");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 300);

            // The caption wording depends on whether a new row or an edit is being saved, and it
            // is followed by the record's description.
            Label lblEdit = new Label { Left = 10, Top = 10, Width = 400, Text = rm.GetString(execType == ExecRecordType.NewRow ? "Global_DialogRecordDuplicity_RecordDuplicity" : "Global_DialogRecordDuplicity_RecordEdit") + " " + editRecord.GetDescription() };
            lstDuplicity = new ListBoxControl { Left = 10, Top = 35, Width = 400, Height = 160 };
            foreach (EditRecord duplicity in duplicities)
                lstDuplicity.Items.Add(new DuplicityItem(duplicity));
            // Preselecting the first match means choosing update needs no extra click. With an
            // empty list nothing is selected and the update choice is disabled.
            if (duplicities.Count > 0)
                lstDuplicity.SelectedIndex = 0;
            // Insert is checked by default, so IdRecordToReplace stays null unless the user
            // switches.
            rbInsert = new RadioButton { Left = 10, Top = 200, Width = 400, Checked = true, Text = rm.GetString("Global_DialogRecordDuplicity_ChoiceItemInsert") };
            rbUpdate = new RadioButton { Left = 10, Top = 225, Width = 400, Text = rm.GetString("Global_DialogRecordDuplicity_ChoiceItemUpdate"), Enabled = duplicities.Count > 0 };
            SimpleButton btnOK = new SimpleButton { Left = 250, Top = 262, Width = 75, Text = rm.GetString("Global_Dialog_OK"), DialogResult = DialogResult.OK };
            SimpleButton btnCancel = new SimpleButton { Left = 335, Top = 262, Width = 75, Text = rm.GetString("Global_Dialog_Cancel"), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblEdit, lstDuplicity, rbInsert, rbUpdate, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Vybraný duplicitní záznam, který se přepíše; null = uložit jako nový záznam.
        /// </summary>
        public Guid? IdRecordToReplace
        {
            get
            {
                // Also null when nothing is selected. The property does not look at DialogResult,
                // so a caller should read it only after OK.
                if (!rbUpdate.Checked || lstDuplicity.SelectedItem == null)
                    return null;
                return ((DuplicityItem)lstDuplicity.SelectedItem).Record.IdRecord;
            }
        }

        /// <summary>
        /// Wraps a record so the list box, which shows each item's ToString, displays the
        /// description while the record stays reachable for the cast above.
        /// </summary>
        private class DuplicityItem
        {
            public DuplicityItem(EditRecord record) { Record = record; }
            public EditRecord Record { get; private set; }
            public override string ToString() { return Record.GetDescription(); }
        }
    }
}
