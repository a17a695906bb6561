/*
 * Base for popup pages. During load it adds a hidden loading panel, a hidden refresh button and a
 * universal modal popup to placeholders supplied by the derived page. It also queues the base
 * script and stylesheet names and hooks Head's PreRender. That handler adds the layout stylesheet,
 * writes the favicon, script and stylesheet tags into ScriptHead, and appends the override
 * stylesheet to Head. The abstract members must return existing controls by OnLoad.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxPopupControl;
using System.Web;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxLoadingPanel;
using System.Web.UI.HtmlControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Zakladni stranka aplikace.
    /// Obsahuje obecny modalni Window
    /// </summary>
    public abstract class PopupWindowPage : SkinablePage
    {
        /// <summary>
        /// Zavrít tuto modalní nekonečnou smyčku modálních oken. 
        /// </summary>
        public bool AutoHideParentModal { get; set; }

        /// <summary>
        /// Po přechodu do rodiče v modální smyčce bude refreshnuto. 
        /// Je-li nastaveno na True vždy se provede, bez nutnosti AutoHideParentModal
        /// </summary>
        public bool RefreshAfterHideParentModal { get; set; }

        /// <summary>
        /// Univerzální modální okno
        /// </summary>
        protected DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupUniversal;

        /// <summary>
        /// Literal na hlavicce stranky se scriptama, musis pretizovat v dedinem.
        /// </summary>
        public abstract override Literal ScriptHead { get; }

        /// <summary>
        /// Receives the onbeforeunload handler in OnLoad.
        /// </summary>
        public abstract HtmlGenericControl BodyControl { get; }

        /// <summary>
        /// Target for the universal popup.
        /// </summary>
        public abstract PlaceHolder phBeforeCtrls { get; }
        /// <summary>
        /// Target for the loading panel and the refresh button.
        /// </summary>
        public abstract PlaceHolder phAfterCtrls { get; }
        /// <summary>
        /// Its PreRender event drives the writing of all header tags.
        /// </summary>
        public abstract HtmlGenericControl Head { get; }

        /// <summary>
        /// Universal client script info, client script register
        /// </summary>
        public DevExpress.Web.ASPxHiddenField.ASPxHiddenField HdnUniversal { get; set; }

        /// <summary>
        /// base.OnLoad runs first, then the generated controls are added after any controls the
        /// derived page placed in the same placeholders.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);            

            BodyControl.Attributes["onbeforeunload"] = "HardCloseChildren();";

            // Reachable from client script as LoadingPanel. It shows no image and no text, only
            // the modal cover.
            ASPxLoadingPanel panelLoading = new ASPxLoadingPanel();
            panelLoading.ID = "LoadingPanel";
            panelLoading.ClientInstanceName = panelLoading.ID;
            panelLoading.Modal = true;
            panelLoading.ShowImage = false;
            panelLoading.Text = "";
            phAfterCtrls.Controls.Add(panelLoading);

            // Reachable from client script as btnRefresh. It is hidden both by ClientVisible and
            // by the hide CSS class.
            ASPxButton btnRefresh = new ASPxButton();
            btnRefresh.ID = "btnRefresh";
            btnRefresh.ClientInstanceName = btnRefresh.ID;
            btnRefresh.ClientVisible = false;
            btnRefresh.CssClass = "hide";
            phAfterCtrls.Controls.Add(btnRefresh);

            // ScriptHead.Text is appended with += on every request, so view state is off to keep
            // the last request's tags from being restored and written twice.
            ScriptHead.EnableViewState = false;            
            AddBaseScriptsAndCss();

            // Head's PreRender fires after the page's own OnPreRender, so names added to JScripts
            // or StyleSheets up to that point are still written. The theme's page.css link,
            // appended in SkinablePage.OnPreRender, ends up in ScriptHead before these tags.
            Head.PreRender += Head_PreRender;

            CreatePopupUniversalWindow();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        /// <summary>
        /// Its header text comes from the resource key Web_GridLayout_Save. It is reachable from
        /// client script as POPUP_UNIVERSAL.
        /// </summary>
        private void CreatePopupUniversalWindow()
        {
            PopupUniversal = new ASPxPopupControl();
            PopupUniversal.ID = "POPUP_UNIVERSAL";
            PopupUniversal.ClientInstanceName = PopupUniversal.ID;
            PopupUniversal.Modal = true;
            PopupUniversal.CloseAction = CloseAction.CloseButton;
            PopupUniversal.PopupAction = PopupAction.LeftMouseClick;
            PopupUniversal.Width = Unit.Pixel(980);
            PopupUniversal.Height = Unit.Pixel(450);
            PopupUniversal.HeaderText = WebResourceManager.GetString("Web_GridLayout_Save");
            PopupUniversal.ResizingMode = ResizingMode.Postponed;
            PopupUniversal.AllowResize = true;
            PopupUniversal.AllowDragging = true;
            PopupUniversal.ShowCloseButton = true;
            PopupUniversal.PopupHorizontalAlign = PopupHorizontalAlign.WindowCenter;
            PopupUniversal.PopupVerticalAlign = PopupVerticalAlign.WindowCenter;
            phBeforeCtrls.Controls.Add(PopupUniversal);
        }

        /// <summary>
        /// Registrace univerzalniho stringu ktery lze poslat na presenter. 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="txt"></param>
        public void RegisterClientString(string key, string txt)
        {
            // Does nothing when HdnUniversal has not been assigned.
            if (HdnUniversal != null)
            {
                HdnUniversal.Set(key, txt);
            }

        }

        private void AddBaseScriptsAndCss()
        {
            // Names are relative to ~/support/scripts/ and are written in list order.
            JScripts.Add("main.js");
            JScripts.Add("controls.js");

            // Registers the DevExpress client utility script for this page.
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);

            // Names are relative to ~/support/css/.
            StyleSheets.Add("mainpopup.css");
            StyleSheets.Add("predef.css");
            StyleSheets.Add("parts.css");
            StyleSheets.Add("efgcontrols.css");
        }

        private void AddJavaScripts()
        {
            // The favicon link is written ahead of the script tags.
            string root = this.Page.ResolveClientUrl("~/support/");
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("<link rel=\"shortcut icon\" href=\"{0}favicon.ico\" type=\"image/x-icon\" />", root);
            
            ScriptHead.Text += builder.ToString();
            
            root = this.Page.ResolveClientUrl("~/support/scripts/");
            builder = new StringBuilder();

            // One script tag per queued name, in the order added.
            foreach (string s in JScripts)
            {
                builder.AppendFormat("<script type=\"text/javascript\" src=\"{0}{1}\"></script>", root, s);
            }

            ScriptHead.Text += builder.ToString();
        }

        private void AddStyleSheets()
        {
            string root = this.Page.ResolveClientUrl("~/support/css/");

            StringBuilder builder = new StringBuilder();
            foreach (string s in StyleSheets)
            {
                builder.AppendFormat(" <link href=\"{0}{1}\" hreflang=\"cs\" media=\"all\" type=\"text/css\" rel=\"stylesheet\" />", root, s);
            }
            ScriptHead.Text += builder.ToString();
        }

        private void Head_PreRender(object sender, EventArgs e)
        {
            // A ShowNavig value of "-1" selects hlayout.css, any other value vlayout.css. It is
            // added before AddStyleSheets runs, so it becomes the last stylesheet link.
            StyleSheets.Add(SessionHandler.UserConfig.ShowNavig == "-1" ? "hlayout.css" : "vlayout.css");

            AddJavaScripts();
            AddStyleSheets();
            string root = this.Page.ResolveClientUrl("~/support/css/");
            // dxoverride.css is added as its own control at the end of Head, not as part of
            // ScriptHead's text.
            Head.Controls.Add(new LiteralControl(string.Format("<link href=\"{0}dxoverride.css\" hreflang=\"cs\" media=\"all\" type=\"text/css\" rel=\"stylesheet\" />", root)));

        }
    }
}
