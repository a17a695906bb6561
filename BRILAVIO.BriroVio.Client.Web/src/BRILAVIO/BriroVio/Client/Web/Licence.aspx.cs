/*
 * Runs the licence check and activation screen, switching a MultiView between a message view, a
 * product-number entry view and a manual update view, whose indexes are the IDX_ constants. Every
 * load localizes the controls, reads the "upd" parameter and runs the licence check. A valid
 * licence finishes the page at once, either by redirecting or by closing the window. An invalid
 * licence shows the message view, and the buttons then update the licence online with an entered
 * or stored number, or offline through a downloaded request file and an uploaded XML licence.
 * ExecAfterUpdate turns each update result into the matching message or view.
 */
namespace BRILAVIO.BriroVio.Client.Web
{
  using DevExpress.Web.ASPxPopupControl;
  using System;
  using System.Data;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  using System.Web.UI.HtmlControls;
  using System.Collections.Generic;
  using BRILAVIO.BriroVio.Client.Global;
  using BRILAVIO.BriroVio.Client.Core;
  using BRILAVIO.BriroVio.Client.GlobalWeb;
  using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
  using BRILAVIO.BriroVio.Server.GlobalService;
  using System.Xml;
  using System.Security.Cryptography;
  using System.Text;
  using DevExpress.Web.ASPxGridView;
  using BRILAVIO.BriroVio.Client.CoreWeb.Controls;

  public partial class Licence : SkinablePage
  {
    /// <summary>
    /// View indexes into mltView. Page_Load and the click handlers switch screens by assigning them
    /// to ActiveViewIndex.
    /// </summary>
    const int IDX_MESSAGE = 0;
    const int IDX_GETNUMVER = 1;
    const int IDX_UPDATEMANUALY = 2;
    private LoginType logintype;
    /// <summary>
    /// True unless the request carries a non-empty "upd" parameter. It decides whether finishing
    /// the page redirects back into the application or closes the popup window.
    /// </summary>
    private bool isLoggon = true;

    public override Literal ScriptHead { get { return ltrHead; } }

		protected void Page_Load(object sender, EventArgs e)
    {
			// Only the first request starts on the message view. On postbacks the view restored
			// from view state is kept.
			if( ! IsPostBack ) {
				mltView.ActiveViewIndex = IDX_MESSAGE ;
			}
			
			LocalizeControls();
			if( GetParams() == false ) { return; }

			// This view survives only if the licence is valid and the window closes through
			// script. An invalid licence resets it to the message view, and click handlers, which
			// run after Page_Load, may change it again.
			if( mltView.ActiveViewIndex == IDX_MESSAGE ) {
        mltView.ActiveViewIndex = IDX_GETNUMVER;
      }

      CheckLicence();
		}
    /// <summary>
    /// lokalizace všech komponent
    /// </summary>
    private void LocalizeControls() {
      this.btnNumCheck.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnAktivovat");
      this.lblAssistant.Text = WebResourceManager.GetString("WebLicence_KodProdukutuZde");

      this.ltrActivateText.Text = WebResourceManager.GetString("WebLicence_KodProduktuZadat");
      this.lblNotConnected.Text = Server.HtmlDecode(WebResourceManager.GetString("WebLicence_NotConnectedText"));
      
      this.btnUpload.Text = WebResourceManager.GetString("WebLogin_BtnUpload");
      this.btnUploadFile.Text = WebResourceManager.GetString("WebLogin_BtnUpload");

      this.btnGenerovat.Text = WebResourceManager.GetString("WebLogin_BtnGenerovat");
      this.btnStorno.Text = WebResourceManager.GetString("WebLogin_BtnStorno");
      this.btnCancelNumCheck.Text = WebResourceManager.GetString("WebLogin_BtnStorno");

      this.ltrOpenUploadFile.Text = WebResourceManager.GetString("WebLogin_OpenUploadFile");

    }

    protected override string GetTitle() 	{
      return " "; 	
		}

		bool GetParams()
    {
        // Any non-empty value, for example upd=1, sets isLoggon to false. A missing or empty value
        // keeps it true.
        isLoggon = string.IsNullOrEmpty(Request.Params.Get("upd")) ? true : false;

        return true;
    }

    /// <summary>
    /// zkontroluje, zda je licence ok pro definovaný rozsah platnosti. Pokud ne, zobrazí se stránka na
    /// aktivaci, pokud ano, bude přesměrováno na úvodní stránku aplikace
    /// </summary>
    /// <returns></returns>
    private bool CheckLicence() {
      // For an invalid licence, the service refreshes its licensed-agenda list and column cache,
      // and the page stays on the message view set by IsLicenceValid.
      if (IsLicenceValid() == false)
      {
          CommonService srvr = new CommonService();

          srvr.RefreshLicencedAgendy();
          srvr.RefreshColumnsCache();

          return false;
      }

      // A valid licence finishes immediately. With the redirect, Response.Redirect ends the
      // request, so no click handler of that postback runs.
      EndOfUpdate();
      return true;
    }

