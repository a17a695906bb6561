/*
 * Collects a licence number in a fixed dialog and lets it close with OK only when the number
 * passes two checks: the edit control's own CorrectLicenseNumber flag and a local checksum test.
 * The constructor ties the edit control's change event to the OK button's enabled state and makes
 * the whole link label text clickable. When the user confirms, FormClosing calls Execute, which
 * warns and cancels the close if either check fails. LicenceNumber exposes the edit control's
 * value for reading after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;

using DevExpress.XtraEditors;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using System.Diagnostics;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    
    public partial class frmDialogLicenceNumber : frmBase
    {
        #region    PROPERTIES

        /// <summary>
        /// Reports this form's concrete type to frmBase through its overridable Type property.
        /// </summary>
        protected override Type Type { get { return typeof(frmDialogLicenceNumber); } }

        /// <summary>
        /// Returns the edit control's value unchanged; the checksum test strips dashes and
        /// uppercases only its own copy.
        /// </summary>
        public string LicenceNumber { get { return this.lneLicNumber.LicenseNumber; } }

        #endregion PROPERTIES

        #region    CONSTRUCTOR

        public frmDialogLicenceNumber()
        {
            InitializeComponent();

            this.lneLicNumber.EditValueChanged += new EventHandler(lneLicNumber_EditValueChanged);
            this.sbtOK.Enabled = false;
            // Registers one link covering the whole label text, so a click anywhere on it raises
            // LinkClicked.
            this.linkLabel1.Links.Add(0, this.linkLabel1.Text.Length);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);

            this.sbtOK.Enabled = true;

       }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the registration page through the shell's default handler for web addresses.
            Process.Start("http://www.vendor.example/registrace");
        }

        #endregion

        #region    PRIVATE METHODS

        void lneLicNumber_EditValueChanged(object sender, EventArgs e)
        {
            // Enables OK only while the control reports a well-formed number; the checksum itself
            // is tested later, on close.
            this.sbtOK.Enabled = this.lneLicNumber.CorrectLicenseNumber;
        }

        #endregion 
       
        #region    PRIVATE METHODS

        private bool Execute()
        {
            // Both checks must pass; && skips the checksum test when the control already rejects
            // the number.
            bool returnValue = (this.lneLicNumber.CorrectLicenseNumber && IsValidProduktoveCislo(this.lneLicNumber.LicenseNumber));
            
            if (returnValue == false)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Licence_InvalidAktivacniCislo"),
                                    ResourceManager.ObjectRM.GetString("ApplicationName"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);                                   
            }

            return returnValue;
        }

        private void frmDialogLicenceNumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Only an OK close is checked; cancelling the FormClosing event keeps the dialog
                // open after the warning so the user can correct the number, while other close
                // reasons pass through unchecked.
                e.Cancel = !this.Execute();
            } 
        }

        private bool IsValidProduktoveCislo(string vstup)
        {
            // Removes every dash and uppercases, so 'abcde-fghij-klmno-pqrst' becomes a
            // 20-character string; any other length fails at once.
            vstup = String.Join(string.Empty, vstup.Split('-')).ToUpper();

            if (vstup.Length != 20)
            {
                return false;
            }

            // The first 15 characters are the payload: their UTF-8 bytes are hashed with MD5, and
            // BitConverter renders the 16-byte hash as dash-separated uppercase hex pairs.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string validniKontrolniSoucet =
                                           BitConverter
                                               .ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(vstup.Substring(0, 15))))
                                               .ToUpper();

            // Substitutes fixed characters in the hex text before comparison, so changing any pair
            // here changes which numbers pass.
            validniKontrolniSoucet = validniKontrolniSoucet.Replace('B', 'X')
                                                           .Replace('5', 'N')
                                                           .Replace('1', 'K')
                                                           .Replace('2', 'R')
                                                           .Replace('0', 'T')
                                                           .Replace('6', 'U')
                                                           .Replace('8', 'V');
            // Drops the dashes so the 32 hex digits are contiguous.
            validniKontrolniSoucet = String.Join(string.Empty, validniKontrolniSoucet.Split('-'));

            // The last five characters of the input must equal the first five characters of the
            // transformed hash.
            return validniKontrolniSoucet.Substring(0, 5) == vstup.Substring(15, 5);
        }

        #endregion PRIVATE METHODS.

    }
}
