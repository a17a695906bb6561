/*
 * Handles the web application's lifecycle events. At start it registers a virtual path provider
 * and initializes the server module register from the bin folder. It also stores the client
 * resource manager and the icon set in application state under fixed keys. On each request it
 * records ticks at the beginning, prints them at the end and applies a culture from a cookie, and
 * unhandled errors go to LogError.
 */
namespace BRILAVIO.BriroVio.Client.Web {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using System.Web.Caching;
    using System.Security.Principal;
    using System.Globalization;
    using System.Threading;
    using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
    using System.Resources;

        /// <summary>
    /// Hlavni aplikace.
    /// </summary>
    public class Global : BravavelWebApplication {
        #region Application events
        protected void Application_Start(object sender, EventArgs e) {
            System.Web.Hosting.HostingEnvironment.RegisterVirtualPathProvider(new AssemblyResourceProvider());

            BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister.ServerModuleRegister.Initialize(HttpRuntime.BinDirectory);
            Application["WebClientResource"] = Resources.WebClient.ResourceManager;
            Application["WebClientIcons"] = LoadIcons();
        }

        protected void Session_Start(object sender, EventArgs e) {
        }
          
        protected void Application_BeginRequest(object sender, EventArgs e) {
            // SaveTicks runs first in BeginRequest and PrintTicks runs in EndRequest, so the pair
            // spans the whole request.
            SaveTicks();
            
            //Kultura priprava - akceptaci kultury z cookie nastavene na index.aspx
            HttpCookie aCulture = Request.Cookies["ACulture"];
            if (aCulture != null) {
                // Both culture and UI culture take the cookie's value, so formatting and resource
                // lookup on this thread follow it; without the cookie the thread keeps its current
                // culture.
                CultureInfo culture = new CultureInfo(aCulture.Value);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        private void Application_EndRequest(object sender, EventArgs e) {
            PrintTicks();
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e) {

        }

        protected void Application_Error(object sender, EventArgs e) {
            LogError();
        }

        protected void Session_End(object sender, EventArgs e) {

        }

        protected void Application_End(object sender, EventArgs e) {

        }
      #endregion
    }
}
