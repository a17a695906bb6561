/*
 * Base HttpApplication with three separate helpers: a map of icon files read from a web folder, a
 * detailed error report sent to System.Diagnostics tracing when a config flag allows it, and a
 * measurement of page render time. The timing pair shares state only through the per-request
 * HttpContext.Items entry "renderStartTime". SaveTicks must run earlier in the same request than
 * PrintTicks, otherwise PrintTicks finds no entry and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Configuration;
using System.IO;
using System.Text;

namespace BRILAVIO.BriroVio.Client.Web
{
    /// <summary>
    /// Library variable class with isolated session variables for Global.asax
    /// </summary>
    public class BravavelWebApplication : System.Web.HttpApplication
    {
        public BravavelWebApplication()
        {
        }

        /// <summary>
        /// Loads the icon names from the web folder ~/support/images/icons
        /// </summary>
        /// <returns>Dictionary -> iconIndex:iconFileName</returns>
        protected object LoadIcons()
        {
            // The key is the number in the first three characters of each .png name, so
            // "012_save.png" maps 12 to "012_save.png". The dictionary is returned as object, so
            // callers must cast it back to Dictionary<int, string>.
            Dictionary<int, string> icons = new Dictionary<int, string>();
            DirectoryInfo di = new DirectoryInfo(this.Server.MapPath("~/support/images/icons/Small/"));
            foreach (FileInfo fi in di.GetFiles("*.png", SearchOption.TopDirectoryOnly))
            {
                // Names whose first three characters do not parse as an Int32 are skipped.
                if (fi.Name.Length > 3)
                {
                    string indx = fi.Name.Substring(0, 3);
                    int iIndx = 0;
                    if (Int32.TryParse(indx, out iIndx))
                    {
                        // When two files share an index, the first one GetFiles returns is kept.
                        if (!icons.ContainsKey(iIndx))icons[iIndx] = fi.Name;
                    }
                }
            }
            return icons;
        }

        protected void LogError()
        {
            // A missing ErrorLog setting counts as "FALSE". Only "true", in any letter case, turns
            // logging on.
            string sELog = System.Configuration.ConfigurationManager.AppSettings["ErrorLog"];
            if (sELog == null) sELog = "FALSE";
            if (sELog.ToLower() == "true")
            {
                Exception objErr = this.Server.GetLastError();
                System.Text.StringBuilder sbErrInfo = new System.Text.StringBuilder();
                sbErrInfo.Append(String.Format("IP host: {0}\n", Request.UserHostAddress));
                sbErrInfo.Append(String.Format("Čas serveru: {0}\n", DateTime.Now));
                string s1 = string.Empty;
                // Reading the identity name can throw when there is no User, so that case logs an
                // empty user name.
                try { s1 = User.Identity.Name; }
                catch { s1 = string.Empty; }
                sbErrInfo.Append(String.Format("Uživatel: {0}\n", s1));
                sbErrInfo.Append(
                String.Format("\nURL chyby: {0}\n", Request.Url != null ?
                Request.Url.ToString() : ""));
                sbErrInfo.Append(
                    String.Format("URL referrer: {0}\n", Request.UrlReferrer != null ?
                    Request.UrlReferrer.ToString() : ""));
                sbErrInfo.Append(
                String.Format("Browser [platform, browser (version), browsers]: [{0}] [{1} ({2})] [",
                Request.Browser.Platform, Request.Browser.Browser, Request.Browser.Version));
                // Every browser name is followed by ", ", so the list ends with ", ]".
                foreach (string sBr in Request.Browser.Browsers)
                {
                    sbErrInfo.Append(sBr);
                    sbErrInfo.Append(", ");
                }
                sbErrInfo.Append("]\n");
                sbErrInfo.Append(
                    String.Format("Cookie [key][value][path][domain]:\n"));
                for (int j = 0; j < Request.Cookies.Count; j++)
                {
                    HttpCookie cki = Request.Cookies.Get(j);
                    sbErrInfo.AppendFormat("[{0}][{1}][{2}][{3}]\n",
                        cki.Name, cki.Value, cki.Path, cki.Domain);
                }
                sbErrInfo.Append("\n");
                sbErrInfo.Append("\n");
                sbErrInfo.Append(String.Format("Zdroj: {0}\n", objErr.Source));
                sbErrInfo.Append(String.Format("ExceptionType: {0}\n", objErr.GetType()));
                sbErrInfo.Append(String.Format("Zprava: {0}\n", objErr.Message));
                sbErrInfo.Append(String.Format("StackTrace: {0}\n", objErr.StackTrace));
                // The walk starts again from the top exception, so the outer error shows up twice:
                // once in the block above and again as the first "InnerException" block, followed
                // by each nested cause.
                Exception objBaseErr = this.Server.GetLastError();
                while (objBaseErr != null)
                {
                    sbErrInfo.Append("\n\nInnerException\n");
                    sbErrInfo.Append(String.Format("Zdroj: {0}\n", objBaseErr.Source));
                    sbErrInfo.Append(String.Format("ExceptionType: {0}\n", objBaseErr.GetType()));
                    sbErrInfo.Append(String.Format("Zprava: {0}\n", objBaseErr.Message));
                    sbErrInfo.Append(String.Format("StackTrace: {0}\n", objBaseErr.StackTrace));
                    objBaseErr = objBaseErr.InnerException;
                }
                // The whole report goes out as one trace error entry to whatever trace listeners
                // are configured.
                System.Diagnostics.Trace.TraceError(sbErrInfo.ToString());
            }
        }

        protected void SaveTicks()
        {
            // The start time is local wall-clock time. It lives in Items, so it lasts only for the
            // current request.
            HttpContext.Current.Items["renderStartTime"] = DateTime.Now;
        }

        protected void PrintTicks()
        {
            // The comment is written only for HTML responses that are not POST requests, so other
            // content types and postbacks get no trailing comment.
            if (Response.ContentType == "text/html" && Request.RequestType != "POST")
            {
                object renderStartTimeObject = HttpContext.Current.Items["renderStartTime"];
                if (renderStartTimeObject != null)
                {
                    DateTime renderStartTime = (DateTime)renderStartTimeObject;
                    TimeSpan renderTime = DateTime.Now - renderStartTime;
                    // The TimeSpan prints in its default format, for example "00:00:00.1234567".
                    HttpContext.Current.Response.Write("\n<!-- Render Time: " + renderTime + " -->");
                }
            }
        }
    }
}
