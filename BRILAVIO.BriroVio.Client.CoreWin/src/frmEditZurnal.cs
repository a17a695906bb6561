/*
 * Shows a journal entry (Zurnal) without editing and offers a restore command for the record it
 * describes. The constructor hides the rpgUpravy ribbon group and the save and refresh buttons,
 * and localizes the restore button created in InitializeComponent. OnEditRecordChange stores the
 * entry in the zurnal field and sets the restore button from the agenda's CanRestore right. The
 * click handler later uses that stored entry. After the user confirms, the click handler asks the
 * agenda named by the entry's Oblast to restore the record, and reports the outcome in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BaseObjects = BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Objekty editace Zurnalu.
    /// </summary>
    public class frmEditZurnal : frmEdit
    {
        #region Members

        IContainer components;
        /// <summary>
        /// The entry currently shown, stored by OnEditRecordChange. The restore click handler
        /// relies on it being set first.
        /// </summary>
        Zurnal zurnal;
        /// <summary>
        /// The restore button. It is created and wired to bbiZaznamObnovit_ItemClick in
        /// InitializeComponent.
        /// </summary>
        BarButtonEnableItem bbiZaznamObnovit;

        #endregion Members

        # region Constructor
        public frmEditZurnal(Agenda agenda, BaseObjects.EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Saving and refreshing are hidden at system level, so the entry can only be viewed or
            // restored.
            rpgUpravy.Visible = false;
            bbiZaznamUlozit.SetVisibilitySystem(BarItemVisibility.Never);
            bbiZaznamObnovitData.SetVisibilitySystem(BarItemVisibility.Never);
            ResourceManager.ObjectRM.Localize(bbiZaznamObnovit);
        }

        #endregion Constructor

        # region Event handlers

        /// <summary>
        /// Objekt se edituje..
        /// </summary>
        /// <param name="editRecord">Edit objekt.</param>
        protected override void OnEditRecordChange(BaseObjects.EditRecord editRecord)
        {
            // The cast assumes that this form is only given Zurnal records.
            zurnal = ((Zurnal)editRecord);
            if (zurnal.Operace == 3)
            {
                // Only entries with Operace 3 can be restored. The agenda is found by casting
                // Oblast to KodAgenda, and its CanRestore right is read as a nullable bool.
                bool? val = ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)zurnal.Oblast).GetPravoApplyType(OptionTypeAgenda.CanRestore);
                // A null right hides the button. A true right shows it enabled, and false shows it
                // disabled. For any other Operace the button is only disabled, and its visibility
                // is left as it was.
                bbiZaznamObnovit.SetVisibilityAgenda(val == null ? BarItemVisibility.Never : BarItemVisibility.Always);
                bbiZaznamObnovit.SetEnabledAgenda((val.HasValue && val.Value == true));
            } 
            else { bbiZaznamObnovit.SetEnabledAgenda(false); }
        }

        /// <summary>
        /// Restores the record described by the current entry. The confirmation defaults to the
        /// second button, and any answer other than Yes, including Cancel, returns without acting.
        /// </summary>
        private void bbiZaznamObnovit_ItemClick(object sender, ItemClickEventArgs e)
        {
            string msg = string.Format(ResourceManager.ObjectRM.GetString("Echo_Exec_Restore"), zurnal.PopisZaznam);
            if (XtraMessageBox.Show(msg, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            List<string> progress = null;
            Exception saveEx = null;
            ExecRestoreRecordResult result;
            // The agenda restores the record by its IdZaznam on behalf of the logged-in user. It
            // returns the outcome, a list of progress messages and any exception. When the call
            // reports failure, that exception is rethrown.
            if (!ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)zurnal.Oblast).TryRestoreRecord(zurnal.IdZaznam, AppManager.ObjectAM.IdUser, out result, out progress, out saveEx))
            {
                throw saveEx;
            }

            string msg1;
            // Each result shows its own localized message. Every result except OK is shown as a
            // warning. A value not listed here throws.
            switch (result)
            {
                case ExecRestoreRecordResult.OptionAgenda:
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_OptionAgenda"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                case ExecRestoreRecordResult.OptionRecord:
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_OptionRecord"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                case ExecRestoreRecordResult.CannotShowRestoredRecord_Duplicity:
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_Duplicity"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;            
                case ExecRestoreRecordResult.CannotShowRestoredRecord_CurrentRecord:
                    // When the result is CurrentRecord, the new-record button is disabled before
                    // the warning is shown.
                    bbiZaznamNovy.SetEnabledSystem(false);
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_CurrentRecord"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                case ExecRestoreRecordResult.RecordIsNotInHistory:
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_RecordIsNotInHistory"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                case ExecRestoreRecordResult.RecordSubItems:
                    // The progress lines from the restore call are joined by newlines and placed
                    // after a blank line below the localized header.
                    msg1 = ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreError_SubRecords") + "\n\n" + String.Join("\n", progress.ToArray());
                    XtraMessageBox.Show(msg1, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    break;
                case ExecRestoreRecordResult.OK:
                    // After a successful restore the button is disabled, so the same entry cannot
                    // be restored again from this form.
                    bbiZaznamObnovit.SetEnabledAgenda(false);
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_RestoreOK"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
                default:
                    throw new Exception(String.Format("Unknown value [{0}] of enum 'ExecRestoreRecordResult'.", result.ToString()));
            } 
        }

        #endregion

        #region AppManager events

        /// <summary>
        /// Re-runs localization when the application language changes.
        /// </summary>
        private void AppManager_LanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        #endregion AppManager events

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, and base cleanup
            // always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Creates the restore button, adds it to the rpgZaznam ribbon group, ties it to the
        /// CanRestore agenda option and wires its click. The layout control's initialization is
        /// bracketed by BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.bbiZaznamObnovit = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarButtonEnableItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Size = new System.Drawing.Size(792, 404);
            // 
            // rpgZaznam
            // 
            this.rpgZaznam.ItemLinks.Add(this.bbiZaznamObnovit);
            // 
            // bbiZaznamObnovit
            // 
            this.bbiZaznamObnovit.Caption = "bbiZaznamObnovit";
            this.bbiZaznamObnovit.Id = 39;
            this.bbiZaznamObnovit.ImageIndex = 143;
            this.bbiZaznamObnovit.LargeImageIndex = 42;
            this.bbiZaznamObnovit.Name = "bbiZaznamObnovit";
            this.bbiZaznamObnovit.OptionTypeAgenda = BRILAVIO.BriroVio.Client.Global.OptionTypeAgenda.CanRestore;
            this.bbiZaznamObnovit.OptionTypeRecord = BRILAVIO.BriroVio.Client.Global.OptionTypeRecord.None;
            this.bbiZaznamObnovit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZaznamObnovit_ItemClick);
            // 
            // frmEditZurnal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "frmEditZurnal";
            this.Text = "frmEditZurnal";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
