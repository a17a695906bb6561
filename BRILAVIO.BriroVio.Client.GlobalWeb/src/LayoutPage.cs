/*
 * Builds the shared frame of content pages: a top bar with user and logout controls, a navigation
 * area, a tracer area supplied by each subclass, and a modal popup, all placed into placeholders
 * of the MainMaster page. OnLoad builds the controls and registers base scripts and style sheets
 * into collections, and OnPreRender adds the layout style sheet and writes every collected entry
 * as markup into the master's ScriptHead literal. The navigation mode comes from the session's
 * user config, can be switched by navigation buttons during a postback, and the navigator's client
 * layout is written back to the config on unload before configs are saved.
 */
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.WebDataService;
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    #region LayoutPage
    
    public abstract class LayoutPage : SkinablePage
    {
        #region Controls

        /// <summary>
        /// Created on every load with the fixed client name POPUP_UNIVERSAL, so client script can
        /// reach one shared modal window on any page based on this class.
        /// </summary>
        public DevExpress.Web.ASPxPopupControl.ASPxPopupControl PopupUniversal { get; set; }
        #endregion

        #region Properties

        public override Literal ScriptHead
        {
            // Throws if the page's master is not a MainMaster, because MasterPage then yields
            // null.
            get { return MasterPage.ScriptHead; }
        }

        /// <summary>
        /// Must be assigned before OnLoad runs, since the popup window is added to its controls
        /// there.
        /// </summary>
        public PlaceHolder ContentMain { get; set; }

        public MainMaster MasterPage
        {
            get { return Master as MainMaster; }
        }

        #endregion

        #region Abstract

        /// <summary>
        /// Each page fills the master's tracer placeholder itself; it is called after the top bar
        /// and navigation are built.
        /// </summary>
        public abstract void CreateTracer(PlaceHolder place);

        #endregion

        #region OnEvents

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With view state off, the literal starts from its declared text on every request, so
            // the markup appended in OnPreRender is not carried into the next postback and added a
            // second time.
            ScriptHead.EnableViewState = false;
            // Only fills the JScripts and StyleSheets collections; their tags are written in
            // OnPreRender, so anything added before then is included.
            AddBaseScriptsAndCss();

            CreateTopHead(MasterPage.PlaceHead);
            CreateNavigation(MasterPage.PlaceNavig);
            CreateTracer(MasterPage.PlaceTracer);
            CreatePopupUniversalWindow();
        }

        private void CreatePopupUniversalWindow()
        {
            PopupUniversal = new DevExpress.Web.ASPxPopupControl.ASPxPopupControl();
            PopupUniversal.ID = "POPUP_UNIVERSAL";
            // Client and server ID are the same string, so the window can be looked up by that
            // name from script.
            PopupUniversal.ClientInstanceName = PopupUniversal.ID;
            PopupUniversal.Modal = true;
            PopupUniversal.CloseAction = DevExpress.Web.ASPxClasses.CloseAction.CloseButton;
            // With PopupAction None the window never opens by a click on another element and has
            // to be shown from code or script.
            PopupUniversal.PopupAction = DevExpress.Web.ASPxClasses.PopupAction.None;
            PopupUniversal.Width = Unit.Pixel(980);
            PopupUniversal.Height = Unit.Pixel(450);
            PopupUniversal.HeaderText = WebResourceManager.GetString("Web_GridLayout_Save");
            PopupUniversal.ResizingMode = DevExpress.Web.ASPxClasses.ResizingMode.Live;
            PopupUniversal.AllowResize = true;
            PopupUniversal.AllowDragging = true;
            PopupUniversal.ShowCloseButton = true;
            PopupUniversal.PopupHorizontalAlign = DevExpress.Web.ASPxClasses.PopupHorizontalAlign.WindowCenter;
            PopupUniversal.PopupVerticalAlign = DevExpress.Web.ASPxClasses.PopupVerticalAlign.WindowCenter;
            ContentMain.Controls.Add(PopupUniversal);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // rozvržení stránky
            if (SessionHandler.UserConfig.ShowNavig != "-1")
            {
                // ShowNavig holds the navigation mode as text; exactly "-1" picks vlayout.css, any
                // other value, including empty or non-numeric, picks hlayout.css.
                StyleSheets.Add("hlayout.css");
            }
            else
            {
                StyleSheets.Add("vlayout.css");
            }

            // add scripts and style sheets
            AddJavaScripts();
            // Runs after the layout sheet is added above, so it is written after main, predef,
            // parts and efgcontrols in the collection's order.
            AddStyleSheets();
        }

        protected override void OnUnload(EventArgs e)
        {
            // uložení stavu layoutu navigace
            try
            {
                // The navigator's client layout is stored base64-encoded in the user config and
                // decoded again in CreateNavigation; any failure here is caught so that saving the
                // configs still happens.
                SessionHandler.UserConfig.NavigLayout = Convert.ToBase64String(navigatorTree.ClientLayout);
            }
            catch
            { 
            }

            // Runs after the layout is stored so the saved configuration includes it.
            SessionHandler.SaveConfigsOnUnload();
            base.OnUnload(e);
        }

        private void CreateNavigation(PlaceHolder placeHolder)
        {
            // Cleared first because a navigation click rebuilds this area in the same request
            // after OnLoad has already built it.
            placeHolder.Controls.Clear();

            int p;
            if(!int.TryParse(SessionHandler.UserConfig.ShowNavig,out p))
            {
                // A missing or non-numeric setting falls back to 0, the default navigation group.
                p=0;
            }

            // Zero or more shows the navigation bar for that group; a negative value shows only a
            // strip of buttons to reopen it.
            if (p >= 0)
            {
                DevExpress.Web.ASPxNavBar.ASPxNavBar bar = new DevExpress.Web.ASPxNavBar.ASPxNavBar();
                bar.ID = "rbBavig";
                bar.EnableClientSideAPI = true;
                bar.EnableCallBacks = true;
                bar.AutoCollapse = true;
                // thanks to this feature the state (expanded or collapsed) of groups will be saved and then loaded in cookies
                bar.SaveStateToCookies = true;
                bar.SaveStateToCookiesID = "NavBarNav";

                bar.Width = Unit.Percentage(100);
                // Group 0 borrows the title of group 101; other values use their own key, so 102
                // reads "AgendaItemSkupina_102".
                string text = p > 0 ? WebResourceManager.GetString("AgendaItemSkupina_" + p.ToString()) : WebResourceManager.GetString("AgendaItemSkupina_101");
                bar.Groups.Add(text);
                bar.ShowExpandButtons = false;

                // Icon index per group: 102 gives 108, 103 gives 109, and 0 or any other value
                // keeps 94; the same pairs are used by the buttons in the hidden strip.
                int btnImageIndex = 94;
                switch (p)
                {
                    case 102:
                        btnImageIndex = 108;
                        break;

                    case 103:
                        btnImageIndex = 109;
                        break;

                    default:
                        break;
                }

                bar.Groups[0].HeaderTemplate = new NavTreeNavigHeaderTemplate(bar.Groups[0].Text,btnImageIndex, this.Page);
                ((NavTreeNavigHeaderTemplate)bar.Groups[0].HeaderTemplate).OnButtonClick += new EventHandler(btn_NavigShowClick);
                bar.Groups[0].ContentTemplate = new NavTreeNavigTemplate(new NavigatorTree(p) 
                {
                    NavigatorAgendaLastSort = NavigatorAgendaLastSortType.Name,
                    Navigator = new WebNavigatorService().Get(UserID),
                    ClientLayout = string.IsNullOrEmpty(SessionHandler.UserConfig.NavigLayout) ? null : Convert.FromBase64String(SessionHandler.UserConfig.NavigLayout),
                });

                placeHolder.Controls.Add(bar);
                
            }
            else
            {
                // The raw opening and closing div literals wrap the three buttons so they can be
                // styled as one box.
                placeHolder.Controls.Add(new LiteralControl("<div id=\"navig-hidebox\">"));
                
                ASPxButton btn = new ASPxButton();
                btn.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(94);
                // CommandArgument holds the ShowNavig value to store when the button is clicked,
                // here 0 for the default group.
                btn.CommandArgument = "0";
                // Each button has its own ID so that a postback is routed to the button that was
                // clicked.
                btn.ID = "showNavig0";
                btn.EnableDefaultAppearance = false;
                btn.EnableTheming = false;
                btn.CssClass = "navig-hidebox-btn";
                btn.Click += new EventHandler(btn_NavigShowClick);
                btn.ImagePosition = DevExpress.Web.ASPxClasses.ImagePosition.Top;
                btn.ToolTip = WebResourceManager.GetString("AgendaItemSkupina_101");
                placeHolder.Controls.Add(btn);

                btn = new ASPxButton();
                btn.ID = "showNavig102";
                btn.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(108);
                btn.EnableDefaultAppearance = false;
                btn.EnableTheming = false;
                btn.CommandArgument = "102";
                btn.CssClass = "navig-hidebox-btn";
                btn.Click += new EventHandler(btn_NavigShowClick);
                btn.ImagePosition = DevExpress.Web.ASPxClasses.ImagePosition.Top;
                btn.ToolTip = WebResourceManager.GetString("AgendaItemSkupina_102");
                placeHolder.Controls.Add(btn);

                btn = new ASPxButton();
                btn.ID = "showNavig103";
                btn.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(109);
                btn.EnableDefaultAppearance = false;
                btn.EnableTheming = false;
                btn.CommandArgument = "103";
                btn.CssClass = "navig-hidebox-btn";
                btn.Click += new EventHandler(btn_NavigShowClick);
                btn.ImagePosition = DevExpress.Web.ASPxClasses.ImagePosition.Top;
                btn.ToolTip = WebResourceManager.GetString("AgendaItemSkupina_103");
                placeHolder.Controls.Add(btn);

                placeHolder.Controls.Add(new LiteralControl("</div>"));
            }
        }

        /// <summary>
        /// Vytvoří horní lištu stránky.
        /// </summary>
        protected virtual void CreateTopHead(PlaceHolder placeHolder)
        {
            #region 1. ikona/jméno/odhlášení

            // One table row holds the user icon, the user name button, the logout icon and the
            // logout button, each in its own cell.
            HtmlTable t = new HtmlTable();
            HtmlTableRow row = new HtmlTableRow();

            // ikona uživatele
            HtmlTableCell cell = new HtmlTableCell();
            ASPxImage img = new ASPxImage() 
            { 
                ID = "imgUser",
                CssClass = "cursor-hand",
                ImageUrl = "~/support/images/icons/Small/072-Pristup.png"
            };
            // Clicking the icon runs the client function UserDetail and does not post back.
            img.ClientSideEvents.Click = "function(s,a){UserDetail();}";
            cell.Controls.Add(img);
            row.Cells.Add(cell);

            // jméno
            cell = new HtmlTableCell();
            cell.Attributes["class"] = "ud-name";
            ASPxButton b = new ASPxButton()
                {
                    ID = "btnUserDetail",
                    ClientInstanceName = "btnUserDetail",
                    Text = Page.User.Identity.Name,
                    UseSubmitBehavior = false,
                    EnableDefaultAppearance = false,
                    EnableTheming = false,
                    CssClass="lgnBtnHover cursor-hand",
                };
            b.Click += new EventHandler(lnkDetails_Click);
            string path = Page.ResolveClientUrl("~/UserConfig.aspx");
            // With UseSubmitBehavior false, the client click goes straight to the resolved
            // UserConfig.aspx URL; lnkDetails_Click redirects to the same page from the server.
            b.ClientSideEvents.Click = "function(s,e){ window.location='" + path + "'; }";
            cell.Controls.Add(b);
            row.Cells.Add(cell);
            
            // odhlášení
            cell = new HtmlTableCell();
            img = new ASPxImage() 
            {
                ID = "imgLogout",
                CssClass = "cursor-hand",
                ImageUrl = "~/support/images/icons/Small/150-Konec.png",
            };
            // Clicking the icon runs the client function SystemLogout; the button next to it signs
            // out on the server through lnkLogout_Click.
            img.ClientSideEvents.Click = "function(s,a){SystemLogout();}";
            cell.Controls.Add(img);
            row.Cells.Add(cell);
            
            cell = new HtmlTableCell();
            b = new ASPxButton()
            {
                ID = "btnLogout",
                ClientInstanceName = "btnLogout",
                Text = "Odhlásit",
                UseSubmitBehavior = false,
                EnableDefaultAppearance = false,
                EnableTheming = false,
                CssClass = "lgnBtnHover cursor-hand",
            };
            b.Click += new EventHandler(lnkLogout_Click);
            cell.Controls.Add(b);
            row.Cells.Add(cell);


            t.Rows.Add(row);

            placeHolder.Controls.Add(t);

            #endregion 1. ikona/jméno/odhlášení

        }

        private void AddBaseScriptsAndCss()
        {
            JScripts.Add("main.js");
            JScripts.Add("controls.js");
            // Registers the DevExpress client utility script with the page, outside the JScripts
            // collection.
            ASPxWebControl.RegisterUtilsScript(Page);
            StyleSheets.Add("main.css");
            StyleSheets.Add("predef.css");
            StyleSheets.Add("parts.css");
            StyleSheets.Add("efgcontrols.css");
        }

        /// <summary>
        /// Prida ke stranke js skripty.
        /// </summary>
        private void AddJavaScripts()
        {
            string supportAppPath = Page.ResolveClientUrl("~/support/");
            StringBuilder sb = new StringBuilder();
            // Resolved paths end with a slash, so "~/support/" becomes a URL such as
            // "/App/support/" and the icon link is "/App/support/favicon.ico".
            sb.AppendFormat("<link rel=\"shortcut icon\" href=\"{0}favicon.ico\" type=\"image/x-icon\" />", supportAppPath);
            ScriptHead.Text += sb.ToString();
            // scripts
            string appPath = Page.ResolveClientUrl("~/support/scripts/");
            sb = new StringBuilder();

            foreach (string js in JScripts)
            {

                // Each file name is appended to the scripts folder URL, so "main.js" becomes
                // ".../support/scripts/main.js", in the order the collection enumerates.
                sb.AppendFormat("<script type=\"text/javascript\" src=\"{0}{1}\"></script>", appPath, js);
            }

            ScriptHead.Text += sb.ToString();
        }

        /// <summary>
        /// Prida (css) styly.
        /// </summary>
        private void AddStyleSheets()
        {
            string path = Page.ResolveClientUrl("~/support/css/");
            StringBuilder sb = new StringBuilder();

            foreach (string css in StyleSheets)
            {
                // Same pattern as the scripts: each entry is a file name inside ~/support/css/.
                sb.AppendFormat(" <link href=\"{0}{1}\" hreflang=\"cs\" media=\"all\" type=\"text/css\" rel=\"stylesheet\" />", path, css);
            }

            ScriptHead.Text += sb.ToString();
        }

        private void btn_NavigShowClick(object sender, EventArgs e)
        {
            // Stores the clicked button's CommandArgument as the new mode, so 102 selects group
            // 102 and the setting lasts for the session's later requests.
            if (Page is LayoutPage)
            {
                (Page as LayoutPage).SessionHandler.UserConfig.ShowNavig = (sender as ASPxButton).CommandArgument;
            }

            // The navigation already built in OnLoad used the old mode, so it is rebuilt here to
            // show the new one in this response.
            CreateNavigation(MasterPage.PlaceNavig);
        }

        private void lnkDetails_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/UserConfig.aspx");
        }

        private void lnkLogout_Click(object sender, EventArgs e)
        {
            System.Web.Security.FormsAuthentication.SignOut();
            // Sign-out removes the forms authentication ticket and the redirect sends the browser
            // to the configured login page.
            System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }

        #endregion
    }
    #endregion
}
