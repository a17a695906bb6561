/*
 * Shows a read-only view of the hardware access rights worked out for one user. The constructor
 * builds the layout, turns editing off, loads the rows for the given user through
 * AccessCoreClient.GetRealPristupPravoHW and only then calls the base OnConstructor.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogPravoPristupHwResult : BRILAVIO.BriroVio.Client.GlobalWin.frmDialog
    {
        protected override Type Type
        {
            get
            {
                return typeof(frmDialogPravoPristupHwResult);
            }
        }

        public frmDialogPravoPristupHwResult(Uzivatel uzivatel)
        {
            InitializeComponent();
            // The designer sets EditAble to true, so it must be switched off after
            // InitializeComponent or the grid would stay editable.
            this.pristupPravoHwControl.EditAble = false;            
            this.pristupPravoHwControl.DataSource = new AccessCoreClient().GetRealPristupPravoHW(uzivatel);
            base.OnConstructor();            
        }

        private void sbtOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
