/*
 * Embedded data-pack client for the "ObjektPravoVozidlo" element, built like the person-rights
 * client but for vehicles. A Uzivatel parent puts the ObjektPravoVozidloControl in user management
 * and a Role parent puts it in role management. On a control change it subscribes once to
 * RealOptionsButtonClick. The click handler opens frmDialogObjektPravoResult for that user or
 * role, with object type Vozidlo, as a modal dialog.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class ObjektPravoVozidloDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektPravoVozidlo";
        }

        protected override void OnEmbeddedDataPackParentChange(BaseObjects.EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
            // The guard flag is kept on the control itself, so however often the control is
            // reassigned, the handler is added at most once.
            if (EmbeddedControl != null && !((ObjektPravoVozidloControl)EmbeddedControl).IsRealPravoEventSet)
            {
                ((ObjektPravoVozidloControl)EmbeddedControl).RealOptionsButtonClick += ObjektPravoVozidloControl_RealOptionsButtonClick;
                ((ObjektPravoVozidloControl)EmbeddedControl).IsRealPravoEventSet = true;
            }
        }

        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null)
                return;
            // Other parent types return without touching the agenda, which keeps whatever value
            // the control already had.
            if (!(DataPack.ParentRecord is Uzivatel) && !(DataPack.ParentRecord is Role))
                return;
            ((ObjektPravoVozidloControl)EmbeddedControl).Agenda =
                (DataPack.ParentRecord is Uzivatel) ?
                KodAgenda.SPRAVA_UZIVATELU :
                KodAgenda.SPRAVA_ROLI;
        }

        private void ObjektPravoVozidloControl_RealOptionsButtonClick(object sender, EventArgs e)
        {
            // Nothing opens unless pack, control and parent are all present at the moment of the
            // click.
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null)
                return;
            if (DataPack.ParentRecord is Uzivatel)
            {
                frmDialogObjektPravoResult frmResult = new frmDialogObjektPravoResult(
                    (Uzivatel)DataPack.ParentRecord,
                    PravoObjektType.Vozidlo);
                // ShowDialog blocks until the user closes the result dialog; its owner is the form
                // hosting the embedded control.
                frmResult.ShowDialog(EmbeddedControl.UserControl.FindForm());
            }
            if (DataPack.ParentRecord is Role)
            {
                frmDialogObjektPravoResult frmResult = new frmDialogObjektPravoResult(
                    (Role)DataPack.ParentRecord,
                    PravoObjektType.Vozidlo);
                frmResult.ShowDialog(EmbeddedControl.UserControl.FindForm());
            }
        }
    }
}
