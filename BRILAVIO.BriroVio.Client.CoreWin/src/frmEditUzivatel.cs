/*
 * Edits a user record in a form derived from frmEdit, enabling or locking the login fields
 * according to the chosen authentication mode and whether the record is one of the system users.
 * The constructor finds the authentication combo "Overovani_NT" and the "Blokace" check box by
 * name anywhere in the control tree, and hooks their change events only when exactly one control
 * matches. When the combo changes, the password fields and auto-login box are switched and their
 * captions restyled, and then OnEditRecordChange recomputes Enabled for every aliased control from
 * the current state. When the logged-in user edits their own record, saving installs the embedded
 * "Konfigurace" data as the application's user configuration, and closing the form reapplies the
 * skin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Objekty editace Uzivatele.
    /// </summary>
    public class frmEditUzivatel : frmEdit
    {
        #region Members

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        IContainer components;

        #endregion Members

        # region Constructor

        public frmEditUzivatel(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            // This call is required by the designer.
            InitializeComponent();

            EditRecordSaved += new EditRecordExecutedEventHandler(frmEditUzivatel_EditRecordSaved);
            this.FormClosed +=new FormClosedEventHandler(frmEditUzivatel_FormClosed);

            // Find with searchAllChildren true also searches nested containers such as the layout
            // control. Requiring Length == 1 skips the hook when the field is absent or its name
            // is duplicated.
            Control[] cntrls = this.Controls.Find("Overovani_NT", true);
            // The combo is reached through the ImageComboBoxEdit and then ComboBoxEdit casts to
            // subscribe to SelectedIndexChanged.
            if (cntrls.Length == 1)
            {
                ((cntrls[0] as ImageComboBoxEdit) as ComboBoxEdit).SelectedIndexChanged += new EventHandler(frmEditUzivatel_SelectedIndexChanged);
            }

            cntrls = Controls.Find("Blokace", true);
            if (cntrls.Length == 1)
            {                
                (cntrls[0] as CheckEdit).CheckedChanged += new EventHandler(frmEditUzivatel_CheckedChanged);
            }
        }

        #endregion Constructor

        #region Events

        private void frmEditUzivatel_CheckedChanged(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Switches the login fields when the authentication mode changes. Index 0 enables Password
        /// and PasswordCheck and sets bold captions. Any other index disables both fields, clears
        /// their text and sets regular captions. In both cases AutoLogin is unchecked, and it is
        /// enabled only when the index is not 0.
        /// </summary>
        private void frmEditUzivatel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImageComboBoxEdit cbox = sender as ImageComboBoxEdit;
            if (cbox != null)
            {
                // Each lookup yields the control only when exactly one control has that name, and
                // null otherwise. A null control makes its block below be skipped.
                BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPassw = Controls.Find("Password", true).Length == 1 ? (BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)Controls.Find("Password", true)[0] : null;
                BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPasswCheck = Controls.Find("PasswordCheck", true).Length == 1 ? (BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit)Controls.Find("PasswordCheck", true)[0] : null;
                BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chkAutologin = Controls.Find("AutoLogin", true).Length == 1 ? (BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)Controls.Find("AutoLogin", true)[0] : null;
                LayoutControlEditItem item;
                if (cbox.SelectedIndex == 0)
                {
                    if (txtPassw != null)
                    {
                        txtPassw.Enabled = true;
                        // The caption belongs to the layout item with the same name, looked up in
                        // the EditLayoutControl that hosts the text box. A new Font is built from
                        // the current caption font with only the style changed.
                        item = (LayoutControlEditItem)((EditLayoutControl)txtPassw.Parent).Items.FindByName("Password");
                        item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, System.Drawing.FontStyle.Bold);
                    }
                    if (txtPasswCheck != null)
                    {
                        txtPasswCheck.Enabled = true;
                        item = (LayoutControlEditItem)((EditLayoutControl)txtPassw.Parent).Items.FindByName("PasswordCheck");
                        item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, System.Drawing.FontStyle.Bold);
                    }
                    if (chkAutologin != null)
                    {
                        // In password mode, auto-login is forced off and locked.
                        chkAutologin.Checked = false;
                        chkAutologin.Enabled = false;
                    }
                }
                else
                {

                    if (txtPassw != null)
                    {
                        txtPassw.Enabled = false;
                        // Setting Text to null discards any password typed before the switch.
                        txtPassw.Text = null;
                        item = (LayoutControlEditItem)((EditLayoutControl)txtPassw.Parent).Items.FindByName("Password");
                        item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, System.Drawing.FontStyle.Regular);
                    }
                    if (txtPasswCheck != null)
                    {
                        txtPasswCheck.Enabled = false;
                        txtPasswCheck.Text = null;
                        item = (LayoutControlEditItem)((EditLayoutControl)txtPassw.Parent).Items.FindByName("PasswordCheck");
                        item.AppearanceItemCaption.Font = new System.Drawing.Font(item.AppearanceItemCaption.Font, System.Drawing.FontStyle.Regular);
                    }
                    if (chkAutologin != null)
                    {
                        // Auto-login becomes available but starts unchecked, so the user has to
                        // tick it again.
                        chkAutologin.Checked = false;
                        chkAutologin.Enabled = true;
                    }
                }
            }
            // This runs after the changes above and can override them. For a system user, isSystem
            // forces Password, PasswordCheck and AutoLogin back to disabled. It also runs when the
            // sender is not an ImageComboBoxEdit.
            OnEditRecordChange(EditRecord);
        }

        /// <summary>
        /// Applies only when the saved record's id equals the logged-in user's id. The first
        /// embedded pack with alias "Konfigurace" and non-null Data is cast to Global.UserConfig
        /// and stored on the application manager. The break ignores any later matching packs.
        /// </summary>
        private void frmEditUzivatel_EditRecordSaved(frmEdit sender, EditRecordExecutedEventArgs e)
        {
            if (EditRecord.IdRecord == AppManager.ObjectAM.IdUser)
            { 
                foreach (EmbeddedDataPack dataPack in editRecord.EmbeddedDataPacks)
                {
                    if (dataPack.PrvekAlias == "Konfigurace" && dataPack.Data != null)
                    {
                        AppManager.ObjectAM.UserConfig = (Global.UserConfig)dataPack.Data;
                        break;
                    }
                }
            }
        }

        private void frmEditUzivatel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The skin is reapplied only when the form showed the logged-in user's own record.
            if (editRecord.IdRecord == AppManager.ObjectAM.IdUser)
            {
                AppManager.ObjectAM.ApplySkin();
            }
        }

        #endregion Events

        # region Events Handlers

        /// <summary>
        /// Objekt se edituje..
        /// </summary>
        /// <param name="editRecord">Edit objekt.</param>
        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            // The order matters: "Overovani_NT" must come first, because it sets
            // isAutorization_WinNT, which the Password, PasswordCheck and AutoLogin cases read
            // later in the same loop.
            string[] alias = { "Overovani_NT", "Jmeno", "Login", "Password", "PasswordCheck", "AutoLogin" }; 
            string[] aliasEmbedded = { "UzivatelOsoba" }; 
            // quick info
            bool isSystem = (Global.SystemUsers.ContainsId(editRecord.IdRecord));
            // prvni pruchod bez nastaveni typu hesla
            bool isAutorization_WinNT = false;

            // alias
            foreach (string _alias in alias)
            {
                Control[] cntrls = Controls.Find(_alias, true);
                if (cntrls.Length == 1)
                {
                    // Each control is refreshed before its Enabled state is set. Aliases with no
                    // match or with several matches are left untouched.
                    cntrls[0].Refresh();
                    
                    switch (_alias)
                    {
                        case "Overovani_NT":
                            ImageComboBoxEdit cbox = cntrls[0] as ImageComboBoxEdit;
                            // Only SelectedIndex 1 sets isAutorization_WinNT. For a non-system
                            // user, index 1 gives Password off and AutoLogin on, and index 0 gives
                            // Password on and AutoLogin off. For a system user, all of these
                            // fields end up disabled.
                            isAutorization_WinNT = (cbox as ComboBoxEdit).SelectedIndex == 1;
                            cbox.Enabled = !isSystem;//because delay in selectedIndexChanged
                            break;
                        case "Password":
                        case "PasswordCheck":
                            cntrls[0].Enabled = !isSystem && !isAutorization_WinNT ;//because delay in selectedIndexChanged
                            break;
                        case "AutoLogin":
                            cntrls[0].Enabled = !isSystem && isAutorization_WinNT ;//because delay in selectedIndexChanged
                            break;
                        default:                            
                            // Jmeno and Login are editable only for users that are not system
                            // users.
                            cntrls[0].Enabled = !isSystem;
                            break;
                    }
                }
            }

            // embedded aliases
            foreach (string _aliasEmbedded in aliasEmbedded)
            {
                string alias1 = _aliasEmbedded;
                // Embedded controls are matched by PrvekAlias. As with the plain aliases, a
                // control is toggled only when exactly one match exists.
                List<EmbeddedControl> cntrls = EmbeddedControls.FindAll(delegate(EmbeddedControl i) { return i.PrvekAlias == alias1; });
                if (cntrls.Count == 1)
                {
                    cntrls[0].Enabled = !isSystem;//because delay in selectedIndexChanged
                }
            }
        }

        #endregion Events Handlers

        # region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, and then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frmEditUzivatel";
        }

        #endregion Component Designer generated code
    }
}
