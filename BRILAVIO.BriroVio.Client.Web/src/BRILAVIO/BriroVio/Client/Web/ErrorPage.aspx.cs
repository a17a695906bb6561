/*
 * Shows a data-access error message inside the layout page. Page_Load first runs ParseParam, which
 * reads the numeric "type" query parameter into errorType. It then runs InitializeControls, which
 * switches on errorType to pick a resource text. The chosen text is rendered in a span with the
 * "error" class. The order matters because the switch reads the value ParseParam leaves in
 * errorType. The breadcrumb holds a home link followed by the generic error caption, whatever the
 * error type.
 */
namespace BRILAVIO.BriroVio.Client.Web {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using BRILAVIO.BriroVio.Client.Global;
    using System.Text;


    public class ErrorPage : BRILAVIO.BriroVio.Client.GlobalWeb.LayoutPage {

        private EditBaseControl agendaControl;
        private Guid idRecord;
        private string specialControl = String.Empty;
        private Agenda agenda;
        private PravoManagerErrorType errorType;

        protected PlaceHolder phContent;

        protected override void OnInit(EventArgs e) {
            base.ContentMain = phContent;
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e) {
            ParseParam();
            InitializeControls();
        }

        protected override string GetTitle() {
            return WebResourceManager.GetString("Web_ErrorDataAccess");
        }

        /// <summary>
        /// Zpracuj parametry page
        /// </summary>
        private bool ParseParam() {
            String param = Request.Params.Get("type");
            // errorType keeps its default value when "type" is missing, non-numeric such as
            // "?type=abc", or a number not defined in PravoManagerErrorType.
            if (param != null) {
                int cislo;
                if (int.TryParse(param, out cislo)) {
                    // Enum.IsDefined guards the cast, so a number outside the enum's values is
                    // never stored in errorType.
                    if (Enum.IsDefined(typeof(PravoManagerErrorType), cislo)) { 
                        errorType =(PravoManagerErrorType) cislo;
                    }
                } else {
                    return false;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Vytvoří controly podle parametru
        /// </summary>
        private void InitializeControls() {
            String errorText = WebResourceManager.GetString("Web_ErrorDataAccess");  
            // Agenda rights and record rights each get their own text; any other value falls back
            // to the generic data-access text.
            switch (errorType) {
                case PravoManagerErrorType.AgendaRight:
                    errorText = WebResourceManager.GetString("Web_ErrorPravoAgenda");  
                    break;
                case PravoManagerErrorType.RecordRight:
                     errorText = WebResourceManager.GetString("Web_ErrorPravoZaznam");
                    break;
                default:
                    errorText = WebResourceManager.GetString("Web_ErrorDataAccess");  
                    break;
            }
            phContent.Controls.Add(new LiteralControl(String.Format("<span class=\"error\">{0}</span>", errorText)));
        }

        public override void CreateTracer(PlaceHolder place) {
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            // Icon index 3 is handed to the resource manager, which returns a relative image url
            // for it.
            place.Controls.Add(new Image() { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(3) });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new HyperLink() { Text = WebResourceManager.GetString("Web_Homepage"), NavigateUrl = "~/default.aspx" });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\"> > "));
            // The last crumb is plain text with no link, unlike the home crumb before it.
            place.Controls.Add(new LiteralControl(WebResourceManager.GetString("Web_ErrorDataAccess")));
            place.Controls.Add(new LiteralControl("</td></tr></table>"));
        }

        private string GetZmenaZmenilText() {
            StringBuilder cais = new StringBuilder();
            if (agendaControl.EditRecord.IsNew == false) {
                cais.Append("</td><td class=\"tracer-sepbig\">");
                cais.AppendFormat("({2}: {0} {3}: {1})", agendaControl.EditRecord.Zmenil,
                    agendaControl.EditRecord.CasZmeny.HasValue ? agendaControl.EditRecord.CasZmeny.Value.ToString("g") : "",
                    WebResourceManager.GetString("Web_EditZmenil"), WebResourceManager.GetString("Web_EditZmena"));
            }
            return cais.ToString();
        }
    }
}
