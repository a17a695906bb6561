/*
 * Shows a borderless sign-in dialog that authenticates a user in one of five ways: name and
 * password with an optional domain, ID with a PIN, a card read by a reader followed by a PIN, a
 * fingerprint, or automatically with the current Windows account. Every path ends by setting
 * DialogResult to OK, which makes FormClosing call LogIn. LogIn turns the current loginType and
 * field values into a LoginInformation through CreateLoginInformation and sends it to
 * UzivatelClient.LogInUser; a failure cancels the close so the user can try again. The card and
 * fingerprint handlers record what was read in the shared fields card, fingerPrint and loginType
 * and use Invoke for layout or result changes. Readers are started in Load, their handlers
 * attached in Shown, and detached again on a successful sign-in or on cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.AccessWin;
using System.DirectoryServices;
using DevExpress.XtraEditors.Repository;


namespace BRILAVIO.BriroVio.Client.WinForms
{
    /// <summary>
    /// The caller can set Login, Password and ReLogin before showing the dialog, and reads User and
    /// IdOsoba after it closes with OK.
    /// </summary>
    public class frmUserLogIn : Form
    {
        /// <summary>
        /// Jméno přihlašovaného uživatele.
        /// </summary>
        public string Login
        {
            // Reads and writes the name editor directly, so a value set before showing is what
            // LogIn sends unless a layout switch clears it first.
            set { txeLogin.Text = value; }
            get { return txeLogin.Text; }
        }

        /// <summary>
        /// Heslo přihlašovaného uživatele.
        /// </summary>
        public string Password
        {
            set { txePassword.Text = value; }
            get { return txePassword.Text; }
        }
        /// <summary>
        /// Objekt uživatele.
        /// </summary>
        private Uzivatel user = null;
        /// <summary>
        /// Objekt uživatele.
        /// </summary>
        public Uzivatel User
        {
            // Stays null until LogInUser returns; a failed attempt throws before the assignment
            // and leaves any earlier value in place.
            get { return user; }
        }
        /// <summary>
        /// ID přihlášené osoby, pokud existuje.
        /// </summary>
        private Guid? idOsoba = null;

        /// <summary>
        /// ID přihlášené osoby, pokud existuje.
        /// </summary>
        public Guid? IdOsoba
        {
            // Filled through the out parameter of LogInUser in the same call that sets User, so
            // both change together.
            get { return idOsoba; }
        }


        /// <summary>
        /// Identifikátor karty uživatele.
        /// </summary>
        private string card = string.Empty;

        /// <summary>
        /// Typ přihlášení.
        /// </summary>
        private LoginType loginType = LoginType.UserNamePassword;

        /// <summary>
        /// Bezpečný otisk prstu uživatele.
        /// </summary>
        private Byte[] fingerPrint = null;

        /// <summary>
        /// Set in the constructor from the licensed agenda codes; in Load agendaIdentifikator gates
        /// the card reader and agendaFingerPrint the fingerprint reader.
        /// </summary>
        private bool agendaIdentifikator = false;
        private bool agendaFingerPrint = false;
        private bool agendaOsoba = false;



        /// <summary>
        /// Komponenta pro práci s optickým čtečkami otisků.
        /// </summary>
        private FingerPrintManager fingerPrintManager = null;

        /// <summary>
        /// Rozložení přihlašovacího formuláře.
        /// </summary>
        private enum LogInFormLayout
        {
            UserNamePassword ,
            IdPIN ,
            /// <summary>
            /// IKPIN has no layout button: it is reached only from the card reader event, and
            /// Escape or Cancel leaves it.
            /// </summary>
            IKPIN 
        } 
        /// <summary>
        /// Aktuální rozložení formuláře.
        /// </summary>
        private LogInFormLayout frmLayout = LogInFormLayout.UserNamePassword;

        /// <summary>
        ///  Komponenta pro práci se čtakou identifikitčních karet
        /// </summary>
        private SnimacKaretManager snimacKaretManager = null;

        /// <summary>
        /// Delegát pro změnu rozložení formuláře z jiného vlákna.
        /// </summary>
        /// <param name="frmLayoutTyp">Styl formuláře</param>
        private delegate void ChangeFrmLoginLayoutDelegate(LogInFormLayout frmLayoutTyp); 

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeLogin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txePassword;
        private DevExpress.XtraEditors.SimpleButton spbOK;
        private DevExpress.XtraEditors.SimpleButton spbStorno;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbDomain;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton spbLogPassLayout;
        private DevExpress.XtraEditors.SimpleButton spbIdPinLayout;
        private System.Windows.Forms.PictureBox pictureBox1;
        

        /// <summary>
        /// Konstruktor formu.
        /// </summary>
        public frmUserLogIn()
        {
            // ReLogin is reset after InitializeComponent, so a new form attempts automatic Windows
            // sign-in in Load unless the caller sets it to true before showing.
            InitializeComponent();
            ReLogin = false;

            #region Korekce grafické layoutu

            // ForeColor
            labelControl1.ForeColor = Color.White;
            // Together with the line above, these override the black Appearance colour set in
            // InitializeComponent, so the labels are drawn white over the background image loaded
            // below.
            labelControl2.ForeColor = Color.White;
            labelControl3.ForeColor = Color.White;
            
            // Both layout buttons take their ImageIndex, set in InitializeComponent, from this
            // image list.
            spbIdPinLayout.ImageList = ResourceManager.ObjectRM.SmallImages; 
            spbIdPinLayout.BackColor = System.Drawing.Color.Transparent;
            spbIdPinLayout.ForeColor = System.Drawing.Color.Transparent;
            spbLogPassLayout.ImageList = ResourceManager.ObjectRM.SmallImages;
            spbLogPassLayout.BackColor = System.Drawing.Color.Transparent;

            // Image
           this.BackgroundImage = new Bitmap(ResourceManager.ObjectRM.GetResourceStream(ResourceStreamType.FormMainBackground));
           Icon =     new Icon(ResourceManager.ObjectRM.GetResourceStream(ResourceStreamType.NkodIcon));

            pictureBox1.BackgroundImage = new Bitmap(ResourceManager.ObjectRM.GetResourceStream(ResourceStreamType.LogInMyAccess));


            // Agenda codes arrive as strings, so each number is converted to a string before the
            // lookup; when a code is absent its flag stays false and Load does not initialise that
            // reader.
            List<string> agendy = new CommonClient().GetLicencedAgendy();
            if (agendy.Contains(21.ToString())) 
            {
                agendaIdentifikator = true;
            }
            if (agendy.Contains(2.ToString()))
            {
                agendaOsoba = true;
            }
            if (agendy.Contains(18.ToString())) 
            {
                agendaFingerPrint = true;
            }


            //Zjistění jména serveru
            cmbDomain.Properties.Items.AddRange(CreateRepository().Items);


            // KeyPreview is set in InitializeComponent, so this handler sees Escape even while an
            // editor has focus.
            KeyDown += new KeyEventHandler(frmUserLogIn_KeyDown);
            #endregion
        }

        /// <summary>
        /// Obsluha klávesnice pro formulář
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUserLogIn_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                // In the card PIN layout Escape only returns to name and password, starts the card
                // reader again and discards the read card; the form stays open.
                if (frmLayout == LogInFormLayout.IKPIN)
                {
                    SwitchLayoutTo(LogInFormLayout.UserNamePassword);

                    InitalizeLokalniSnimac();

                    card = string.Empty;

                    e.Handled = true; 
                    return;
                }
                else
                {
                    // The readers are stopped and their handlers detached before Close, because
                    // FormClosing releases them only after a successful sign-in.
                    if (snimacKaretManager != null)
                    {
                        snimacKaretManager.StopReceiving();
                        snimacKaretManager.OnSnimacKaretRead -= new SnimacKaretReadEventHandler(snimacKaretManager_OnSnimacKaretRead);
                    }
                    if (fingerPrintManager != null)
                    {
                        fingerPrintManager.StopScann();
                        fingerPrintManager.OnFingerPrintRead -= new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead);
                    }
                    // Close goes through FormClosing, which attempts a sign-in only when
                    // DialogResult is OK.
                    this.Close();
                    return;
                }
            }

            // Every key except Escape is left for the focused control.
            e.Handled = false;
        }



        /// <summary>
        /// Method za inicializaci komponenty pro práci se snímačkami karet připojených k počítači
        /// </summary>
        private void InitalizeLokalniSnimac()
        {
            // The manager comes from the static ObjectSKManager property; starting it here does
            // not attach the read handler, which frmUserLogIn_Shown does.
            snimacKaretManager = SnimacKaretManager.ObjectSKManager;

            // Spustime snimani
            snimacKaretManager.StartReceiving();

        }

        /// <summary>
        /// Metoda assinchroního naslouchani na přiložení karty na snímač.
        /// </summary>
        /// <param name="sender">Objekt události.</param>
        /// <param name="e">Argumenty události.</param>
        private void snimacKaretManager_OnSnimacKaretRead(object sender, SnimacKaretReadEventArgs e)
        {

            loginType = LoginType.CardID;
            // The card number waits here until the user enters a PIN; CreateLoginInformation pairs
            // the two in the CardID case.
            card = e.CisloKarty;

            // Invoke runs SwitchLayoutTo on the UI thread and waits for it; that layout hides the
            // name field and leaves only the PIN, keeping loginType at CardID.
            this.Invoke(new ChangeFrmLoginLayoutDelegate(SwitchLayoutTo), LogInFormLayout.IKPIN);

        }

        /// <summary>
        /// Method za inicializaci komponenty pro práci se čtečkami otisků prstů připojených k počítači
        /// </summary>
        private void InitalizeFingerPrint()
        {
            fingerPrintManager = FingerPrintManager.ObjectFPManager;
            // Jas and Citlivost are copied from GlobalniKonfigurace; scanning itself starts only
            // in frmUserLogIn_Shown, and only when a scanner is connected.
            fingerPrintManager.Jas = AccessManager.ObjectAM.GlobalniKonfigurace.Jas;
            fingerPrintManager.Citlivost = AccessManager.ObjectAM.GlobalniKonfigurace.Citlivost;
            // StopAfterRead is set, and the code restarts scanning itself with StartScann after a
            // low-quality read and after a failed sign-in in LogIn.
            fingerPrintManager.StopAfterRead = true;
        }

        /// <summary>
        /// Metoda assinchroního naslouchani na otisknutí otisku prstu na čtečce.
        /// </summary>
        /// <param name="sender">Objekt události.</param>
        /// <param name="e">Argumenty události.</param>
        private void fingerPrintManager_OnFingerPrintRead(object sender, FingerPrintReadEventArgs e)
        {
            // Example: with SnimacOtiskMinKvalita 50, a read of quality 42 shows the warning with
            // both numbers and scans again, while a read of 50 or more is accepted.
            if (e.FingerPrintValue.EnrollQuality < AccessManager.ObjectAM.GlobalniKonfigurace.SnimacOtiskMinKvalita)
            {
                // povazuji za nizkou kvalitu naskenovaneho otisku prstu
                string message = string.Format(ResourceManager.ObjectRM.GetString("Access_FingerPrint_NizkaKvalitaOtiskuEcho"),
                    e.FingerPrintValue.EnrollQuality,
                    AccessManager.ObjectAM.GlobalniKonfigurace.SnimacOtiskMinKvalita);

                // Jdeme znovu
                this.Invoke(new GlobalWin.Events.ShowMessageDelegate(MessageBoxShow), new object[] { message });
                // Invoke waits until the message box is dismissed, so scanning resumes only after
                // the user closes the warning.
                fingerPrintManager.StartScann();
                return;
            }

            loginType = LoginType.FingerPrint;
            // uchováme šablonu otisku prstu
            fingerPrint = e.FingerPrintValue.Template;
            
            // Setting DialogResult on the UI thread closes the modal dialog and so starts the
            // sign-in in frmUserLogIn_FormClosing with the stored template.
            this.Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.OK; }));
        }

        /// <summary>
        /// Obsluha události uzavření formuláře.
        /// Přihlášení uživatele.
        /// </summary>
        /// <param name="sender">Objekt události.</param>
        /// <param name="e">Argumenty události.</param>
        private void frmUserLogIn_FormClosing(object sender, FormClosingEventArgs e)
        {

          // Cancel, Escape and any other close without OK skip sign-in and close normally.
          if (DialogResult != DialogResult.OK)
                return;

            // A failed LogIn keeps the form open; LogIn has already shown the warning and
            // restarted both readers.
            if (!LogIn())
            {
                e.Cancel = true;
                
                // jedine u automatickeho prihlaseni a otisku prstu se nastavi dalsi login na default
                if (loginType == LoginType.AD || (loginType == LoginType.FingerPrint))
                    loginType = LoginType.UserNamePassword;
            }
            else
            {
                // Readers are released only after success, so after a failed attempt the user can
                // still retry with a card or a finger.
                if (snimacKaretManager != null)
                {
                    snimacKaretManager.StopReceiving();
                    snimacKaretManager.OnSnimacKaretRead -= new SnimacKaretReadEventHandler(snimacKaretManager_OnSnimacKaretRead);
                }

                // Uzavrem pripojení
                if (fingerPrintManager != null)
                {
                    fingerPrintManager.StopScann();
                    fingerPrintManager.OnFingerPrintRead -= new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead);
                }
            }
        }

        #region Handlery událostí komponent

        /// <summary>
        /// Událost načtení formuláře.
        /// </summary>
        /// <param name="sender">Objekt události.</param>
        /// <param name="e">Argumenty události.</param>
        private void frmUserLogIn_Load(object sender, EventArgs e)
        {
            // Inicializace optických čteček
            if (agendaIdentifikator)
            {
                // Load can close the form straight away for automatic sign-in, so only the readers
                // are prepared here and their events are attached later in frmUserLogIn_Shown.
                InitalizeLokalniSnimac();
            }

            if (agendaFingerPrint)
            {
                InitalizeFingerPrint();
            }

            // Přihlásí uživatele automatickým přihlášením do aplikace.
            if (!ReLogin)
            {
               bool je_uzivatel_existuje;
                bool je_aktvni_uzivatel;

                // Automatic sign-in needs a non-empty Windows domain and a true CheckLogin result
                // for the current Windows user name; if CheckLogin fails or the user is not
                // active, the dialog is shown as usual.
                if (!String.IsNullOrEmpty(Environment.UserDomainName) && new UzivatelClient().CheckLogin(Environment.UserName, out je_uzivatel_existuje, out je_aktvni_uzivatel))
                {
                    if (je_aktvni_uzivatel)
                    {
                        loginType = LoginType.AD;
                        // Close with OK runs FormClosing, which builds the AD login from
                        // Environment.UserName and UserDomainName; if that attempt fails,
                        // loginType falls back to UserNamePassword and the form stays open.
                        DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                }
            }
            else
            {
                // With ReLogin the automatic attempt is skipped and the name field gets focus.
                txeLogin.Focus();
            }


        }

        // metoda pro zobrazeni chybového hlášeni
        private void MessageBoxShow(String message)
        {
            // Called through ShowMessageDelegate from the fingerprint handler, so the box is shown
            // on the UI thread.
            XtraMessageBox.Show(message, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        #endregion

        /// <summary>
        /// Metoda realizuje přihlášení do aplikace.
        /// </summary>
        /// <returns>Platnost a správnost přihlášení se uživatele.</returns>
        private bool LogIn()
        {
            // Returns true only when LogInUser returns without throwing; a UserLogLoginException
            // shows a warning and returns false, while other exception types pass to the caller.
            bool result = false;

            try
            {
                LoginInformation loginInfo = null;

                // Vytvorim login informace
                if (!CreateLoginInformation(out loginInfo))
                {
                    // A false result from CreateLoginInformation, such as a name without a domain
                    // part while the domain list is disabled, is reported through the catch below
                    // like a rejected sign-in.
                    throw new UserLogLoginException();
                }

                UzivatelClient uzivatelClient = new UzivatelClient();
                // Provedeme přihlášení
                user = uzivatelClient.LogInUser(loginInfo, new UserLogDetail(SystemInformation.UserName, SystemInformation.ComputerName), out idOsoba);
                result = true;
            }
            catch (UserLogLoginException ex)
            {
                // Zobrazi chybové hláše
                String message = ex.Message ?? "Echo_Error_UserLogLoginError";
                // The exception message is used as a resource key and looked up before display;
                // when it is null the generic sign-in error key is used instead.
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(message), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Znovu spusti prijem
                if (snimacKaretManager != null)
                    snimacKaretManager.StartReceiving();
                // Znovu spusti prijem
                if (fingerPrintManager != null)
                    fingerPrintManager.StartScann();
            }

            return result;
        }

        /// <summary>
        /// Metoda začne provádět přihlášení podle aktuálního přihlašovacího módu.
        /// </summary>
        /// <param name="loginInfo">Přihlašovací informace.</param>
        private bool CreateLoginInformation(out LoginInformation loginInfo)
        {
            // Returns false only from the early returns below; a bad PIN throws
            // UserLogLoginException instead.
            loginInfo = null;
            bool status = true;
            string login = null;
            string domain = null;
            // loginType is set to UserNamePassword or IdPIN by the layout buttons, to CardID or
            // FingerPrint by the reader handlers, and to AD by Load.
            switch (loginType)
            {
                
                case LoginType.UserNamePassword:
                    // podivam se jestli je combo box s domenou povolen
                    if (cmbDomain.Enabled)               
                    {
                        // The first combo item has an empty description, so choosing it, or
                        // choosing nothing, falls back to the current Windows domain; the other
                        // items carry the directory name as Value.
                        if (cmbDomain.SelectedItem != null && ((ImageComboBoxItem)cmbDomain.SelectedItem).Description != string.Empty)
                        {
                            loginInfo = new LoginInformation(txeLogin.Text, ((ImageComboBoxItem)cmbDomain.SelectedItem).Value.ToString(), txePassword.Text);
                        }
                        else 
                        {
                            loginInfo = new LoginInformation(txeLogin.Text, Environment.UserDomainName, txePassword.Text);
                        } 
                    }
                    else 
                    {
                        // The domain list is disabled when the name contains a backslash or at
                        // sign, so the domain must then come from the name itself.
                        if (IsDomainUserName(txeLogin.Text, out login, out domain))
                        {
                            loginInfo = new LoginInformation(login, domain, txePassword.Text);
                        }
                        else
                            return false;
                    }      

                    break;
                case LoginType.IdPIN:
                    // validace
                    int pin = 0;
                    // Example: PIN 0042 passes, 12345 fails on length and 12a fails parsing; the
                    // editor mask limits typing, and this check also covers a value set through
                    // the Password property.
                    if (String.IsNullOrEmpty(txePassword.Text) || txePassword.Text.Length > 4 || !Int32.TryParse(txePassword.Text, out pin))
                    {
                        throw new UserLogLoginException("Echo_Error_UserLogLoginError");
                    }

                    loginInfo = new LoginInformation(txeLogin.Text, txePassword.Text, LoginType.IdPIN);
                    break;
                case LoginType.AD:
                    login = Environment.UserName;
                    domain = Environment.UserDomainName;
                    
                    if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(domain))
                    {
                        // AD sign-in sends no password; LoginInformation receives null in its
                        // place.
                        loginInfo = new LoginInformation(login, domain, null);
                    }
                    else
                    {
                        return false;
                    }

                    break;
                case LoginType.CardID:
                    // validace
                    int pidik = 0;
                    // Same PIN rule as IdPIN; the card number from the reader takes the place of a
                    // typed ID.
                    if (String.IsNullOrEmpty(txePassword.Text) || txePassword.Text.Length > 4 || !Int32.TryParse(txePassword.Text, out pidik))
                    {
                        throw new UserLogLoginException("Echo_Error_UserLogLoginError");
                    }

                    loginInfo = new LoginInformation(card, txePassword.Text, LoginType.CardID);
                    // The card is emptied once it is stored in loginInfo.
                    card = string.Empty;
                    break;
                case LoginType.FingerPrint:
                    loginInfo = new LoginInformation(fingerPrint);
                    // The template is dropped once it is stored in loginInfo.
                    fingerPrint = null;
                    break;
            }

            return status;
        }

        /// <summary>
        /// Zachycení eventu stisku tlačítka myši na formu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUserLogIn_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so pressing anywhere on its surface starts a drag;
            // start_point keeps the press position in client coordinates.
            drag = true;
            start_point = new Point(e.X, e.Y);
        }

        private bool drag = false;
        Point start_point = new Point(0, 0);

        private void frmUserLogIn_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                Point p = new Point(e.X, e.Y);
                Point p1 = PointToScreen(p);
                // Example: pressed at (10, 5) and now at screen point (300, 200), the form moves
                // to (290, 195), so the cursor stays over the same spot.
                Point p2 = new Point(p1.X - start_point.X, p1.Y - start_point.Y);
                Location = p2;
            }
        }

        private void frmUserLogIn_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        /// <summary>
        /// Builds the domain choices: a blank first entry that stands for the current Windows
        /// domain, then the name of each domain object found in the directory. Any directory error
        /// is swallowed, leaving only the blank entry.
        /// </summary>
        protected RepositoryItemImageComboBox CreateRepository()
        {
            RepositoryItemImageComboBox repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();

            repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            repositoryItemImageComboBox1.Items.Add( new ImageComboBoxItem(string.Empty, null, -1));

            try
            {
                DirectorySearcher srch = new DirectorySearcher("objectCategory=Domain");
                SearchResultCollection src = srch.FindAll();
                foreach (SearchResult sr in src)
                {
                    ResultPropertyCollection rpc = sr.Properties;
                    // The description is upper-cased for display, while Value keeps the name
                    // object as returned; CreateLoginInformation sends the Value.
                    foreach (object on in rpc["name"])
                        repositoryItemImageComboBox1.Items.Add(new ImageComboBoxItem(on.ToString().ToUpper(), on, -1));
                }
            }
            catch (Exception)
            {
            }

            return repositoryItemImageComboBox1;
        }

        /// <summary>
        /// Metoda rozhodne, zda login obsahuje doménu, a rozdělí jej na jméno uživatele a doménu.
        /// </summary>
        /// <param name="login">Zadaný login.</param>
        /// <param name="userName">Jméno uživatele.</param>
        /// <param name="domainName">Název domény.</param>
        /// <returns>True, pokud login obsahuje právě jedno jméno a jednu doménu.</returns>
        private bool IsDomainUserName(string login, out String userName, out String domainName )
        {
            userName = null;
            domainName = null;
            String separator = null;
            // The first separator found, in list order, decides which side is the domain; with
            // exactly two parts only one separator can be present.
            foreach(string sep in new String[] {"\\","@"})
            {
                if (login.Contains(sep))
                {
                    separator = sep;
                    break;
                }
            }

            string[] parts = login.Split(new String[] { "\\", "@" }, Int32.MaxValue, System.StringSplitOptions.None);

            if (parts.Length != 2 || String.IsNullOrEmpty(parts[0]) || String.IsNullOrEmpty(parts[1]))
            {
                return false;
            }

            foreach (string sep in new String[] { "\\", "@" })
            {
                if (parts[0].Contains(sep)
                    || parts[1].Contains(sep))
                {
                    return false;
                }
            }


            // A backslash means domain first; an at sign means user first.
            switch (separator)
            {
                case "\\":
                    userName = parts[1];
                    domainName = parts[0];
                    return true;
                case "@":
                    userName = parts[0];
                    domainName = parts[1];
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Povolí výběr domény, pokud login doménu neobsahuje.
        /// </summary>
        private void txeLogin_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps the domain list in step with the name: once the name carries its own domain
            // the list is disabled, and CreateLoginInformation splits the name instead.
            if (txeLogin.Text.Contains("\\") || txeLogin.Text.Contains("@"))
            {
                cmbDomain.Enabled = false;
            }
            else
            {
                cmbDomain.Enabled = true;
            }
        }


        /// <summary>
        /// Metoda změnj layout login formu
        /// </summary>
        /// <param name="frmLayoutTyp"></param>
        private void SwitchLayoutTo(LogInFormLayout frmLayoutTyp)
        {

            // Each layout clears the editors, so switching discards what was typed; the first two
            // layouts also set loginType, while IKPIN leaves the CardID set by the reader handler.
            switch (frmLayoutTyp)
            {
                case LogInFormLayout.UserNamePassword:
                    labelControl1.Text = ResourceManager.ObjectRM.GetString("frmLoginLogin");
                    labelControl1.Visible = true;
                    labelControl2.Text = ResourceManager.ObjectRM.GetString("frmLoginHeslo");
                    labelControl2.Visible = true;
                    labelControl3.Text = ResourceManager.ObjectRM.GetString("frmLoginDomena");
                    labelControl3.Visible = true;
                    txeLogin.Text = string.Empty;
                    txeLogin.Visible = true;
                    txeLogin.Focus();
                    txePassword.Text = string.Empty;
                    // Name and password has no mask, so any characters are accepted up to the
                    // editor's MaxLength.
                    txePassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                    txePassword.Visible = true;
                    cmbDomain.Visible = true;
                    frmLayout = LogInFormLayout.UserNamePassword;
                    loginType = LoginType.UserNamePassword;
                    break;
                case LogInFormLayout.IdPIN:
                    labelControl1.Text = ResourceManager.ObjectRM.GetString("frmLoginIDOsoba");
                    labelControl1.Visible = true;
                    labelControl2.Text = ResourceManager.ObjectRM.GetString("frmLoginPIN");
                    labelControl2.Visible = true;
                    labelControl3.Visible = false;
                    txeLogin.Text = string.Empty;
                    txeLogin.Visible = true;
                    txeLogin.Focus();
                    txePassword.Text = string.Empty;
                    // The mask restricts the PIN to one to four digits, the same rule
                    // CreateLoginInformation checks.
                    txePassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    txePassword.Properties.Mask.EditMask = "[0-9]{1,4}";
                    txePassword.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txePassword.Visible = true;
                    cmbDomain.Visible = false;
                    frmLayout = LogInFormLayout.IdPIN;
                    loginType = LoginType.IdPIN;
                    break;
                case LogInFormLayout.IKPIN:
                    this.SuspendLayout();

                    labelControl1.Visible = false;
                    labelControl2.Text = ResourceManager.ObjectRM.GetString("frmLoginPIN");
                    txePassword.Text = string.Empty;
                    labelControl3.Visible = false;
                    // Only the PIN field remains visible; the stored card number stands in for the
                    // login name.
                    txeLogin.Visible = false;
                    txePassword.Text = string.Empty;
                    txePassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    txePassword.Properties.Mask.EditMask = "[0-9]{1,4}";
                    txePassword.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txePassword.Visible = true;
                    txePassword.Focus();
                    cmbDomain.Visible = false;
                    frmLayout = LogInFormLayout.IKPIN;
                    break;
            }
            
        }

        private void spbStorno_Click(object sender, EventArgs e)
        {
            // Cancel reuses the Escape path, so in the card layout it only returns to name and
            // password.
            frmUserLogIn_KeyDown(this, new KeyEventArgs(Keys.Escape));
        }

        private void spbIdPinLayout_Click(object sender, EventArgs e)
        {
            // Switching layout does not stop the readers, so a card or fingerprint read can still
            // take over afterwards.
            SwitchLayoutTo(LogInFormLayout.IdPIN);
        }

        private void spbLogPassLayout_Click(object sender, EventArgs e)
        {
            SwitchLayoutTo(LogInFormLayout.UserNamePassword);
        }

        /// <summary>
        /// matoda vymaže login a password pro novy pokus
        /// </summary>
        public void ClearFields()
        {
            // Lets the caller reuse the same form for another attempt, back in the name and
            // password layout with empty fields.
            this.txeLogin.Text = string.Empty;
            this.txePassword.Text = string.Empty;
            this.loginType = LoginType.UserNamePassword;
            this.SwitchLayoutTo(LogInFormLayout.UserNamePassword);
            this.txeLogin.Focus();
        }

        /// <summary>
        /// Set by the caller before showing; true skips the automatic Windows sign-in in Load and
        /// focuses the name field in Load and Shown.
        /// </summary>
        public bool ReLogin { get; set; }

        private void frmUserLogIn_Shown(object sender, EventArgs e)
        {
            // Handlers are attached here rather than in Load; the fingerprint scan starts only
            // when at least one scanner is connected, while the card reader was already started in
            // Load.
            if (fingerPrintManager != null && fingerPrintManager.ConnectedScannerCount > 0)
            {
                fingerPrintManager.OnFingerPrintRead += new FingerPrintReadEventHandler(fingerPrintManager_OnFingerPrintRead);

                fingerPrintManager.StartScann();
            }

            if (snimacKaretManager != null)
            {
                snimacKaretManager.OnSnimacKaretRead += new SnimacKaretReadEventHandler(snimacKaretManager_OnSnimacKaretRead);
            }


            if (ReLogin)
            {
                this.txeLogin.Focus();
            }

        }

        /// <summary>
        /// Uvolnění použitých prostředků.
        /// </summary>
        /// <param name="disposing">True, pokud se mají uvolnit spravované prostředky.</param>
        protected override void Dispose(bool disposing)
        {
            // The reader managers come from static properties and are only stopped and detached,
            // in FormClosing or on Escape, not disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// spbOK carries DialogResult OK and is the AcceptButton, so a click or Enter closes the
        /// dialog with OK and triggers the sign-in in FormClosing; KeyPreview routes keys to
        /// frmUserLogIn_KeyDown first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserLogIn));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeLogin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txePassword = new DevExpress.XtraEditors.TextEdit();
            this.spbOK = new DevExpress.XtraEditors.SimpleButton();
            this.spbStorno = new DevExpress.XtraEditors.SimpleButton();
            this.cmbDomain = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spbLogPassLayout = new DevExpress.XtraEditors.SimpleButton();
            this.spbIdPinLayout = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txeLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txeLogin
            // 
            resources.ApplyResources(this.txeLogin, "txeLogin");
            this.txeLogin.Name = "txeLogin";
            this.txeLogin.Properties.MaxLength = 100;
            this.txeLogin.EditValueChanged += new System.EventHandler(this.txeLogin_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txePassword
            // 
            resources.ApplyResources(this.txePassword, "txePassword");
            this.txePassword.Name = "txePassword";
            this.txePassword.Properties.MaxLength = 255;
            this.txePassword.Properties.PasswordChar = '*';
            // 
            // spbOK
            // 
            resources.ApplyResources(this.spbOK, "spbOK");
            this.spbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.spbOK.Name = "spbOK";
            // 
            // spbStorno
            // 
            resources.ApplyResources(this.spbStorno, "spbStorno");
            this.spbStorno.Name = "spbStorno";
            this.spbStorno.Click += new System.EventHandler(this.spbStorno_Click);
            // 
            // cmbDomain
            // 
            resources.ApplyResources(this.cmbDomain, "cmbDomain");
            this.cmbDomain.Name = "cmbDomain";
            this.cmbDomain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbDomain.Properties.Buttons"))))});
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spbLogPassLayout
            // 
            resources.ApplyResources(this.spbLogPassLayout, "spbLogPassLayout");
            this.spbLogPassLayout.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.spbLogPassLayout.ImageIndex = 54;
            this.spbLogPassLayout.Name = "spbLogPassLayout";
            this.spbLogPassLayout.Click += new System.EventHandler(this.spbLogPassLayout_Click);
            // 
            // spbIdPinLayout
            // 
            this.spbIdPinLayout.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.spbIdPinLayout.ImageIndex = 53;
            resources.ApplyResources(this.spbIdPinLayout, "spbIdPinLayout");
            this.spbIdPinLayout.Name = "spbIdPinLayout";
            this.spbIdPinLayout.Click += new System.EventHandler(this.spbIdPinLayout_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmUserLogIn
            // 
            this.AcceptButton = this.spbOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.spbIdPinLayout);
            this.Controls.Add(this.spbLogPassLayout);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cmbDomain);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txeLogin);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txePassword);
            this.Controls.Add(this.spbOK);
            this.Controls.Add(this.spbStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserLogIn";
            this.Load += new System.EventHandler(this.frmUserLogIn_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmUserLogIn_MouseUp);
            this.Shown += new System.EventHandler(this.frmUserLogIn_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmUserLogIn_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserLogIn_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmUserLogIn_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.txeLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
