/*
 * Connects the hardware access-right control to a parent Uzivatel or Role record. SetType sets the
 * control's agenda from the parent type on both parent and control changes. The control's
 * RealOptionsButtonClick event opens a result dialog, but only when the parent is a user.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Vložený datový blok pro komponentu Přístupové právo k HW (uživatelské právo) - konkrétní právo pro určitý HW (např. čtenka)
    /// </summary>
    [Serializable]
    public class PristupPravoHWDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupPravoHW";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();
            // Removing the handler before adding it keeps exactly one subscription when this hook
            // runs more than once for the same control.
            if (EmbeddedControl != null)
            {
                ((PristupPravoHwUzivatelRoleControl)EmbeddedControl).RealOptionsButtonClick -= new EventHandler(PristupPravoHwDataPack_RealOptionsButtonClick);
                ((PristupPravoHwUzivatelRoleControl)EmbeddedControl).RealOptionsButtonClick += new EventHandler(PristupPravoHwDataPack_RealOptionsButtonClick);
            }
        }

        /// <summary>
        /// Uzivatel gives KodAgenda.Uzivatel and Role gives KodAgenda.Role; other parent types
        /// leave Agenda unchanged.
        /// </summary>
        private void SetType()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null) return;

            // uzivatel
            if (DataPack.ParentRecord is Core.Uzivatel)
            {
                ((PristupPravoHwUzivatelRoleControl)EmbeddedControl).Agenda = KodAgenda.Uzivatel;
            }

            // role
            if (DataPack.ParentRecord is Core.Role)
            {
                ((PristupPravoHwUzivatelRoleControl)EmbeddedControl).Agenda = KodAgenda.Role;
            }
        }

        private void PristupPravoHwDataPack_RealOptionsButtonClick(object sender, EventArgs e)
        {
            // Only a Uzivatel parent opens the dialog; with a Role parent the click does nothing.
            // The dialog is modal and owned by the form that holds the control.
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null || !(DataPack.ParentRecord is BRILAVIO.BriroVio.Client.Core.Uzivatel))
                return;

            new frmDialogPravoPristupHwResult((Core.Uzivatel)DataPack.ParentRecord).ShowDialog(EmbeddedControl.UserControl.FindForm());
        }
        #endregion
    }
}
