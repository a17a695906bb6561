/*
 * Extends the record edit form with a ribbon group holding one button that runs the edited batch
 * on the server. RefreshFormItemsSpecial recomputes whether the button is enabled. A click calls
 * ImpExpModuleClient.RunDavka with the current user and reports the outcome in a message box. On
 * success it also reloads the record into the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Editace dávky; navíc tlačítko, které dávku spustí na serveru (ImpExpModuleClient.RunDavka).
    /// Spustit lze jen uloženou a nezměněnou dávku; po běhu se záznam načte znovu (nové datum
    /// posledního běhu).
    /// </summary>
    public class frmEditImpExpDavka : frmEdit
    {
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDavka;
        private GlobalWin.Controls.BarButtonEnableItem bbiDavkaSpustit;

        public frmEditImpExpDavka(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            bbiDavkaSpustit = new GlobalWin.Controls.BarButtonEnableItem();
            bbiDavkaSpustit.Caption = "Spustit dávku";
            bbiDavkaSpustit.Name = "bbiDavkaSpustit";
            bbiDavkaSpustit.ItemClick += new ItemClickEventHandler(bbiDavkaSpustit_ItemClick);
            rbcRibbon.Items.Add(bbiDavkaSpustit);
            rpgDavka = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            rpgDavka.Name = "rpgDavka";
            rpgDavka.Text = "Dávka";
            rpgDavka.ItemLinks.Add(bbiDavkaSpustit);
            rbpZaznam.Groups.Add(rpgDavka);
            // Sets the initial enabled state now that the button exists.
            RefreshFormItemsSpecial();
        }

        protected override void RefreshFormItemsSpecial()
        {
            // The null check covers calls made before this constructor has created the button.
            if (bbiDavkaSpustit != null)
                bbiDavkaSpustit.SetEnabledSystem(EditRecord != null && !EditRecord.NewOrChanged && !History);
        }

        void bbiDavkaSpustit_ItemClick(object sender, ItemClickEventArgs e)
        {
            DateTime? probehlo;
            Cursor = Cursors.WaitCursor;
            // The finally block restores the cursor even when RunDavka throws. The exception then
            // leaves the handler and no message is shown.
            try
            {
                probehlo = new ImpExpModuleClient().RunDavka((ImpExpDavka)EditRecord, AppManager.ObjectAM.IdUser);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // A non-null result is the reported run time; null means the batch did not run.
            if (probehlo != null)
            {
                XtraMessageBox.Show(string.Format("Dávka proběhla ({0}).", probehlo.Value), ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reading the record again by its id replaces the form's copy, so the form shows
                // what the server holds after the run.
                EditRecord = Agenda.GetEditRecord(EditRecord.IdRecord, AppManager.ObjectAM.IdUser, false);
            }
            else
            {
                XtraMessageBox.Show("Dávka neproběhla; podrobnosti jsou v logu importu a exportu.", ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
