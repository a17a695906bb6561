/*
 * Edits one definition entry of a batch: the definition chosen from the definition agenda, the
 * direction char, the main flag and the order. The caller may load an existing entry through the
 * DavkaDefinice setter before showing the dialog. On OK the base dialog calls Uloz, which stores a
 * new entry built from the fields in DavkaDefinice for the caller to read.
 */
using System;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Definice v dávce: která definice (výběr ze seznamu definic), směr (import 'I', export 'E'),
    /// zda je hlavní a pořadí. DavkaDefinice vrací po OK novou položku s hodnotami dialogu.
    /// </summary>
    public class frmDialogDavkaDefinice : frmImpExpDialog
    {
        private TransferEdit treDefinice = new TransferEdit();
        private Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeSmer = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
        private Controls.DevExpr.XtraEditors.CheckEdit cheJeMaster = new Controls.DevExpr.XtraEditors.CheckEdit();
        private Controls.DevExpr.XtraEditors.SpinEdit spePoradi = new Controls.DevExpr.XtraEditors.SpinEdit();
        private DavkaDefiniceItem davkaDefinice;

        public frmDialogDavkaDefinice(int poradi)
        {
            Text = ResourceManager.ObjectRM.GetString("AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice");
            // Restricts the picker to records of the definition agenda.
            treDefinice.ListKodAgenda = new System.Collections.Generic.List<KodAgenda>() { KodAgenda.ImpExpDefinice };
            treDefinice.EditValueChanged += new EventHandler(treDefinice_EditValueChanged);
            // Item values are the chars 'I' and 'E', which Uloz casts back from EditValue. Export
            // is preselected.
            cbeSmer.Properties.Items.Add(new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("ImportExport_frmDialogDavkaDefinice_SmerImport"), 'I', -1));
            cbeSmer.Properties.Items.Add(new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("ImportExport_frmDialogDavkaDefinice_SmerExport"), 'E', -1));
            cbeSmer.EditValue = 'E';
            cheJeMaster.Properties.Caption = string.Empty;
            spePoradi.Properties.IsFloatValue = false;
            // Accepts whole numbers from 1 to 1000. The constructor's poradi is only the starting
            // value.
            spePoradi.Properties.MinValue = 1;
            spePoradi.Properties.MaxValue = 1000;
            spePoradi.EditValue = poradi;

            AddPole(ResourceManager.ObjectRM.GetString("AgendaItemAgenda_Singular_ImpExpDefinice") + ":", treDefinice);
            AddPole("Směr:", cbeSmer);
            AddPole(ResourceManager.ObjectRM.GetString("AgendaItemPrvek_ImpExpDefinice_JeMaster") + ":", cheJeMaster);
            AddPole("Pořadí:", spePoradi);
            // OK stays disabled until the definition picker has a value; see
            // treDefinice_EditValueChanged.
            sbtOK.Enabled = false;
        }

        public DavkaDefiniceItem DavkaDefinice
        {
            get { return davkaDefinice; }
            // The value must not be null, since its members are copied into the fields. When Uloz
            // runs, the stored object is replaced by a new one, not updated.
            set
            {
                davkaDefinice = value;
                treDefinice.EditValue = value.Definice;
                cbeSmer.EditValue = value.Smer;
                cheJeMaster.Checked = value.JeMaster;
                spePoradi.EditValue = value.Poradi;
            }
        }

        void treDefinice_EditValueChanged(object sender, EventArgs e)
        {
            sbtOK.Enabled = treDefinice.EditValue != null;
        }

        protected override void Uloz()
        {
            davkaDefinice = new DavkaDefiniceItem((ImpExpDefinice)treDefinice.EditValue, (char)cbeSmer.EditValue, cheJeMaster.Checked, Convert.ToInt32(spePoradi.EditValue));
        }
    }
}
