/*
 * Shows a list for the Osoba or Vozidlo agenda and reacts to the shared identifier reader and, for
 * Osoba, to a fingerprint scanner. Only the list that is the active MDI child handles reads. An
 * unassigned identifier can be attached to the focused record and saved at once, and an assigned
 * one selects its holder. For Osoba the shared FingerPrintManager is configured and started in the
 * constructor, a matching print selects the person, and scanning stops when the last Osoba list
 * closes. Edit forms created by this list receive the same fingerprint manager.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;

using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.BaseObjects;


using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Třída zobrazující okno se seznamem dat	.
    /// </summary>
    public partial class frmListObjekt : BRILAVIO.BriroVio.Client.BaseWin.frmListObjekt
    {
        /// <summary>
        /// Set only for the Osoba agenda and null otherwise; CreateEditForm hands it to edit forms.
        /// </summary>
        private FingerPrintManager fingerPrintManager;
        /// <summary>
        /// Once the dialog returns Retry this stays true, so later reads assign without asking and
        /// move focus onward; nothing shown resets it after the constructor.
        /// </summary>
        private bool identPriraditADalsi;

        private frmDialogPriraditIdentifikator identDialog = null;
        /// <summary>
        /// Created on first use and kept, so every read reuses one dialog instance.
        /// </summary>
        private frmDialogPriraditIdentifikator IdentDialog
        {
            get 
            {
                if (identDialog == null) { identDialog = new frmDialogPriraditIdentifikator(); }
                return identDialog; 
            }
        }
       
        /// <summary>
        /// Konstruktor metody.
        /// </summary>
        public frmListObjekt(BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda, BRILAVIO.BriroVio.Client.Global.ListFormShowState showState, Guid? startingLayoutId)
            : base(agenda, showState, startingLayoutId)
        {
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead += new IdentifikatorReadEventHandler(SnimacManager_IdentifikatorRead);
            SnimacManagerControl.ObjectSM.Start();

            // Jas and Citlivost come from the global config. StopAfterRead false keeps the scanner
            // reading after each print.
            if (agenda.KodAgenda == BRILAVIO.BriroVio.Client.Global.KodAgenda.Osoba)
            {
                fingerPrintManager = FingerPrintManager.ObjectFPManager;
                fingerPrintManager.Jas = new PristupPravoClient().GetGlobalConfig().Jas;
                fingerPrintManager.Citlivost = new PristupPravoClient().GetGlobalConfig().Citlivost;
                fingerPrintManager.StopAfterRead = false;


                fingerPrintManager.OnFingerPrintRead += new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead);
                fingerPrintManager.StartScann();

                // Scanning is stopped through FrmListOsobaClosed; Dispose only detaches the
                // identifier reader.
                this.FrmListOsobaClosed += new EventHandler(frmListObjekt_FrmListOsobaClosed);
                identPriraditADalsi = false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= new IdentifikatorReadEventHandler(SnimacManager_IdentifikatorRead);
            base.Dispose(disposing);
        }

        /// <summary>
        /// A print read on the scanner selects the person it belongs to in the active list.
        /// </summary>
        private void fingerPrintManager_OnFingerPrintRead(object sender, FingerPrintReadEventArgs e)
        {
            // BeginInvoke reposts the same call onto the UI thread without waiting, so grid
            // selection only happens on that thread.
            if (InvokeRequired)
            {
                BeginInvoke(new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead), sender, e);
                return;
            }
            // Only the active list reacts, and not while an object edit form has focus.
            if (FormManager.ObjectFM.MainForm.ActiveMdiChild != this || Form.ActiveForm is frmEditObjekt)
                return;
            // The server matches the print template to a person id; no match leaves the selection
            // unchanged.
            Guid? idOsoba = new AccessCommonClient().GetFpOsobaId(e.FingerPrintValue.Template);
            if (idOsoba.HasValue)
                ListControl.SelectRecord(idOsoba.Value);
        }

        void frmListObjekt_FrmListOsobaClosed(object sender, EventArgs e)
        {
            // A closed list takes no more reads from the shared scanner.
            fingerPrintManager.OnFingerPrintRead -= new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead);
            // The manager is shared, so scanning stops only when no other Osoba list remains; with
            // two such lists open, closing one just detaches its handler.
            if (FormManager.ObjectFM.Forms.Where(item => item is frmListObjekt && (item as frmListObjekt).Agenda.KodAgenda == BRILAVIO.BriroVio.Client.Global.KodAgenda.Osoba && item != this).ToList().Count == 0)
            {
                fingerPrintManager.StopScann();
            }
        }

        private void SnimacManager_IdentifikatorRead(object sender, IdentifikatorReadEventArgs e)
        {
            // Unlike the identifier list, every sender is filtered the same way.
            if (FormManager.ObjectFM.MainForm.ActiveMdiChild != this || Form.ActiveForm is frmEditIdentifikator || Form.ActiveForm is frmEditObjekt)
            {
                return;
            }

            if (e.IsMasterCard)
            {
                SnimacManagerControl.MasterCardMessageBox();
                return;
            }

            Identifikator id = e.Id;


            // States 0 and 2 are handled like an unknown identifier, which can be attached to the
            // focused record.
            if (id.IsNew || id.Stav == 0 || id.Stav == 2)//neexistuje- zobrazeni dialogu? müže se pøidat jen jednou - indikováno stavem 0
            {
                IdentDialog.SetMessage(GlobalWin.ResourceManager.ObjectRM.GetString(Agenda.KodAgenda == BRILAVIO.BriroVio.Client.Global.KodAgenda.Osoba ? "Access_frmListOsoba_PriraditIdent" : "Access_frmListVozidlo_PriraditIdent"));
                // With the assign-and-next flag set the dialog is skipped and treated as Retry, so
                // a series of cards is assigned one per record.
                DialogResult rslt = identPriraditADalsi ? DialogResult.Retry : IdentDialog.ShowDialog();
                if (rslt == DialogResult.Retry)
                {
                    identPriraditADalsi = true;
                }
                if (rslt != DialogResult.Cancel && ListControl.FocusedRecord != null)
                {//prirazeni reference, zobrazeni upozorneni- pøíslušnost ke stromùm!                    
                    EditRecord editR = null;
                    // The focused record is reloaded from the server before assigning; any agenda
                    // other than Osoba or Vozidlo leaves editR null.
                    if (Agenda.KodAgenda == KodAgenda.Osoba)
                    {
                        editR = new Base.OsobaClient().Get(ListControl.FocusedRecord.IdRecord, AppManager.ObjectAM.IdUser, false);
                    }
                    else if (Agenda.KodAgenda == KodAgenda.Vozidlo)
                    {
                        editR = new Base.VozidloClient().Get(ListControl.FocusedRecord.IdRecord, AppManager.ObjectAM.IdUser, false);
                    }
                    // On null the list is refreshed and nothing is assigned.
                    if (editR == null)
                    {//existuje data uz nejsou
                        MessageBoxShow(GlobalWin.ResourceManager.ObjectRM.GetString(Agenda.KodAgenda == BRILAVIO.BriroVio.Client.Global.KodAgenda.Osoba ? "Access_Objekt_List_Osoba_Deleted" : "Access_Objekt_List_Vozidlo_Deleted"));
                        RefreshData();
                        return;
                    }
                    // The pack loads the record's current identifiers. The read one is then added
                    // with Stav 1 and the record's OsobniCislo or SPZ as EvidencniCislo. Embedding
                    // the pack in the record makes the Modify request save it together with the
                    // record.
                    ObjektIdentifikatorDataPack dp = new ObjektIdentifikatorDataPack();
                    dp.ParentRecord = editR;
                    dp.ReLoadData(AppManager.ObjectAM.IdUser);

                    e.Id.EvidencniCislo = Agenda.KodAgenda == BRILAVIO.BriroVio.Client.Global.KodAgenda.Osoba ? (editR as Base.Osoba).OsobniCislo : (editR as Base.Vozidlo).SPZ;
                    e.Id.Stav = 1;

                    (dp.Data as ObjektIdentifikator).IdentifikatoryPrirazene.Add(e.Id);
                    dp.DataChanged = true;

                    editR.EmbeddedDataPacks.Add(dp);
                    ExecRecordResponse resp = null;
                    ExecRecordRequest request0 = new ExecRecordRequest(editR, ExecRecordType.Modify, AppManager.ObjectAM.IdUser);
                    // Duplicity and time checks are off for this save, and the response is not
                    // examined here.
                    request0.CheckDuplicity = request0.CheckTime = false;//loadne si znovu...
                    Agenda.ExecRecordTry(request0, out resp);
                    // In assign-and-next mode focus moves to the next row, or wraps to the first
                    // after the last, ready for the next card.
                    if (identPriraditADalsi)
                    {
                        BRILAVIO.BriroVio.Client.GlobalWin.ListPositionInfo pInfo = this.GetPositionInfo(ListControl.FocusedRecord.IdRecord);
                        ListControl.SelectRecord(pInfo.Next ? pInfo.IdNext.Value : pInfo.IdFirst.Value);
                    }
                }
                return;
            }

            // Stav 3 only warns; nothing is assigned or selected.
            if (id.Stav == 3)//specialni identifikator
            {
                XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Identifikator_List_Special"), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Stav values other than 0 to 3 for an existing identifier pass through with no
            // action.
            if (id.Stav == 1)//nálezen!
            {
                // The holder's IdAgenda is compared with the hash code of this list's agenda code;
                // a holder from another agenda only gets a warning.
                if (id.Drzitel.IdAgenda != Agenda.KodAgenda.GetHashCode())
                {//je jiné agefnda
                    XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Identifikator_List_AnotherAgenda"), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The server decides whether the user may view the holder; if not, a warning is
                // shown and nothing is selected.
                if (!new CommonClient().CanUserViewObject(id.Drzitel.IdRecord, AppManager.ObjectAM.IdUser, id.Drzitel.IdAgenda))
                {//pokud drzitel je z jine organizace a uzivatel do ni nevidi
                    XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Identifikator_List_DeniedView"), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;

                }

                // A holder missing from the loaded records is added as a row and the filter is
                // cleared without asking, so the row becomes visible for the selection below.
                if (records.Where(item => item.IdRecord == id.Drzitel.IdRecord).ToList().Count == 0)
                {//pokud neni v seznamu udelam refresh
                    records.Add(this.Agenda.GetListRecordFromEditRecord(id.Drzitel));
                    ListControl.FilterString = "";
                    this.bindingSource.ResetBindings(false);
                }

                if (ListControl.GetRecord(id.Drzitel.IdRecord) != null)
                {//je videt
                    ListControl.SelectRecord(id.Drzitel.IdRecord);
                }
            }
        }

        #region navazna a pridruzena okna
        /// <summary>
        /// Uses the agenda's own edit form when it supplies one, else a generic frmEdit. Only an
        /// agenda-supplied form on an Osoba list gets this list's fingerprint manager.
        /// </summary>
        protected override frmEdit CreateEditForm(bool newRecord)
        {
            frmEdit f = Agenda.GetFormEdit(Agenda, LastHistoryRecord);

            if (f == null)
            {
                f = new frmEdit(Agenda, LastHistoryRecord);
            }
            else
            {
                if (Agenda.KodAgenda == KodAgenda.Osoba)
                {
                    (f as frmEditObjekt).parentFingerPrintManager = this.fingerPrintManager;
                }
            }

            // Only forms editing an existing record report changes back to this list through
            // EditFormRecordChanged.
            if (!newRecord)
            {//new form dostane informaces o zmenenych datech- eventy puzivat na editform
                f.EditFormRecordChanged += new BRILAVIO.BriroVio.Client.GlobalWin.Events.EditFormRecordChangedEventHandler(EditForm_EditFormRecordChanged);
            }

            return f;
        }

        #endregion

        #region "MessageBox"
        /// <summary>
        /// Shows a warning with the application name as caption; it is used when the focused record
        /// can no longer be loaded.
        /// </summary>
        private void MessageBoxShow(string message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(message, GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        #endregion


        #region " Component Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.MaxItemId = 30;
            this.rbcRibbon.Size = new System.Drawing.Size(817, 141);
            // 
            // rsbStatusBar
            // 
            this.rsbStatusBar.Location = new System.Drawing.Point(0, 549);
            this.rsbStatusBar.Size = new System.Drawing.Size(817, 24);
            // 
            // frmListObjekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 573);
            this.Name = "frmListObjekt";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riZoomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmDataTisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmExportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region delegates
        delegate void SelectRowDelegate(Guid id);
        #endregion

    }
}
