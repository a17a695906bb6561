/*
 * Shows a read-only view of the access rights worked out for a person, vehicle or
 * organisational-structure record. The constructor turns editing off, then picks the
 * GetRealPristupPravoObjekt overload that matches the record's runtime type and binds its result.
 * Only after that does it call the base OnConstructor.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogPravoPristupObjektResult : BRILAVIO.BriroVio.Client.GlobalWin.frmDialog
    {
        protected override Type Type
        {
            get
            {
                return typeof(frmDialogPravoPristupObjektResult);
            }
        }

        public frmDialogPravoPristupObjektResult(EditRecord objekt)
        {
            InitializeComponent();

            // These values override the designer defaults, so they must come after
            // InitializeComponent.
            this.pristupPravoControl.EditAble = false;
            this.pristupPravoControl.EditAllColumns = true;

            // The checks run in order, so a subclass of Osoba takes the first branch. A null
            // record or any other type reaches the exception, and the base OnConstructor never
            // runs.
            if (objekt is Osoba)
            {
                this.pristupPravoControl.DataSource = new PristupPravoObjektClient().GetRealPristupPravoObjekt((Osoba)objekt);
            }
            else if (objekt is Vozidlo)
            {
                this.pristupPravoControl.DataSource = new PristupPravoObjektClient().GetRealPristupPravoObjekt((Vozidlo)objekt);
            }
            else if (objekt is OrganizacniStruktura)
            {
                this.pristupPravoControl.DataSource = new PristupPravoObjektClient().GetRealPristupPravoObjekt((OrganizacniStruktura)objekt);
            }
            else
            {
                throw new Exception("The type of parametr 'objekt' is not correct!");
            }

            base.OnConstructor();
        }

        private void sbtOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
