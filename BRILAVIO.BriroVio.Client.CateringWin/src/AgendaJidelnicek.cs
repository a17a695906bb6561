/*
 * Provides the editing agenda for Jidelnicek records: it builds the editor control for each
 * column, validates the Den date, and maps list rows and client calls onto Jidelnicek edit
 * records. Base-class hooks call CreateControl, which hands every result to UpdateControlSpecial
 * to wire up buttons, filters and change handlers. When the DpDruhJidla or DPVydejna editor
 * changes, the handler re-checks every Jidlo in the embedded JidelnicekDetail against the TypJidla
 * allowed by both selections. Any Jidlo with no allowed match gets a modal dialog, and
 * dialog_FormClosed writes the user's choice back. The two handlers share the detail and frm
 * fields, so the change handler must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.Reflection;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    public class AgendaJidelnicek : Agenda
    {
        /// <summary>
        /// Detail data taken from the first embedded data pack of the record being edited; it is
        /// set in the change handler and read again in dialog_FormClosed.
        /// </summary>
        JidelnicekDetail detail = null;

        /// <summary>
        /// Edit form found from the sender's parent chain in the change handler; dialog_FormClosed
        /// depends on it already being set.
        /// </summary>
        frmEdit frm;

        /// <summary>
        /// Passes the agenda code, the number 186 and the Edit list type to the base Agenda, then
        /// runs ConstructorExtend.
        /// </summary>
        public AgendaJidelnicek() : base(KodAgenda.Jidelnicek, 186, ListControlType.Edit) { ConstructorExtend(); }

        protected override object GetPropertyValue(BaseObjects.EditRecord editRecord, string propertyName, out bool hasProperty)
        {
            Jidelnicek record = (Jidelnicek)editRecord;
            // Looks the property up by name on Jidelnicek through reflection, so any public
            // property is readable without a switch; an unknown name yields null with hasProperty
            // false.
            System.Reflection.PropertyInfo oPropInf = typeof(Jidelnicek).GetProperty(propertyName);
            hasProperty = (oPropInf != null);
            if (!hasProperty)
            {
                return null;
            }
            else
            {
                return oPropInf.GetValue(record, null);
            }
        }

        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble CreateControl(string aliasColumn)
        {
            // Unlisted column aliases leave result null, so UpdateControlSpecial can still build a
            // control for them.
            BRILAVIO.Controls.DevExpr.Interface.IEditAble result = null;
            switch (aliasColumn)
            {
                // A nullable date editor lets the user clear Den; UpdateControlSpecial later adds
                // the SetFirst button to it.
                case "Den":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
                    result.UserControl.Name = aliasColumn;
                    ((DevExpress.XtraEditors.DateEdit)result.UserControl).Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                    break;
                // Lookup editor restricted to the DruhJidla agenda; the EditAble flags make its
                // buttons and read-only state follow the form's edit mode.
                case "DpDruhJidla":
                    result = new GlobalWin.Controls.TransferEdit();
                    result.UserControl.Name = aliasColumn;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ListKodAgenda = new List<global::BRILAVIO.BriroVio.Client.Global.KodAgenda>() { KodAgenda.DruhJidla };
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ButtonAgendaVisibleAlways = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).DrawItemImage = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).EnableDeleteSystem = true;
                    break;
                case "DPVydejna":
                    result = new GlobalWin.Controls.TransferEdit();
                    result.UserControl.Name = aliasColumn;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ListKodAgenda = new List<global::BRILAVIO.BriroVio.Client.Global.KodAgenda>() { KodAgenda.Vydejna };
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit)result.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).ButtonAgendaVisibleAlways = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).DrawItemImage = false;
                    ((GlobalWin.Controls.TransferEdit)result.UserControl).EnableDeleteSystem = true;
                    break;
                // The caption is emptied and the box aligned left, since the column header already
                // labels it; UpdateControlSpecial then disables it.
                case "JidelnicekJeZverejnen":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
                    result.UserControl.Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)result.UserControl).Properties.Caption = string.Empty;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)result.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                // Caps the note at 4000 characters typed in the editor.
                case "Poznamka":
                    result = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
                    result.UserControl.Name = aliasColumn;
                    ((BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit)result.UserControl).Properties.MaxLength = 4000;
                    break;
                default:
                    break;
            }
            // Every path goes through UpdateControlSpecial, including null results, so special
            // handling stays in one place.
            return UpdateControlSpecial(result, aliasColumn);
        }
        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble UpdateControlSpecial(BRILAVIO.Controls.DevExpr.Interface.IEditAble resultControl, string aliasColumn)
        {
            // Supplies controls only for aliases CreateControl left null, for example the
            // JidelnicekDetail tab control.
            if (resultControl == null)
            {
                switch (aliasColumn)
                {
                    case "JidelnicekDetail":
                        resultControl = new JidelnicekTabControl();
                        resultControl.UserControl.Name = aliasColumn;
                        break;
                    case "Den":
                        resultControl = new BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit();
                        resultControl.UserControl.Name = aliasColumn;
                        break;
                    default:
                        break;
                }
            }

            // The second switch adjusts whatever control exists, whether it came from
            // CreateControl or from the block above.
            if (resultControl != null)
            {
                EditorButton eb;

                switch (aliasColumn)
                {
                    // Disabled, so publication state is shown but cannot be toggled from this
                    // form.
                    case "JidelnicekJeZverejnen":
                        resultControl.UserControl.Enabled = false;
                        break;
                    case "Den":
                        eb = new DevExpress.XtraEditors.Controls.EditorButton();
                        // The caption "SetFirst" is how Properties_ButtonClick tells this button
                        // apart from the editor's own buttons.
                        eb.Caption = "SetFirst";
                        ((BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit)resultControl.UserControl).Properties.Buttons.Add(eb);
                        ((BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit)resultControl.UserControl).Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(Properties_ButtonClick);
                        break;
                    // Both lookups share one changing handler and pass "BASE.Stav=1" as the list
                    // condition that limits which entries can be picked.
                    case "DpDruhJidla":
                        ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EditValueChanging += new ChangingEventHandler(AgendaJidelnicek_EditValueChanging);
                        ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListCondition = string.Format("BASE.Stav=1");
                        break;

                    case "DPVydejna":
                        ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EditValueChanging += new ChangingEventHandler(AgendaJidelnicek_EditValueChanging);
                        ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListCondition = string.Format("BASE.Stav=1");
                        break;
                    default:
                        break;
                }
            }
            return resultControl;
        }


        //Conditions for changing Food type in Jidelni listek
        public static List<TypJidla> GetEnabledFoodTypes(DruhJidla druhJidla, Vydejna vydejna)
        {
            // Returns the TypJidla present in both lists, compared by IdRecord and kept in the
            // DruhJidla list's order; for example [A,B,C] and [C,A] give [A,C].
            List<TypJidla> TypyJidlaDruhJidla = new DruhJidlaClient().GetTypyJidel(druhJidla);
            List<TypJidla> TypyJidlaVydejna = new VydejnaClient().GetTypyJidel(vydejna);

            List<TypJidla> result = new List<TypJidla>();

            foreach (TypJidla typJidlaDruhJidla in TypyJidlaDruhJidla)
            {
                foreach (TypJidla typJidlaVydejna in TypyJidlaVydejna)
                {
                    // The break stops after the first match, so a type is added once per
                    // occurrence in the DruhJidla list even if the Vydejna list repeats it.
                    if (typJidlaDruhJidla.IdRecord == typJidlaVydejna.IdRecord)
                    {
                        result.Add(typJidlaDruhJidla);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The last Jidelnicek, DruhJidla and Vydejna ids that were processed; an identical triple
        /// on a later event is skipped so the message and dialogs are not repeated.
        /// </summary>
        Guid lastIdDruhJidla = Guid.Empty, lastIdVydejna = Guid.Empty, lastIdJidelnicek = Guid.Empty;        

        void AgendaJidelnicek_EditValueChanging(object sender, EventArgs e)
        {                        
            // Assumes the editor sits two levels below the frmEdit and that the record carries a
            // JidelnicekDetail in EmbeddedDataPacks[0].
            GlobalWin.Controls.TransferEdit cmbSender = (GlobalWin.Controls.TransferEdit)sender;
            frm = (frmEdit)cmbSender.Parent.Parent;
            Jidelnicek jidelnicek = (Jidelnicek)frm.EditRecord;

            detail = (JidelnicekDetail)jidelnicek.EmbeddedDataPacks[0].Data;

            // Runs only when the record's DpDruhJidla differs by IdRecord from the detail's
            // DruhJidla and is flagged Changed; a Vydejna change alone does not pass this test.
            if (jidelnicek.DpDruhJidla != null && detail != null && jidelnicek.DpDruhJidla.IdRecord != detail.DruhJidla.IdRecord && jidelnicek.DpDruhJidla.Changed)
            {
                // Both selections are needed to compute allowed types, and an empty Jidla list has
                // nothing to re-check.
                if ((jidelnicek.DpDruhJidla!=null)&&(jidelnicek.DPVydejna!=null)&&(detail.Jidla.Count>0))
                {
                    if (lastIdJidelnicek == jidelnicek.IdRecord && lastIdDruhJidla == jidelnicek.DpDruhJidla.IdRecord && lastIdVydejna == jidelnicek.DPVydejna.IdRecord) return;
                    lastIdJidelnicek = jidelnicek.IdRecord;
                    lastIdDruhJidla = jidelnicek.DpDruhJidla.IdRecord;
                    lastIdVydejna = jidelnicek.DPVydejna.IdRecord;

                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_ZmenaDruhVydejna"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // Allowed types are fetched once and reused for every Jidlo below.
                    List<TypJidla> allowedFoodTypes = GetEnabledFoodTypes(jidelnicek.DpDruhJidla, jidelnicek.DPVydejna);

                    bool match = false;

                    foreach (Jidlo jidlo in detail.Jidla)
                    {
                        match = false;
                        // There is no break, so if several allowed types share the Kod, the last
                        // one assigned wins.
                        foreach (TypJidla allowedTypJidla in allowedFoodTypes)
                        {
                            if (jidlo.TypJidla.Kod == allowedTypJidla.Kod)
                            {
                                // Swaps in the allowed instance with the same Kod and moves the
                                // Jidlo to the new DruhJidla.
                                jidlo.TypJidla = allowedTypJidla;
                                jidlo.DruhJidla = jidelnicek.DpDruhJidla;
                                match = true;
                            }
                        }
                        if (!match)
                        {
                            // ShowDialog is modal, so each unmatched Jidlo's dialog closes, and
                            // dialog_FormClosed runs, before the loop moves on.
                            frmDialogZmenaTypu dialog = new frmDialogZmenaTypu(allowedFoodTypes, jidlo, jidelnicek.DpDruhJidla);
                            dialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(dialog_FormClosed);
                            dialog.ShowDialog();
                        }
                    }

                    // The detail tab control is found by fixed position inside the form's first
                    // child; it gets the updated detail and raises its data-changed notification.
                    JidelnicekTabControl jidelControl = (JidelnicekTabControl)frm.Controls[0].Controls[9];
                    jidelControl.DataSource = detail;
                    jidelControl.RefreshData();
                    jidelControl.ThrowDataChanded();
                }
            }
        }

        void dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an OK result copies the dialog's DruhJidla and TypJidla onto the Jidlo in
            // detail with the same IdRecord; cancelling leaves it unchanged.
            if (((frmDialogZmenaTypu)sender).DialogResult == DialogResult.OK)
            {
                foreach(Jidlo jid in detail.Jidla)
                {
                    if (jid.IdRecord == ((frmDialogZmenaTypu)sender).jidlo.IdRecord)
                    {
                        jid.DruhJidla = ((frmDialogZmenaTypu)sender).jidlo.DruhJidla;
                        jid.TypJidla = ((frmDialogZmenaTypu)sender).jidlo.TypJidla;
                    }
                }
            }
            Jidelnicek jidelnicek = (Jidelnicek)frm.EditRecord;
            // The tab control is refreshed on every close, OK or not, and the dialog is then
            // disposed because ShowDialog does not dispose it.
            JidelnicekTabControl jidelControl = (JidelnicekTabControl)frm.Controls[0].Controls[9];
            jidelControl.DataSource = detail;
            jidelControl.RefreshData();
            ((frmDialogZmenaTypu)sender).Dispose();
        }

        //SetFirst post button diatelovi
        void Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the SetFirst button is handled here; other buttons on the editor fall through.
            if (e.Button.Caption == "SetFirst")
            {
                BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dateEdit = (BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit)sender;
                frmEdit frm = (frmEdit)dateEdit.Parent.Parent;
                Jidelnicek jidelnicek = (Jidelnicek)frm.EditRecord;
                // Asks the client for the earliest allowed date for this record and writes it to
                // both EditValue and Text so value and display agree.
                DateTime firstDate = new Catering.JidelnicekClient().GetFirstPossibleDate(jidelnicek);
                dateEdit.EditValue = firstDate;
                dateEdit.Text = firstDate.ToShortDateString();
            }
        }

        public override bool ValidateRecord(BaseObjects.EditRecord record)
        {
            Jidelnicek jidelnicek = (Jidelnicek)record;
            DateTime dennik_mindate = new DateTime(1753, 2, 2);
            DateTime dennik_maxdate = new DateTime(9999, 5, 5);
            // Den must lie between the two bounds above, inclusive; a date outside them shows a
            // warning and blocks the save by returning false.
            if ((jidelnicek.Den < dennik_mindate) || (jidelnicek.Den > dennik_maxdate))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_Date_Format"), ResourceManager.ObjectRM.GetString("Catering_Jidelnicek_MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        /// <summary>
        /// New records default Den to the current local date and time.
        /// </summary>
        protected override BaseObjects.EditRecord GetNewRecordSpecial(BaseObjects.EditRecord result)
        {
            ((Jidelnicek)result).Den = DateTime.Now;
            return result;
        }

        protected override string GetHistoryCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_Jidelnicek");
        }

        protected override string GetPresentCaption()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_Jidelnicek");
        }

        protected override string GetPresentCaptionRecord()
        {
            return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_Jidelnicek");
        }

        /// <summary>
        /// Delete, restore, exec and load calls all go through a fresh JidelnicekClient per call.
        /// </summary>
        protected override void DeleteById(Guid id, Guid idUzivatel)
        {
          new JidelnicekClient().DeleteById(id, idUzivatel);
        }
        protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
        {
          new JidelnicekClient().RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
        }
        protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
        {
          new Catering.JidelnicekClient().ExecRecord(request, out response);
        }
        public override BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            BaseObjects.EditRecord record = new JidelnicekClient().GetEditRecord(id, idUzivatel, history);
            // The loaded record still passes through GetEditRecordSpecial before it is returned.
            return GetEditRecordSpecial(record);
        }
        protected override List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            return new JidelnicekClient().GetEditRecords(idRecords);
        }
        /// <summary>
        /// Builds a lightweight Jidelnicek from list columns without calling the server; CasZmeny
        /// and Zmenil are read without a guard.
        /// </summary>
        public override BaseObjects.EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
        {
            if (listRecord == null)
                return null;

            BaseObjects.EditRecord result =
              new Jidelnicek(listRecord.IdRecord,
              (DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
              Guid.Empty,
              (string)listRecord.GetColValue(PropertyAlias("Zmenil")),
              false);

            result = GetEditRecordFromListRecordExtentd(listRecord, result);
            result.ImageIndex = listRecord.GetImageIndex();

            // Each optional column is read in its own try, so if a column throws
            // KeyNotFoundException its field stays at the default and the remaining columns are
            // still read.
            try { ((Jidelnicek)result).Den = (DateTime)listRecord.GetColValue(PropertyAlias("Den")); }
            catch (KeyNotFoundException) { }
            try { ((Jidelnicek)result).JidelnicekJeZverejnen = (bool)listRecord.GetColValue(PropertyAlias("JidelnicekJeZverejnen")); }
            catch (KeyNotFoundException) { }
            try { ((Jidelnicek)result).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka")); }
            catch (KeyNotFoundException) { }

            return result;
        }
        public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
        {
            // The description is Den formatted with the current culture's default DateTime text,
            // then passed to SpecialDescription.
            string result = String.Format("{0}", (DateTime)listRecord.GetColValue(PropertyAlias("Den")));
            return SpecialDescription(listRecord, result);
        }
        public override BaseObjects.EditRecord GetNewRecord()
        {
            // A new record gets a fresh Guid as its id, and GetNewRecordSpecial then fills in Den.
            Jidelnicek result = new Jidelnicek(Guid.NewGuid());
            result = (Jidelnicek)GetNewRecordSpecial(result);
            // Called after the defaults are set, so filling them in does not count as the user's
            // changes.
            result.SetChangedFalse();
            return result;
        }
    }
}
