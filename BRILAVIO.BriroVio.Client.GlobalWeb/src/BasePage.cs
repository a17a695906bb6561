using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.WebDataService;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Zakladni stranka.
    /// </summary>
    public abstract class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Kolekce jasvascriptovych suborů, které se při zobrazení stránky načítají
        /// </summary>
        protected List<string> jScripts;
        /// <summary>
        /// Kolekce jasvascriptovych suborů, které se při zobrazení stránky načítají
        /// </summary>
        public List<string> JScripts
        {
            get
            {
                // Created on first read, so derived pages can add entries without checking for
                // null; the setter may replace the list, including with null, which is recreated
                // empty on the next read.
                if (jScripts == null)
                {
                    jScripts = new List<string>();
                }
                return jScripts;
            }
            set { jScripts = value; }
        }

        /// <summary>
        /// Navigacni strom
        /// </summary>
        protected NavigatorTree navigatorTree;

        /// <summary>
        /// Literal na hlavicce stranky se scriptama, musis pretizovat v dedinem.
        /// </summary>
        public abstract Literal ScriptHead { get; }

        /// <summary>
        /// Abstraktní metoda pro získání titulku o hlavičce stránky
        /// </summary>
        /// <returns>titulek stránky</returns>
        protected abstract string GetTitle();
        /// <summary>
        /// Kolekce css suboru, které se při zobrazení stránky načítají
        /// </summary>
        protected List<string> styleSheets;
        /// <summary>
        /// Kolekce css suboru, které se při zobrazení stránky načítají
        /// </summary>
        public List<string> StyleSheets
        {
            get
            {
                // Same lazy creation as the script list; entries are only rendered by pages that
                // emit them.
                if (styleSheets == null)
                {
                    styleSheets = new List<string>();
                }
                return styleSheets;
            }
            set { styleSheets = value; }
        }
        /// <summary>
        /// Aktuální uživatel
        /// </summary>
        public Guid UserID
        {
            get
            {
                return SessionHandler.IdUser;
            }
        }

        /// <summary>
        /// session handler
        /// </summary>
        private SessionHandler sessionHandler;
        /// <summary>
        /// session handler
        /// </summary>
        public SessionHandler SessionHandler
        {
            get
            {
                // One handler per page instance, created on first use; UserID and the culture and
                // skin settings all read through it.
                if (sessionHandler == null)
                {
                    sessionHandler = new SessionHandler();
                }
                return sessionHandler;
            }
        }

        protected override void OnInit(EventArgs e)
        {

            // The cookie is written only when missing or different from the user's language, so a
            // matching cookie causes no Set-Cookie header on every request.
            System.Web.HttpCookie cookie = Request.Cookies["ACulture"];
            // A null LanguageName differs from any non-null cookie value, so the cookie is
            // rewritten with an empty value.
            if (cookie == null || cookie.Value != SessionHandler.UserConfig.LanguageName)
            {
                System.Web.HttpCookie myCookie = new System.Web.HttpCookie("ACulture");
                myCookie.Value = SessionHandler.UserConfig.LanguageName;
                Response.Cookies.Add(myCookie);

            }
            // The cookie is added before base initialisation so it is already on the response when
            // child controls initialise.
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The derived title is appended to a fixed prefix; a null title leaves only the
            // prefix.
            Title = "Bravavel.Next - " + GetTitle();
            
            base.OnPreRender(e);
        }
    }

    /// <summary>
    /// Måže sì skýnovat
    /// </summary>
    public abstract class SkinablePage:BasePage
    {
        /// <summary>
        /// Literal na hlavicce stranky se scriptama, musis pretizovat v dedinem.
        /// </summary>
        public abstract override Literal ScriptHead { get; }

        /// <summary>
        /// Abstraktní metoda pro získání titulku o hlavičce stránky
        /// </summary>
        /// <returns>titulek stránky</returns>
        protected abstract override string GetTitle();

        /// <summary>
        /// Před inicializací stránky je theme nastaven podle uživatele
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {            
            // The theme must be set during PreInit; ASP.NET does not accept a change of Theme
            // after this stage.
            Theme = SessionHandler.UserConfig.Skin;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Base pre-render runs first so the title is set before the skin stylesheet link is
            // appended.
            base.OnPreRender(e);
            // Builds the folder of the current theme, for example "~/App_Themes/Aqua/BRILAVIO/",
            // resolved relative to the page; page.css is loaded from there.
            string path = this.Page.ResolveClientUrl(string.Format("~/App_Themes/" + this.Page.Theme + "/BRILAVIO/"));
            ScriptHead.Text += string.Format(" <link href=\"{0}page.css\" hreflang=\"cs\" media=\"all\" type=\"text/css\" rel=\"stylesheet\" />", path);
        }

    }
}
