/*
 * Serves the home page inside the shared layout page. The title comes from the "Web_Homepage"
 * resource, and the breadcrumb holds a home icon and a link back to this page.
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


    public class Default : BRILAVIO.BriroVio.Client.GlobalWeb.LayoutPage {

        protected PlaceHolder phContent;

        protected override void OnInit(EventArgs e) {
            // The placeholder is assigned before base.OnInit, so the value is in place before the
            // base page's init logic runs.
            base.ContentMain = phContent;
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e) {

        }

        protected override string GetTitle() {
            return WebResourceManager.GetString("Web_Homepage");
        }

        public override void CreateTracer(PlaceHolder place) {
            place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
            // Icon index 97 is handed to the resource manager, which returns a relative image url
            // for it.
            place.Controls.Add(new Image() { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(97) });
            place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
            place.Controls.Add(new HyperLink() { Text = WebResourceManager.GetString("Web_Homepage"), NavigateUrl = "~/default.aspx" });
            place.Controls.Add(new LiteralControl("</td></tr></table>"));
        }
    }
}
