/*
 * List form for the physical hardware tree, which mixes device managers, communication lines,
 * address points and readers. Opening a row finds its agenda by trying device manager, line and
 * address point in turn. A row none of them loads is opened as a reader through its parent address
 * point. A new record gets the agenda one level below the focused node. Its parent is assigned
 * once the edit form has been shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmListHwStrukturaFyzicka : frmList
    {
        private IContainer components = null;

        public frmListHwStrukturaFyzicka(Agenda agenda, ListFormShowState showState, Guid? startingLayoutId)
            : base(agenda, showState, startingLayoutId)
        {}

        protected override void OpenRecord()
        {
            // The open action is ignored while the open button is hidden.
            if (bbiZaznamOtevrit.Visibility == BarItemVisibility.Never) return;

            int countRecords = ListControl.RowCountSelection;

            if (countRecords > 1)
            {
                string information = ResourceManager.ObjectRM.GetString("Echo_frmList_OpenRecord");
                // The resource text stores line breaks as the two characters backslash and n,
                // which are turned into real newlines here.
                information = information.Replace(@"\n", "\n");

                DialogResult dialogResult = XtraMessageBox.Show(
                    string.Format(information, countRecords),
                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Both No and Cancel abort opening several records.
                if (dialogResult != DialogResult.Yes)
                    return;
            }

            List<ListRecord> records = ListControl.GetSelectedRecords();
            // With nothing selected, the focused row is opened instead.
            if (records.Count == 0)
                records.Add(ListControl.FocusedRecord);

            frmEdit editForm = null;
            bool reload = false, isSnimac;

            foreach (ListRecord record in records)
            {
                editForm = CreateEditForm(record.IdRecord, out isSnimac);
                
                if (editForm != null)
                {
                    editForm.ParentList = this;
                    // For a reader row, the form is opened on the parent address point, because
                    // that is the record that was loaded.
                    editForm.Show(EditFormShowState.Update, isSnimac ? record.IdParent : record.IdRecord);

                    // A form whose record could not be loaded or is marked deleted is disposed.
                    // The list is then reloaded once, after the loop.
                    if (editForm.EditRecord == null || editForm.EditRecord.IsDeleted == true)
                    {
                        editForm.Dispose();
                        reload = true;
                    }
                }
            }

            if (reload)
                ReLoad();
        }

        /// <summary>
        /// Tries device, then line, then address point; a row none of them finds is treated as a
        /// reader under its parent address point.
        /// </summary>
        /// <summary>
        /// Nový záznam stromu patří agendě úrovně pod vybraným uzlem: pod správcem zařízení nová linka, pod linkou
        /// nový adresový bod (s vybraným nadřízeným), jinak nový správce zařízení.
        /// </summary>
        protected override frmEdit CreateEditForm(bool newRecord)
        {
            if (!newRecord)
                return base.CreateEditForm(newRecord);

            // The device manager lookup runs first, so an id found there never reaches the line
            // lookup; only a miss falls through to it.
            Agenda ag = new AgendaSpravceZarizeni();
            EditRecord nadrazeny = null;
            ListRecord focused = ListControl.FocusedRecord;
            if (focused != null)
            {
                nadrazeny = new AgendaSpravceZarizeni().GetEditRecord(focused.IdRecord, AppManager.ObjectAM.IdUser, false);
                if (nadrazeny != null)
                    ag = new AgendaKomunikacniLinka();
                else if ((nadrazeny = new AgendaKomunikacniLinka().GetEditRecord(focused.IdRecord, AppManager.ObjectAM.IdUser, false)) != null)
                    ag = new AgendaAdresovyBod();
            }

            // The generic edit form is the fallback when the agenda offers no specialised one.
            frmEdit ef = ag.GetFormEdit(ag, LastHistoryRecord) ?? new frmEdit(ag, LastHistoryRecord);
            // nadřízený se nastaví novému záznamu, až ho formulář zobrazí
            if (nadrazeny != null)
                ef.Shown += (sender, e) => ef.BeginInvoke(new MethodInvoker(() =>
                {
                    // The name of the bound parent property, used to find its editor: a new line
                    // binds SpravceZarizeni, a new address point binds KomunikacniLinka.
                    string polozka = ef.EditRecord is Access.KomunikacniLinka ? "SpravceZarizeni" : "KomunikacniLinka";
                    if (ef.EditRecord is Access.KomunikacniLinka)
                        ((Access.KomunikacniLinka)ef.EditRecord).SpravceZarizeni = (Access.SpravceZarizeni)nadrazeny;
                    else
                        ((Access.AdresovyBod)ef.EditRecord).KomunikacniLinka = (Access.KomunikacniLinka)nadrazeny;
                    LayoutControlEditItem item = ef.GetLayoutControlEditItemByPropertyName(polozka);
                    // Re-reading the binding makes the editor show the parent just set on the
                    // record.
                    if (item != null && item.Control.UserControl.DataBindings["EditValue"] != null)
                        item.Control.UserControl.DataBindings["EditValue"].ReadValue();
                }));
            return ef;
        }

        /// <summary>
        /// Returns null when no agenda loads the id, and the caller then skips the row. isSnimac
        /// reports that the record returned is the parent address point of a reader row.
        /// </summary>
        private frmEdit CreateEditForm(Guid id, out bool isSnimac)
        {
            isSnimac = false;
            EditRecord editRecord = null;
            Agenda ag = new AgendaSpravceZarizeni();

            editRecord = ag.GetEditRecord(id, AppManager.ObjectAM.IdUser, HistoryList);

            if (editRecord == null)
            {
                ag = new AgendaKomunikacniLinka();
                editRecord = ag.GetEditRecord(id, AppManager.ObjectAM.IdUser, HistoryList);
            }

            if (editRecord == null)
            {
                ag = new AgendaAdresovyBod();
                editRecord = ag.GetEditRecord(id, AppManager.ObjectAM.IdUser, HistoryList);
            }

            if (editRecord == null)
            {
                // The list row supplies the parent id. For a reader row, the address point is
                // loaded from IdParent and isSnimac becomes true.
                ListRecord record = ListControl.GetRecord(id);

                if (record != null)
                {
                    if (record.IdParent != null)
                    {
                        ag = new AgendaAdresovyBod();
                        editRecord = ag.GetEditRecord(record.IdParent.Value, AppManager.ObjectAM.IdUser, HistoryList);

                        if (editRecord != null)
                            isSnimac = true;
                    }
                }
            }

            if (editRecord == null)
                return null;

            frmEdit ef = ag.GetFormEdit(ag, LastHistoryRecord);
            if (ef == null)
                ef = new frmEdit(ag, LastHistoryRecord);

            // Only forms created through this overload get the record-changed handler.
            ef.EditFormRecordChanged += new GlobalWin.Events.EditFormRecordChangedEventHandler(EditForm_EditFormRecordChanged);
            return ef;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