    private bool IsLicenceValid() {
      List<string> outOfLimitParams = new List<string>();
      
      // Runs the check on the shared LicenceManager object and then reads LastCheckResult. The
      // click handlers read that same result later in the same request.
      LicenceManager.ObjectLM.CheckLicence();
      
      LicenceExecResultPack resPack = LicenceManager.ObjectLM.LastCheckResult;

      // Forces the activate button to post back with no client click script, so btnAktiovovatClick
      // runs on the server.
      btnAktivovat.AutoPostBack = true;
			btnAktivovat.ClientSideEvents.Click = "";

      bool valid = LicenceExecResult.Succeeded == resPack.Result;
      if (false == valid) {
        mltView.ActiveViewIndex = IDX_MESSAGE;

        // Only these three failure kinds set the button and message texts. Any other failure shows
        // the message view with the texts it already had.
        switch (resPack.Result) {
          case LicenceExecResult.DemoExpirated: {
            btnAktivovat.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnAktivovat");
            btnDemo.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnPokracovat");
            lblMessage.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultLblDemo");
            break;
          }
          case LicenceExecResult.Corrupted: {
            btnAktivovat.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnAkualizovat");
            btnDemo.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnUkoncit");
            lblMessage.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultLblLicenceInvolved");
            break;
          }
          case LicenceExecResult.OutOfLimits: {
            btnAktivovat.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnAkualizovat");
            btnDemo.Text = WebResourceManager.GetString("frmDialogLicenseCheckResultBtnUkoncit");
            lblMessage.Text = string.Format(
              WebResourceManager.GetString("frmDialogLicenseCheckResultLblOutOfLimits"), resPack.Description);
            break;
          }
        }
      }

      return valid;
    }


    /// <summary>
    /// Ověří zda je řetězec ve správném tvaru produktového čísla
    /// </summary>
    /// <param name="vstup">produktové číslo</param>
    /// <returns></returns>
    private bool IsValidProduktoveCislo(string vstup)
    {
        // Removes dashes and upper-cases, so "abcde-fghij-klmno-pqrst" becomes the 20 characters
        // "ABCDEFGHIJKLMNOPQRST". The first 15 are the body and the last 5 a check code.
        vstup = string.Join(string.Empty, vstup.Split('-')).ToUpper();

        if( vstup.Length != 20 ) { return false; }

        // Recomputes the check code from the body. The MD5 hash is written as uppercase
        // dash-separated hex, several hex digits are swapped for letters, and the dashes are
        // dropped. The first five characters of the result must equal the last five of the input.
        MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
        string szPrvek = BitConverter.ToString(x.ComputeHash(Encoding.UTF8.GetBytes(vstup.Substring(0, 15)))).ToUpper();

        szPrvek = szPrvek.Replace('B', 'X').Replace('5', 'N').Replace('1', 'K').Replace('2', 'R').Replace('0', 'T').Replace('6', 'U').Replace('8', 'V');

        szPrvek = string.Join(string.Empty, szPrvek.Split('-'));

        return szPrvek.Substring(0, 5) == vstup.Substring(15, 5);
    }

    /// <summary>
    /// aktualizace klientské licence na WEBový server.
    /// </summary>
    /// <param name="licenseAktivacniCislo">aktivační číslo. Opět v textovém tvaru licence (tedy ###-###-###-##### a pod.)</param>
    /// <param name="outOfLimitParams">seznam parametrů, které jsou licenčně omezené a jejich limit byl již překročen</param>
    /// <returns>uživatelsky čitelný výsledek aktualizace licence pro uživatelské porovnání zda licence sedí nebo ne</returns>
    private LicenceExecResult UpdateLicenceOnLineServer(string licenseAktivacniCislo, out List<string> outOfLimitParams) {
      // Assigned before the try so the out parameter is definitely assigned when the catch
      // returns.
      outOfLimitParams = new List<string>();
      LicenceExecResult result = LicenceExecResult.DemoExpirated;

      // Any exception from creating or calling the service is reported as LicenceServerError,
      // which ExecAfterUpdate turns into the manual update view.
      try {
        CommonService commonService = new CommonService();
        result = commonService.LicenceUpdate(this.UserID, licenseAktivacniCislo, 
          LicenceDownlodType.LicAsTextFile, out outOfLimitParams);
      } catch {
        return LicenceExecResult.LicenceServerError;
      }


      return result;
    }

