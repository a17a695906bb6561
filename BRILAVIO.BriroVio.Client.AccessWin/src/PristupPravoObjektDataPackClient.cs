/*
 * Binds the complete access-right control to its parent record and keeps the pack's data in step
 * with the control. On a parent or control change, SetParentRecord passes the parent record to the
 * control. Each DataChange copies the control's data into DataPack.Data, which Valid later checks.
 * The options button opens a result dialog for the parent record.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Vložený datový blok pro komponentu Přístupové právo k Osobě/Vozidlu (apod.) - kompletní právo
    /// </summary>
    [Serializable]
    public class PristupPravoObjektDataPackClient : EmbeddedDataPackClient
    {
        #region Properties
        #endregion

        #region Base Class Overrides
        protected override string GetPrvekAlias()
        {
            return "PristupPravoObjekt";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetParentRecord();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetParentRecord();
            // Handlers are removed before being added, so repeated control changes leave one
            // subscription per event.
            if (EmbeddedControl != null)
            {
                ((PristupPravoObjektControl)EmbeddedControl).RealOptionsButtonClick -= new EventHandler(PristupPravoObjektDataPack_RealOptionsButtonClick);
                ((PristupPravoObjektControl)EmbeddedControl).DataChange -= new EventHandler(PristupPravoObjektDataPack_DataChange);
                ((PristupPravoObjektControl)EmbeddedControl).RealOptionsButtonClick += new EventHandler(PristupPravoObjektDataPack_RealOptionsButtonClick);
                ((PristupPravoObjektControl)EmbeddedControl).DataChange += new EventHandler(PristupPravoObjektDataPack_DataChange);
            }
        }

        /// <summary>
        /// Copies the control's current data into the pack so that ValidateData checks the user's
        /// edits rather than the values loaded earlier.
        /// </summary>
        void PristupPravoObjektDataPack_DataChange(object sender, EventArgs e)
        {
            DataPack.Data = EmbeddedControl.Data;
        }

        private void SetParentRecord()
        {
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null) return;

            ((PristupPravoObjektControl)EmbeddedControl).ParentRecord = DataPack.ParentRecord;
        }
        #endregion

        #region ValidateData...
        /// <summary>
        /// Delegates to Valid; when the result is false, a message box has already explained why to
        /// the user.
        /// </summary>
        public override bool ValidateData()
        {
            bool validData = Valid();
            return validData;
        }

        private bool Valid()
        {
            // With no data there is nothing to check, so an empty pack is valid.
            if (DataPack.Data == null) return true;
            // A right of type SkupinaOpravneni must name an authorisation group; without one saving is
            // refused.
            if (((PristupPravoObjekt)DataPack.Data).Info.Typ == PristupPravoObjektTyp.SkupinaOpravneni
                && ((PristupPravoObjekt)DataPack.Data).Info.SkupinaOpravneni == null)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Base_Validation_PristupPravo_SkupinaOpravneni"),
                                        ResourceManager.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        #endregion

        #region Events...
        private void PristupPravoObjektDataPack_RealOptionsButtonClick(object sender, EventArgs e)
        {
            // Without a pack, a control or a parent record, the click is ignored.
            if (DataPack == null || EmbeddedControl == null || DataPack.ParentRecord == null) return;

            // The dialog receives the parent record itself and is shown modally over the form that
            // contains the control.
            new frmDialogPravoPristupObjektResult(DataPack.ParentRecord).ShowDialog(EmbeddedControl.UserControl.FindForm());
        }
        #endregion
    }
}
