/*
 * Shows the identifier list and reacts to each identifier the shared reader reports. The
 * constructor subscribes SnimacManager_IdentifikatorRead to SnimacManagerControl.ObjectSM and
 * starts it, and Dispose removes that handler again. An unknown identifier can be opened in a new
 * edit form. A known one is added to the list when absent and then selected, with an offer to
 * clear the grid filter if it stays hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;



using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Třída zobrazující okno se seznamem dat.
    /// </summary>
    public class frmListIdentifikator : BRILAVIO.BriroVio.Client.GlobalWin.frmList
    {

        public frmListIdentifikator(BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda, BRILAVIO.BriroVio.Client.Global.ListFormShowState showState, Guid? startingLayoutId)
            : base(agenda, showState, startingLayoutId)
        {
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead += new IdentifikatorReadEventHandler(SnimacManager_IdentifikatorRead);
            SnimacManagerControl.ObjectSM.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // Removal with a new delegate works because delegates to the same method and instance
            // compare equal; without it the shared reader would keep a reference to this disposed
            // form.
            if (disposing)
                SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= new IdentifikatorReadEventHandler(SnimacManager_IdentifikatorRead);
            base.Dispose(disposing);
        }

        public void SnimacManager_IdentifikatorRead(object sender, IdentifikatorReadEventArgs e)
        {
            // Reads whose sender is an identifier edit form skip the active-window check below, so
            // such a form can hand reads to this list while it is itself active.
            if (!(sender is frmEditIdentifikator))
            {
                // Any other read is handled only by the list that is the main form's active MDI
                // child, and not while an identifier or object edit form has focus.
                if (FormManager.ObjectFM.MainForm.ActiveMdiChild != this || Form.ActiveForm is frmEditIdentifikator || Form.ActiveForm is frmEditObjekt)
                {
                    return;
                }
            }

            if (e.IsMasterCard)
            {
                SnimacManagerControl.MasterCardMessageBox();
                return;
            }

            Identifikator id = e.Id;

            // IsNew marks an identifier not found in the system; answering No ends the handler
            // with nothing changed.
            if (id.IsNew)
            {//nebyl nalezen
                if (XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Identifikator_List_NotFound"
                            ), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    frmEdit f = null;
                    // The new form gets the read identifier as its record and this list as its
                    // parent, then opens in Administration state for that identifier's IdRecord.
                    f = CreateEditForm(true);
                    f.ParentList = this;
                    f.EditRecord = id;
                    f.Show(EditFormShowState.Administration, id.IdRecord);
                    f.Refresh();
                    return;
                }
            }
            else
            {
                // A known identifier missing from the loaded records becomes a list row built from
                // its edit record, and the binding reset makes the grid show it without a full
                // reload.
                if (records.Where(item => item.IdRecord == id.IdRecord).ToList().Count == 0)
                {//pokud neni v seznamu udelam refresh
                    records.Add(this.Agenda.GetListRecordFromEditRecord(id));
                    this.bindingSource.ResetBindings(false);
                }

                if (ListControl.GetRecord(id.IdRecord) != null)
                {//je videt
                    ListControl.SelectRecord(id.IdRecord);
                }
                else
                {//neni videt- filtrovani
                    if (XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Identifikator_List_Filter"
                              ), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Clearing the whole filter and resetting the binding makes the row
                        // visible before it is selected; answering No leaves the selection
                        // unchanged.
                        ListControl.FilterString = string.Empty;
                        this.bindingSource.ResetBindings(false);
                        ListControl.SelectRecord(id.IdRecord);
                    }

                }
            }
        }
        
        #region " Component Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this.riZoomer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmDataTisk).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmExportExport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmExportEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).BeginInit();
            this.SuspendLayout();
            // 
            // rbcRibbon
            // 
            this.rbcRibbon.MaxItemId = 30;
            // 
            // rsbStatusBar
            // 
            this.rsbStatusBar.Location = new System.Drawing.Point(0, 549);
            // 
            // frmListIdentifikator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "frmListIdentifikator";
            this.Text = "frmListIdentifikator";
            ((System.ComponentModel.ISupportInitialize)this.riZoomer).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmDataTisk).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmExportExport).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ppmExportEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
