/*
 * Shows the current user's configuration editor inside the common layout page. OnInit gives
 * phContent to the base as its main content area. Page_Load loads the UserConfigCtrl user control
 * into phEditCtrl and passes it the user's ID and the session's UserConfig. CreateTracer builds
 * the breadcrumb row with an icon, a home-page link and this page's title.
 */
namespace BRILAVIO.BriroVio.Client.Web
{
  using BRILAVIO.BriroVio.Client.CoreWeb.Controls;
  using BRILAVIO.BriroVio.Client.GlobalWeb;
  using System;
  using System.Web.UI;
  using System.Web.UI.WebControls;

  public partial class UserConfig : LayoutPage
  {
    UserConfigCtrl userConfigControl;
    string specialControl = string.Empty;
    Guid idUzivatel;

    public Guid IdUzivatel { get { return idUzivatel; } }

    /// <summary>
    /// ContentMain is assigned before base.OnInit, so the base's own initialisation already has the
    /// content placeholder.
    /// </summary>
    protected override void OnInit(EventArgs e) {
      //Body control
      base.ContentMain = this.phContent;

      base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e) {
      // If the parameters are not accepted, the session's UserConfig is told to ignore attempts to
      // save values entered on the page.
      if (GetParams() == true) {
        this.InitializeControls();
      } else {
        //vynutit ignorování pokusu o uložení zadaných hodnot na uživatelské stránce agendy pokud jsme zde bez platných parametrů zůstali
        base.SessionHandler.UserConfig.SaveChangesIgnore = true;
      }
    }
    private bool GetParams() {
        return true;
    }

    private void InitializeControls() {
        // Loads the control from its .ascx path and adds it to the page tree first, then sets the
        // user ID and session configuration on it.
        userConfigControl = (UserConfigCtrl)Page.LoadControl(UserConfigCtrl.sPathASCX);
        phEditCtrl.Controls.Add(userConfigControl);
        userConfigControl.IdUzivatel = this.UserID;
        userConfigControl.WebUserConfig = base.SessionHandler.UserConfig;
    }

    protected override string GetTitle() {
      return WebResourceManager.GetString("AgendaItemPrvek_Uzivatel_Konfigurace");
    }

    /// <summary>
    /// Writes a one-row table containing the icon from GetIconWithRelativeUrl(140), a link to
    /// ~/default.aspx, a "&gt;" separator and this page's title text.
    /// </summary>
    public override void CreateTracer(PlaceHolder place) {
      place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));

      place.Controls.Add(new Image() {
        ID = "imgH",
        ImageUrl = WebResourceManager.GetIconWithRelativeUrl(140)              
      });

      place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));

      place.Controls.Add(new HyperLink() {
        Text = WebResourceManager.GetString("Web_Homepage"),
        NavigateUrl = "~/default.aspx"
      });

      place.Controls.Add(new LiteralControl("</td><td> > "));

      place.Controls.Add(new LiteralControl(WebResourceManager.GetString("AgendaItemPrvek_Uzivatel_Konfigurace")));

      place.Controls.Add(new LiteralControl("</td></tr></table>"));
    }
  }
}
