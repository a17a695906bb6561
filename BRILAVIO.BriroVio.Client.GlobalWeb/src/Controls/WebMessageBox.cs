using System;
using System.Web;
using System.Web.UI;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Hláška uživateli: stránka, která se právě zpracovává, ji po načtení ukáže v okně prohlížeče.
    /// </summary>
    public static class WebMessageBox
    {
        public static void Show(string message)
        {
            Page page = HttpContext.Current == null ? null : HttpContext.Current.Handler as Page;
            if (page == null)
            {
                return;
            }
            string script = "alert(" + HttpUtility.JavaScriptStringEncode(message ?? string.Empty, true) + ");";
            page.ClientScript.RegisterStartupScript(typeof(WebMessageBox), Guid.NewGuid().ToString(), script, true);
        }
    }
}
