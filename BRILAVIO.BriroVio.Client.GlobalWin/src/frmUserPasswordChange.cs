/*
 * A dialog that collects the current password and a new one typed twice. When it is closed with
 * OK, it checks the entries and calls CommonClient.UserPasswordChange for the user in AppManager.
 * The work runs in the FormClosing handler, so a failed check or call cancels the close and keeps
 * the typed input. Closing with Cancel skips all checks.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;
using System.Resources;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public partial class frmUserPasswordChange : frmDialog
    {
        /// <summary>
        /// Trimmed new password, for the caller to read after the dialog closes with OK.
        /// </summary>
        public string NewPassword
        {
            get { return txePasswordNew.Text.Trim(); }
        }

        public frmUserPasswordChange()
        {
            InitializeComponent();
            base.IconImageIndex = -1;
            base.OnConstructor();
        }

        /// <summary>
        /// Returns false if any of the three boxes is empty or whitespace only. All three are
        /// always checked.
        /// </summary>
        private bool DataInserted()
        {
            bool DataInserted = true;
            if (txePasswordCurrent.Text.Trim().Length == 0) { DataInserted = false; }
            if (txePasswordNew.Text.Trim().Length == 0) { DataInserted = false; }
            if (txePasswordCheck.Text.Trim().Length == 0) { DataInserted = false; }
            return DataInserted;
        }

        /// <summary>
        /// The checks run in order: every box filled, the new password differs from the current
        /// one, and the repeat matches the new one. Each failure shows a localized message and
        /// returns false before any call is made. All comparisons use trimmed text, so " abc" and
        /// "abc" count as equal.
        /// </summary>
        private bool Execute()
        {
            if (!DataInserted())
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_UserPasswordChange_DataAll"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (txePasswordNew.Text.Trim() == txePasswordCurrent.Text.Trim())
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_UserPasswordChange_PasswordNew"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (txePasswordNew.Text.Trim() != txePasswordCheck.Text.Trim())
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_UserPasswordChange_PasswordCheck"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool Result = false;
	        // Sends trimmed values, the same text that NewPassword returns.
	        Result = (new CommonClient()).UserPasswordChange(AppManager.ObjectAM.IdUser
                    , txePasswordCurrent.Text.Trim(), txePasswordNew.Text.Trim());
            if (!Result)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Exec_UserPasswordChange_ExecFalse"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on every close. Only an OK result triggers Execute, and setting Cancel leaves the
        /// dialog open for correction.
        /// </summary>
        private void frmUserPasswordChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) { return; }
	        if(!Execute()){e.Cancel = true;}
        }

        protected override Type Type
        {
            get { return typeof(frmUserPasswordChange); }
        }

    }
}
