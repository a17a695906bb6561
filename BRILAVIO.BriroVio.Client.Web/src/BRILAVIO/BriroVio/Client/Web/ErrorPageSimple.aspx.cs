/*
 * Shows one localized error message on a popup page, chosen by the "type" request parameter.
 * Page_Load first parses that parameter into errorType, then InitializeControls picks the
 * agenda-permission, record-permission or general data-access text and writes it into phContent as
 * a span with class "error".
 */
namespace BRILAVIO.BriroVio.Client.Web
{
  using BRILAVIO.BriroVio.Client.GlobalWeb;
  using BRILAVIO.BriroVio.Client.Global;
  using System;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

  public partial class ErrorPageSimple : PopupWindowPage
  {
    PravoManagerErrorType errorType;

    public override HtmlGenericControl Head { get { return head; } }
    public override Literal ScriptHead { get { return ltrScript; } }
    /// <summary>
    /// Both placeholders that the base class asks for return phContent, so content placed before or
    /// after the controls ends up in the same container.
    /// </summary>
    public override PlaceHolder phBeforeCtrls { get { return phContent; } }
    public override PlaceHolder phAfterCtrls { get { return phContent; } }

    public override HtmlGenericControl BodyControl { get { return tagBody; } }

    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e) {
      this.ParseParam();
      this.InitializeControls();  
    }

    private bool ParseParam() {
      // Request.Params looks in the query string, form, cookies and server variables. A missing
      // value leaves errorType unchanged.
      string pType = Request.Params.Get("type");
      if (null != pType) {
        int errTypeI;
        if (int.TryParse(pType, out errTypeI)) {
          // A number that is not a member of PravoManagerErrorType is ignored, and a non-numeric
          // value returns early; in both cases errorType keeps its previous value.
          if (Enum.IsDefined(typeof(PravoManagerErrorType), errTypeI)) {
            this.errorType = (PravoManagerErrorType)errTypeI;
          }
        } else {
          return false; //všechny parametry by měly být číselné typy
        }
      }
      return false;
    }

    protected override string GetTitle()
    {
      return " ";
    }

    private void InitializeControls()
    {
      string info = WebResourceManager.GetString("Web_ErrorDataAccess");

      switch (errorType) {
        case PravoManagerErrorType.NoPravoAgenda: {
          info = WebResourceManager.GetString("Web_ErrorPravoAgenda");
          break;
        }
        case PravoManagerErrorType.NoPravoZaznam: {
          info = WebResourceManager.GetString("Web_ErrorPravoZaznam");
          break;
        }
        // Any other error type falls back to the same data-access text that info was set to before
        // the switch.
        default: {
          info = WebResourceManager.GetString("Web_ErrorDataAccess");
          break;
        }
      }

      phContent.Controls.Add(new LiteralControl(string.Format("<span class=\"error\">{0}</span>", info)));
    }
  }
}
