/*
 * Embedded data-pack client for the "ObjektPravoOsoba" element. It sets the
 * ObjektPravoOsobaControl agenda to user management for a Uzivatel parent and to role management
 * for a Role parent. When the control changes, it hooks the control's RealOptionsButtonClick once.
 * That click opens frmDialogObjektPravoResult modally for the parent user or role, with object
 * type Osoba.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class ObjektPravoOsobaDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "ObjektPravoOsoba";
        }

        protected override void OnEmbeddedDataPackParentChange(BaseObjects.EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
            // The IsRealPravoEventSet flag lives on the control, so repeated control-change
            // notifications do not stack handlers; without it, one click would open the dialog
            // once for each subscription.
            if (EmbeddedControl != null && !((ObjektPravoOsobaControl)EmbeddedControl).IsRealPravoEventSet)
            {
                ((ObjektPravoOsobaControl)EmbeddedControl).RealOptionsButtonClick += new EventHandler(ObjektPravoOsobaControl_RealOptionsButtonClick);
                ((ObjektPravoOsobaControl)EmbeddedControl).IsRealPravoEventSet = true;
            }
        }

        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null)
                return;
            if (!(DataPack.ParentRecord is Uzivatel) && !(DataPack.ParentRecord is Role))
                return;
            ((ObjektPravoOsobaControl)EmbeddedControl).Agenda =
                (DataPack.ParentRecord is Uzivatel) ?
                KodAgenda.SPRAVA_UZIVATELU :
                KodAgenda.SPRAVA_ROLI;
        }

        /// <summary>
        /// Checks the pack, control and parent again because they may have been cleared since the
        /// handler was attached; a parent that is neither Uzivatel nor Role does nothing.
        /// </summary>
        private void ObjektPravoOsobaControl_RealOptionsButtonClick(object sender, EventArgs e)
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null)
                return;
            if (DataPack.ParentRecord is Uzivatel)
            {
                frmDialogObjektPravoResult frmResult = new frmDialogObjektPravoResult(
                    (Uzivatel)DataPack.ParentRecord,
                    PravoObjektType.Osoba);
                // Owned by the form that contains the embedded control, so the dialog stays on top
                // of it and blocks it until closed.
                frmResult.ShowDialog(EmbeddedControl.UserControl.FindForm());
            }
            if (DataPack.ParentRecord is Role)
            {
                frmDialogObjektPravoResult frmResult = new frmDialogObjektPravoResult(
                    (Role)DataPack.ParentRecord,
                    PravoObjektType.Osoba);
                frmResult.ShowDialog(EmbeddedControl.UserControl.FindForm());
            }
        }
    }
}
