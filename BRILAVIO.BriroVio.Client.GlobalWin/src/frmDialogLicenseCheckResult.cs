/*
 * Shows the outcome of a licence check in a fixed, always-on-top dialog whose two button captions
 * and message depend on the result kind. The constructor stores the result pack before
 * InitializeComponent and SetLayout run, because SetLayout reads it to replace the designer texts
 * with localized strings. The OK and Cancel buttons return DialogResult.OK and Cancel for the
 * caller to act on.
 */
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    #region    frmDialogLicenseCheckResult
    public partial class frmDialogLicenseCheckResult : frmBase
    {
        #region    PRIVATE PROPERTIES

        /// <summary>
        /// Kept for SetLayout, which reads only Result and Description.
        /// </summary>
        private LicenceExecResultPack checkResult;

        #endregion PRIVATE PROPERTIES.

        #region    CONSTRUCTOR

        public frmDialogLicenseCheckResult(LicenceExecResultPack checkResult)
        {
            this.checkResult = checkResult;

            // InitializeComponent must run before SetLayout, which overwrites the captions the
            // designer resources applied.
            InitializeComponent();
            SetLayout();
        }

        #endregion
        #region    PRIVATE METHODS
        void SetLayout()
        {
            // Result kinds without a case keep the designer's default texts.
            switch (this.checkResult.Result)
            {                
                case LicenceExecResult.LicenceDemo:
                    sbtOK.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnAktivovat");
                    sbtCancel.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnPokracovat");

                    lblMessage.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultLblDemo");
                    break;

                // Expired and LicenceInvolved share the same captions and message.
                case LicenceExecResult.Expired:
                case LicenceExecResult.LicenceInvolved:
                    sbtOK.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnAkualizovat");
                    sbtCancel.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnUkoncit");

                    lblMessage.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultLblLicenceInvolved");
                    break;

                case LicenceExecResult.LicenceUpgradeException:
                    sbtOK.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnAkualizovat");
                    sbtCancel.Text = ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultBtnUkoncit");

                    // The only message with a placeholder: the result's Description is inserted
                    // into the localized format string.
                    lblMessage.Text = string.Format(ResourceManager.ObjectRM.GetString("frmDialogLicenseCheckResultLblOutOfLimits"), this.checkResult.Description);
                    break;
            }
        }
        #endregion
    }
    #endregion   frmDialogLicenseCheckResult  
}
