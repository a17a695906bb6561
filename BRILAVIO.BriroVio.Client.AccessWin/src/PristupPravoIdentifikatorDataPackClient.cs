/*
 * Shows the identifier-information control on an access right only while the parent Identifikator
 * is in state Zruseno. It re-evaluates this whenever the parent record reports changed data.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Vložený datový blok pro komponentu Informace o identifikátoru na přístupovém právu k HW
    /// </summary>
    [Serializable]
    public class PristupPravoIdentifikatorDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupPravoIdentifikator";
        }
        #endregion

        #region Base Class Overrides
        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            if (DataPack == null || DataPack.ParentRecord == null) return;
            // Sets the visibility at once, then subscribes so that later edits to the parent, such
            // as a state change, update it again.
            SetControlVisible();
            ((BaseObject)DataPack.ParentRecord).ChangedData += new BaseObjectPropertyChangeEvent(ParentRecord_ChangedData);
        }

        private void ParentRecord_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            // Events from any record other than the current parent are ignored.
            if (DataPack == null || sender != DataPack.ParentRecord) return;
            SetControlVisible();
        }

        private void SetControlVisible()
        {
            if (DataPack == null || EmbeddedControl == null) return;
            Access.Identifikator identifikator = (Access.Identifikator)DataPack.ParentRecord;
            // The control is hidden for every state other than Zruseno, e.g. Vydani.
            EmbeddedControl.UserControl.Visible = (identifikator.Stav == IdentifikatorStav.Zruseno);
        }
        #endregion
    }
}
