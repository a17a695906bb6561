/*
 * Signs users in to the web client, either by login name and password (optionally with a domain)
 * or by personal number and PIN. It issues a forms-authentication cookie whose ticket carries the
 * user's id. On first display a user who already holds a forms ticket gets a fresh cookie and is
 * redirected without seeing the form. Otherwise btnLogin_Click calls Authenticate, which reads the
 * chosen mode from the hidden field, builds a LoginInformation and asks UzivatelService to log in.
 * The licence is checked before the final redirect, and a failed check sends the browser to
 * Licence.aspx instead.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using DevExpress.Web.ASPxEditors;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Client.Core;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.DirectoryServices;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;


namespace BRILAVIO.BriroVio.Client.Web
{
    //Public partial Class Login
    public partial class Login : Page
    {
        //Privtae variables
        private Guid? idOsoba;
        /// <summary>
        /// Set by Authenticate from the hidden field and read afterwards in the same request by
        /// btnLogin_Click to decide whether the cookie may be persistent.
        /// </summary>
        private LoginType logintype;

        #region Page Method
        //PageMethod: Page_Load()
        protected void Page_Load( object sender, EventArgs e )
        {
            // CheckAllwaysLogin runs before any form setup because it may redirect a user who
            // already holds a forms ticket.
            if( !IsPostBack )
            {
                CheckAllwaysLogin();
                mltView.ActiveViewIndex = 0;
                LocalizeControls();
                FillCombos();
                txtLogin.Text = "";
                txtPassword.Text = "";
            }

            // This is reset on every request, and Authenticate turns the footer back on in the
            // same request when it shows an error.
            popupLoginNamePass.ShowFooter = false;
            popupLoginNamePass.EncodeHtml = false;

            imgSwitchNamePass.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(54);
            imgSwitchNamePass.Cursor = "hand";
            imgSwitchPIN.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(53);
            imgSwitchPIN.Cursor = "hand";
            // The images switch the form: the hidden field's "type" (read by Authenticate) and the labels' texts that
            // LocalizeControls put into it; a page posted back in the PIN form shows it again.
            string switchForm = "function(s,e){{ hiddenLoginType.Set('type','{0}'); ltrLoginLabel.SetText(hiddenLoginType.Get('{1}')); ltrPasswordLabel.SetText(hiddenLoginType.Get('{2}')); }}";
            imgSwitchNamePass.ClientSideEvents.Click = string.Format(switchForm, "LoginPass", "txtLogin", "txtPass");
            imgSwitchPIN.ClientSideEvents.Click = string.Format(switchForm, "PIN", "txtOsCis", "txtPIN");
            imgSwitchPIN.ClientSideEvents.Init = "function(s,e){ if (hiddenLoginType.Get('type') == 'PIN') s.DoClick(); }";
        }
        #endregion

        #region LocalizeControl
        /// <summary>
        /// The hidden-field keys are the ones the switch scripts in Page_Load read, so either
        /// form's labels can be shown without a postback.
        /// </summary>
        private void LocalizeControls()
        {
            chckTrvalePrihlasit.Text = WebResourceManager.GetString("WebLogin_TrvalePrihlasit");
            ltrDomain.Text = WebResourceManager.GetString("WebLogin_Domain");
            ltrLoginLabel.Text = WebResourceManager.GetString("WebLogin_LoginName");
            ltrPasswordLabel.Text = WebResourceManager.GetString("WebLogin_Password");

            btnLogin.Text = WebResourceManager.GetString("WebLogin_BtnLogin");
            hiddenLoginType.Set("txtLogin", WebResourceManager.GetString("WebLogin_LoginName"));
            hiddenLoginType.Set("txtPass", WebResourceManager.GetString("WebLogin_Password"));
            hiddenLoginType.Set("txtOsCis", WebResourceManager.GetString("WebLogin_OsCislo"));
            hiddenLoginType.Set("txtPIN", WebResourceManager.GetString("WebLogin_PIN"));
        }
        #endregion

        #region Fill Comboboxes
        private void FillCombos()
        {
            // The empty first item means no domain was chosen, and CreateLoginInformation then
            // falls back to the server process's domain.
            cmbDomain.Items.Add(new ListEditItem("", null));
            try
            {
                // Searches the default search root for objects of category Domain and adds each
                // value of their name property, upper-cased as text and unchanged as value. Any
                // directory error is caught, which leaves only the empty item.
                using (DirectorySearcher DomainSearcher = new DirectorySearcher("objectCategory=Domain"))
                using (SearchResultCollection DomainCollection = DomainSearcher.FindAll())
                foreach (SearchResult result in DomainCollection)
                {
                    ResultPropertyCollection rpc = result.Properties;
                    foreach (Object domain in rpc["name"])
                    {
                        cmbDomain.Items.Add(new ListEditItem(domain.ToString().ToUpper(), domain));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when a name-and-password login can't be split into user and domain, or
        /// when the process identity lacks a user or domain; Authenticate turns false into a login
        /// error. A malformed PIN throws instead.
        /// </summary>
        private bool CreateLoginInformation(out LoginInformation loginInfo, LoginType loginType)
        {
            loginInfo = null;
            bool retVal = true;
            string userName = null, domainName = null;
            int numVal;

            switch (loginType)
            {
                case LoginType.LoginTypePass:
                    if (cmbDomain.Enabled)
                    {
                        if (cmbDomain.SelectedItem != null && cmbDomain.SelectedItem.Text != String.Empty)
                            loginInfo = new LoginInformation(txtLogin.Text, cmbDomain.SelectedItem.Value.ToString(), txtPassword.Text);
                        else
                            loginInfo = new LoginInformation(txtLogin.Text, Environment.UserDomainName, txtPassword.Text);
                    }
                    else
                    {
                        if(IsDomainUserName(txtLogin.Text,out userName, out domainName))
                        {
                            loginInfo = new LoginInformation(userName, domainName, txtPassword.Text);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    break;
                case LoginType.LoginTypePIN:
                    numVal = 0;
                    // A PIN must be one to four characters that int.TryParse accepts, e.g. 0427.
                    // The text itself is passed on rather than numVal, so leading zeros are kept.
                    if (string.IsNullOrEmpty(txtPassword.Text) || txtPassword.Text.Length > 4 || !int.TryParse(txtPassword.Text, out numVal))
                    {
                        throw new UserLogLoginException("Echo_Error_UserLogLoginError");
                    }
                    loginInfo = new LoginInformation(txtLogin.Text, txtPassword.Text, LoginType.LoginTypePIN);
                    break;
                // Uses the identity the server process runs under, not anything typed in the form.
                case LoginType.LoginTypeDomainUser:
                    userName = Environment.UserName;
                    domainName = Environment.UserDomainName;
                    if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(domainName))
                    {
                        loginInfo = new LoginInformation(userName, domainName, (string)null);
                    }
                    else
                    {
                        return false;
                    }
                    break;
            }

            return retVal;
        }

        private bool IsDomainUserName(string login, out string userName, out string domainName)
        {
            userName = null;
            domainName = null;
            string sDelimiter = null;

            string[] allowDelimiters = new string[] { "\\", "@" };
            foreach (string delimiter in allowDelimiters)
            {
                if (login.Contains(delimiter))
                {
                    sDelimiter = delimiter;
                    break;
                }
            }

            string[] splitedLogin = login.Split(allowDelimiters, Int32.MaxValue, StringSplitOptions.None);
            
            //-check login name
            if (splitedLogin.Length != 2 || string.IsNullOrEmpty(splitedLogin[0]) || string.IsNullOrEmpty(splitedLogin[1]))
            {
                return false;
            }
            //check tags all delimiters
            foreach (string delimiter in allowDelimiters)
            {
                if (splitedLogin[0].Contains(delimiter) || splitedLogin[1].Contains(delimiter))
                {
                    return false;
                }
            }

            switch (sDelimiter)
            {
                case "\\":
                    userName = splitedLogin[1];
                    domainName = splitedLogin[0];
                    return true;
                case "@":
                    userName = splitedLogin[0];
                    domainName = splitedLogin[1];
                    return true;
            }

            return false;
        }

        #endregion

        #region Utility Functions
        /// <summary>
        /// On failure it refreshes the service-side caches of licensed agendas and columns before
        /// returning false. By then IsLicenceValid has already redirected to Licence.aspx.
        /// </summary>
        private bool CheckLicence(Guid idUzivatel) 
        {
            if (!IsLicenceValid(idUzivatel))
            {
                new CommonService().RefreshLicencedAgendy();
                new CommonService().RefreshColumnsCache();
				return false;
            }
			//valid licence
			return true;
        }

        /// <summary>
        /// Runs a fresh check and reads its outcome from LastCheckResult. Any result other than Ok
        /// locks the licence manager and redirects; Response.Redirect with one argument ends the
        /// response.
        /// </summary>
        private bool IsLicenceValid(Guid idUzivatel)
        {
            LicenceManager.ObjectLM.CheckLicence();
            LicenceExecResultPack result = LicenceManager.ObjectLM.LastCheckResult;
			//if valid licence
			if(result.Result == LicenceExecResult.Ok)
				return true;
			//if we don't have licence
			else 
			{
				LicenceManager.ObjectLM.Locked = true;
                Response.Redirect("~/Licence.aspx");
                return false;
			}
        }

        /// <summary>
        /// For a request already carrying a forms ticket, the user id in UserData loads the user
        /// record and a new cookie is issued. Its ticket is marked persistent and lasts one hour,
        /// while the cookie expires in a month. After a passing licence check the user goes to the
        /// return URL.
        /// </summary>
        private void CheckAllwaysLogin()
        {
			if(HttpContext.Current.User.Identity is FormsIdentity)
			{
                string userId = (HttpContext.Current.User.Identity as FormsIdentity).Ticket.UserData ?? Guid.Empty.ToString();
                var user = (Uzivatel)WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Uzivatel).GetEditRecord(new Guid(userId), new Guid(userId), false);
                
                HttpCookie cookie = FormsAuthentication.GetAuthCookie(user.Login, false); 
                cookie.Value = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, user.Login, DateTime.Now, DateTime.Now.AddHours(1), true, user.IdRecord.ToString()));
                cookie.Expires = DateTime.Now.AddMonths(1);
                Response.Cookies.Add(cookie);
                if(!CheckLicence(user.IdRecord))
                {
		            return;
                }
                Response.Redirect(FormsAuthentication.GetRedirectUrl(user.Login, true));
            }
        }

        /// <summary>
        /// Returns the logged-in user, or null after showing an error. The mode defaults to name
        /// and password and becomes PIN only when the hidden field's type is PIN.
        /// UserLogLoginException messages are used as resource keys, while other exceptions show
        /// the base error text plus the exception message.
        /// </summary>
        private Uzivatel Authenticate(string userName, string password)
        {
            Uzivatel uzivatelAuth = null;
            
            try
            {
                logintype = LoginType.LoginTypePass;
                object value;
                if (hiddenLoginType.TryGet("type", out value))
                {
                    switch (value as string)
                    {
                        case "LoginPass": logintype = LoginType.LoginTypePass; break;
                        case "PIN": logintype = LoginType.LoginTypePIN; break;
                     
                    }
                }               
                LoginInformation loginInfo = null;
                if (!CreateLoginInformation(out loginInfo,logintype))
                {
                    throw new UserLogLoginException();
                }
                UzivatelService uzivatelService = new UzivatelService(); 
                uzivatelAuth = (Uzivatel)uzivatelService.LogInUser(loginInfo, new UserLogDetail(System.Security.Principal.WindowsIdentity.GetCurrent().Name, Request.UserHostName), out idOsoba);
            }
            catch(UserLogLoginException ule)
            {
                string errMsg = ule.Message ?? "Echo_Error_UserLogLoginError";
                popupLoginNamePass.ShowFooter = true;
                WebMessageBox.Show(WebResourceManager.GetString(errMsg));
            }
            catch (Exception ex)
            {
                popupLoginNamePass.ShowFooter = true;
                WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message);
            }

            return uzivatelAuth;
        }

        /// <summary>
        /// Strips dashes and upper-cases the input, then requires exactly 20 characters, e.g. 24
        /// characters with four dashes. The MD5 hex digest of the first 15 characters gets fixed
        /// character substitutions and loses its dashes, and its first five characters must equal
        /// the input's last five.
        /// </summary>
        private bool IsValidProduktoveCislo(string vstup)
        {
            vstup = String.Join(String.Empty, vstup.Split('-')).ToUpper();

            if (vstup.Length != 20)
            {
                return false;
            }

            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            String hexHash = BitConverter.ToString(md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(vstup.Substring(0, 15)))).ToUpper();

            hexHash = hexHash.Replace('B', 'X').Replace('5', 'N').Replace('1', 'K').Replace('2', 'R').Replace('0', 'T').Replace('6', 'U').Replace('8', 'V');
            hexHash = String.Join(String.Empty, hexHash.Split('-'));

            return hexHash.Substring(0, 5) == vstup.Substring(15, 5);
        }

		/// <summary>
		/// Sends the activation number and the user id from the forms ticket to LicenceUpdate,
		/// asking for the XML only. outOfLimitParams starts empty, and any exception yields
		/// ErrorWs.
		/// </summary>
		private LicenceExecResult UpdateLicenceOnLineServer(string licenseAktivacniCislo, out List<string> outOfLimitParams)
        {
            outOfLimitParams = new List<string>();
            LicenceExecResult retCode = LicenceExecResult.Unknow;

            try
            {
                string userId = (HttpContext.Current.User.Identity as FormsIdentity).Ticket.UserData ?? Guid.Empty.ToString();

                retCode = new CommonService().LicenceUpdate(new Guid(userId), licenseAktivacniCislo, LicenceDownlodType.OnlyXml, out outOfLimitParams);
            }
            catch (Exception)
            {
                return LicenceExecResult.ErrorWs;
            }

            return retCode;
        }

	   #endregion

        /// <summary>
        /// Redirects to the return URL only while the cached licence result is still Unknow, and
        /// shows the login view when an exception is caught.
        /// </summary>
        protected void btnDemoClick(object sender, EventArgs e)
        {
            try
            {
                string username = (HttpContext.Current.User.Identity as FormsIdentity).Ticket.Name ?? Guid.Empty.ToString();
                var cachedLicenceResult = LicenceManager.ObjectLM.LastCheckResult;
                if (cachedLicenceResult.Result == LicenceExecResult.Unknow)
                {
                    Response.Redirect(FormsAuthentication.GetRedirectUrl(username, false));
                }
            }
            catch (Exception)
            {
                mltView.ActiveViewIndex = 0;
            }
        }

        #region Control Event
        //PageEvent: btnLogin_Click
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            Page.Validate();
            if (!Page.IsValid) return;
            Uzivatel u = this.Authenticate(txtLogin.Text, txtPassword.Text);

            if (u != null)
            {
                Guid IdUser = u.IdRecord;

                // Persistence applies only to name-and-password logins, so a PIN login never gets
                // a persistent cookie even with the box checked.
                bool persistant = (this.chckTrvalePrihlasit.Checked && logintype == LoginType.LoginTypePass) ? true : false;

                
                // Both tickets carry the user id in UserData, which CheckAllwaysLogin reads back.
                // When persistent, the ticket and the cookie both last a month. Otherwise the
                // ticket expires after an hour and the cookie keeps the expiry GetAuthCookie gave
                // it.
                HttpCookie cookie = FormsAuthentication.GetAuthCookie(u.Login, persistant);
                if (persistant == true)
                {
                    cookie.Value = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, u.Login, DateTime.Now, DateTime.Now.AddMonths(1), persistant, u.IdRecord.ToString()));
                    cookie.Expires = DateTime.Now.AddMonths(1);
                }
                else
                {
                    cookie.Value = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, u.Login, DateTime.Now, DateTime.Now.AddHours(1), persistant, u.IdRecord.ToString()));
                }

                Response.Cookies.Add(cookie);

                // The cookie is added before the licence check, and on failure IsLicenceValid has
                // already redirected.
                if (!CheckLicence(IdUser))
                {
                    return;
                }

                Response.Redirect(FormsAuthentication.GetRedirectUrl(u.Login, persistant));

            }
        }
        #endregion

        private string key = "YOUR_KEY_HERE";


    }
}
