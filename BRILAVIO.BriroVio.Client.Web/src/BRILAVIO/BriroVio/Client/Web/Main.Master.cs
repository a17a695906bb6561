/*
 * Master page for the main layout. It hands its placeholders and hidden field to the MainMaster
 * base during OnInit and picks the normal or demo logo from the licence manager. It also writes a
 * footer with the version, server name and a support notice. The version comes from the Global
 * assembly and is cached per session, and a dxoverride.css link is added to the head at PreRender.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using System.Reflection;
using DevExpress.Web.ASPxPanel;
using System.Web.UI.Design;


namespace BRILAVIO.BriroVio.Client.Web
{
	public partial class Main : MainMaster
	{
        /// <summary>
        /// Reads the version of the Global assembly from the bin folder once per session and caches
        /// it under VersionNumber, so later requests skip loading the file.
        /// </summary>
        protected string VersionInfo
        {
            get
            {
                string info = (string)HttpContext.Current.Session["VersionNumber"];
                if (string.IsNullOrEmpty(info))
                {
                    Assembly asm = Assembly.LoadFile(System.IO.Path.Combine(HttpRuntime.BinDirectory, "BRILAVIO.BriroVio.Client.Global.dll"));
                    info = asm.GetName().Version.ToString();
                    HttpContext.Current.Session["VersionNumber"] = info;
                }
                return info;
            }
        }

        /// <summary>
        /// The designer controls are assigned to the base properties before base.OnInit runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
		{
			//VIP Storona na PlaceHolder na USerControl
			HdnUniversal = hdnUniversal;
			PlaceHead = placeHead;
			PlaceNavig  = placeNavig;
			PlaceFoot = placeFoot;
			ltrScriptHead = ltrHead;
			PlaceTracer = phQuickNavig;
			base.OnInit(e);


		}

        protected void Page_Load(object sender, EventArgs e)
        {
            imgLogo.ImageUrl = "~/support/images/icons/logo.png";
            // Demo operation replaces the default logo set just above.
            if (LicenceManager.ObjectLM.DemoProvoz)
            {
                imgLogo.ImageUrl = "~/support/images/icons/logodemo.png";
            }
            // The handler adds the stylesheet at PreRender, after the head controls added up to
            // that point.
            head.PreRender += new EventHandler(head_PreRender);

            #region CreateQuickNavigation
            CrateQuickNavig();
            PrintFoot();
			#endregion
        }

        private void PrintFoot()
        {
            string[] versionInfo = VersionInfo.Split('.');
            string webVersion = String.Format("{0}.{1}.{2}",versionInfo[0], versionInfo[1], versionInfo[2]);

            placeFoot.Controls.Add(new LiteralControl("<div class=\"footext\"><table><tr><td>"));
            placeFoot.Controls.Add(new System.Web.UI.WebControls.Image() { ImageUrl = WebResourceManager.GetIconWithRelativeUrl(139) });
            placeFoot.Controls.Add(new LiteralControl("</td><td class=\"foottxt\">"));
            placeFoot.Controls.Add(new LiteralControl(string.Format(@"{0} {1} ({2})", WebResourceManager.GetString("Web_WebVersion"), webVersion, VersionInfo)));
            placeFoot.Controls.Add(new LiteralControl("</td></tr><tr><td>"));
            placeFoot.Controls.Add(new System.Web.UI.WebControls.Image() { ImageUrl = WebResourceManager.GetIconWithRelativeUrl(89) });
            placeFoot.Controls.Add(new LiteralControl("</td><td class=\"foottxt\">"));
            placeFoot.Controls.Add(new LiteralControl(string.Format(@"{0} {1}", WebResourceManager.GetString("Web_WebServer"), Server.MachineName)));
            placeFoot.Controls.Add(new LiteralControl("</td></tr><tr><td>"));
            placeFoot.Controls.Add(new System.Web.UI.WebControls.Image() { ImageUrl = WebResourceManager.GetIconWithRelativeUrl(244) });
            placeFoot.Controls.Add(new LiteralControl(String.Format("</td><td class=\"foottxt-eu\">{0}</td></tr></table>", WebResourceManager.GetString("EU_podpora"))));
            placeFoot.Controls.Add(new LiteralControl("</div>"));
        }
        private void CrateQuickNavig()
        {
        }
        /// <summary>
        /// ResolveClientUrl makes the css folder path relative to the current page's URL.
        /// </summary>
        private void head_PreRender(Object sender, EventArgs e)
        {
            string cssPath = "~/support/css/";
            head.Controls.Add(new LiteralControl(String.Format(@"<link href=""{0}dxoverride.css"" hreflang=""cs"" media=""all"" type=""text/css"" rel=""stylesheet"" />",this.Page.ResolveClientUrl(cssPath))));
        }
	}
}