    /// <summary>
    /// A server error switches to the manual view, and the listed failures each show a localized
    /// message box. Success stores the activation number through the service and sets the
    /// confirmation label. Results not listed do nothing.
    /// </summary>
    private void ExecAfterUpdate(LicenceExecResult result, LicenceExecResultPack checkResult, string licenseAktivacniCislo, List<string> outOfLimitParams) {
      switch (result) {
        case LicenceExecResult.LicenceServerError: {
          mltView.ActiveViewIndex = IDX_UPDATEMANUALY;
          break;
        }
        case LicenceExecResult.InvalidSerialNumber: {
          WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_InvalidAktivacniCislo"));
          break;
        }
        case LicenceExecResult.Corrupted: {
          WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_Corrupted"));
          break;
        }
        case LicenceExecResult.InvalidUniquId: {
          WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_InvalidUniquIdNewLicense"));
          break;
        }
        case LicenceExecResult.OutOfLimits: {
          // A null list gives an empty parameter text. Otherwise the names are joined, so a list
          // of A and B becomes "A, B".
          string szParams = outOfLimitParams != null ? string.Join(", ", outOfLimitParams.ToArray()) : string.Empty;
          WebMessageBox.Show(string.Format(WebResourceManager.GetString("Echo_Licence_OutOfLimitParams"), szParams));
          break;
        }
        case LicenceExecResult.WebServiceError: {
          WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_RequestError"));
          break;
        }
        case LicenceExecResult.Succeeded: {
          CommonService service = new CommonService();
          service.LicenceAktivacniCisloSet(this.UserID, licenseAktivacniCislo);//uloh aktivační číslo, aby s bylo možno zpracovat i jeho odhlášení

          // Picks the UpdateOK text when DemoProvoz is true after the update, and the
          // FirstUpdateOK text otherwise.
          this.lblMessageOK.Text = LicenceManager.ObjectLM.DemoProvoz ? 
            WebResourceManager.GetString("Echo_Licence_UpdateOK") : WebResourceManager.GetString("Echo_Licence_FirstUpdateOK");

          break;
        }
      }
    }

    /// <summary>
    /// The outcome reaches the caller only through the out parameters; both callers ignore the
    /// returned bool.
    /// </summary>
    private bool TryUpdateOnline(out LicenceExecResult updateResult, string licenseAktivacniCislo, out List<string> outOfLimitParams) {
      updateResult = UpdateLicenceOnLineServer(licenseAktivacniCislo, out outOfLimitParams);

      return false;
    }

    /// <summary>
    /// In the logged-in flow, redirects to the forms-authentication return URL for the current
    /// user. In a flow opened with "upd", registers a startup script that closes the browser
    /// window.
    /// </summary>
    private void EndOfUpdate() {
      if (isLoggon)
          Response.Redirect(FormsAuthentication.GetRedirectUrl(this.User.Identity.Name, false));
      else
          this.Page.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "Licence", "<script>window.close();</script>");
    }

