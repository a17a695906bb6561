/*
 * Web client data pack that differs from WebEmbeddedDataPackClient only by its alias "sUzivatele",
 * the same string that UzivteleDataPack returns.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.CoreService;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Client.CoreWeb
{
    public class UzivateleDataPackWeb : WebEmbeddedDataPackClient
    {
        /// <summary>
        /// The alias is a constant, so every instance reports "sUzivatele".
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "sUzivatele";
        }
    }
}