    /// <summary>
    /// Same split as EndOfUpdate, except that the logged-in flow goes to the login page.
    /// btnDemoClick signs out before calling it.
    /// </summary>
    private void EndOfUpdateLogoff() {
        if (isLoggon)
            FormsAuthentication.RedirectToLoginPage();
        else
            this.Page.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "Licence", "<script>window.close();</script>");
    }

    #region click handlery
    protected void btnDemoClick(object sender, EventArgs e) {
      List<string> outOfLimitParams = new List<string>();
      // This is the result IsLicenceValid produced during this request's Page_Load, so the button
      // acts on the failure shown in the message view.
      LicenceExecResultPack lastCheckResult = LicenceManager.ObjectLM.LastCheckResult;

      switch (lastCheckResult.Result) {
        case LicenceExecResult.DemoExpirated: {
          // An expired demo is unlocked and the user continues. Corrupted or over-limit licences
          // end the session instead, and other results leave the page as it is.
          LicenceManager.ObjectLM.Locked = false;// odemknu
          this.EndOfUpdate();
          break;
        }
        case LicenceExecResult.Corrupted:
        case LicenceExecResult.OutOfLimits: {
          //odhlasit
          FormsAuthentication.SignOut();
          this.EndOfUpdateLogoff();
          break;
        }
      }
    }

    protected void btnAktiovovatClick(object sender, EventArgs e) {
      LicenceExecResultPack lastCheckResult = LicenceManager.ObjectLM.LastCheckResult;
			LicenceExecResult updateResult = LicenceExecResult.Succeeded;

      // In demo mode the user must type a product number. Otherwise the stored activation number
      // is fetched and sent to the licence server again.
      if (LicenceManager.ObjectLM.DemoProvoz) {
        mltView.ActiveViewIndex = IDX_GETNUMVER;
      } else {
        string aktivacniCislo = string.Empty;
        CommonService service = new CommonService();

        if( ! service.GetLicenseActivationId(out aktivacniCislo) ) {
          WebMessageBox.Show("Product number missing");
          mltView.ActiveViewIndex = IDX_GETNUMVER;
					return;
        }

        List<string> outOfLimitParams;
				TryUpdateOnline(out updateResult, aktivacniCislo, out outOfLimitParams);

        this.ExecAfterUpdate(updateResult, lastCheckResult, aktivacniCislo, outOfLimitParams);
      }
    }

		protected void btnNumCheckClick(object sender, EventArgs e) {
			mltView.ActiveViewIndex = IDX_GETNUMVER;

			LicenceExecResultPack lastCheckResult = LicenceManager.ObjectLM.LastCheckResult;
			LicenceExecResult updateResult = LicenceExecResult.Succeeded;

      // Joins the four boxes with dashes. Five characters per box, as in AAAAA-BBBBB-CCCCC-DDDDD,
      // give the required length of 23. The length test runs first, so the check code is only
      // computed for input of the right size.
      string aktivacniCislo = string.Format("{0}-{1}-{2}-{3}", txtSN1.Text, txtSN2.Text, txtSN3.Text, txtSN4.Text);

			bool isValid = aktivacniCislo.Length == 23 && IsValidProduktoveCislo(aktivacniCislo);
			if( ! isValid ) {
				WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_InvalidAktivacniCislo"));
				return;
			}

			List<string> outOfLimitParams;
			TryUpdateOnline(out updateResult, aktivacniCislo, out outOfLimitParams);

			this.ExecAfterUpdate(updateResult, lastCheckResult, aktivacniCislo, outOfLimitParams);
    }

    protected void btnGenerovat_Click(object sender, EventArgs e) {
      mltView.ActiveViewIndex = IDX_UPDATEMANUALY;
			// Takes the product number from the four boxes as typed and passes it to the service,
			// which builds the request text.
			string prodNum = string.Format("{0}-{1}-{2}-{3}", txtSN1.Text, txtSN2.Text, txtSN3.Text, txtSN4.Text);

      // Clears the buffered output and ends the response after writing, so the downloaded file
      // holds only the request text and no page markup follows it.
      this.Response.Clear();
      Response.ContentType = "application/octet-stream";
      this.Response.AddHeader("Content-Disposition", "attachment; filename=license.req");

      CommonService service = new CommonService();
      this.Response.Write(service.LicenceUpdateRequestString(prodNum));

      this.Response.Flush();
      this.Response.End();

    }

    protected void btnUpload_Click(object sender, EventArgs e) {
      this.mltView.ActiveViewIndex = IDX_UPDATEMANUALY;
    }

    protected void btnUploadFile_Click(object sender, EventArgs e) {
			this.mltView.ActiveViewIndex = IDX_UPDATEMANUALY;
			// Sets the upload popup not to show on the next render before validating, so a
			// rejected number or file leaves the manual view with the popup closed.
			this.popupUpladLicence.ShowOnPageLoad = false;

			LicenceExecResultPack lastCheckResult = LicenceManager.ObjectLM.LastCheckResult;
      string prodNum = string.Format("{0}-{1}-{2}-{3}", 
        this.txtSN1.Text, this.txtSN2.Text, this.txtSN3.Text, this.txtSN4.Text);

      bool isValid = prodNum.Length == 23 && IsValidProduktoveCislo(prodNum);
			if( ! isValid ) {
				WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_InvalidAktivacniCislo"));
				return;
			}

      List<string> outOfLimitParams = new List<string>();
      LicenceExecResult result;
      try {
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities that the
				// uploaded file refers to.
				doc.XmlResolver = null;
				// Only the first uploaded file is read, and its whole XML is sent as a string with
				// LicAsXmlString.
				doc.Load(upldFoto.UploadedFiles[0].FileContent);

        CommonService commonService = new CommonService();
        result = commonService.LicenceUpdate(this.UserID, doc.InnerXml, LicenceDownlodType.LicAsXmlString, out outOfLimitParams);
      } catch (XmlException) {
        WebMessageBox.Show(WebResourceManager.GetString("Echo_Licence_Corrupted"));
        result = LicenceExecResult.LicenceServerError;
      } catch (Exception) {
        result = LicenceExecResult.LicenceServerError;
      }

			this.ExecAfterUpdate(result, lastCheckResult, prodNum, outOfLimitParams);
    }

    /// <summary>
    /// The OK and cancel buttons both finish the page the same way a valid licence does.
    /// </summary>
    protected void btnOkRedirect_Click(object sender, EventArgs e){
      this.EndOfUpdate();
    }

    protected void btnCancelNumCheck_Click(object sender, EventArgs e) {
      this.EndOfUpdate();
    }
    #endregion

  }
}
