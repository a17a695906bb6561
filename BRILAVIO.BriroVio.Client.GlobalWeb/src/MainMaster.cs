/*
 * Master page that gives pages its head script literal and layout placeholders, and stores client
 * strings in a hidden field.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class MainMaster : System.Web.UI.MasterPage
    {
        protected Literal ltrScriptHead;
        public Literal ScriptHead { get { return ltrScriptHead; } }
        public PlaceHolder PlaceHead { get; set; }
        public PlaceHolder PlaceNavig { get; set; }
        public PlaceHolder PlaceFoot { get; set; }

        public PlaceHolder PlaceTracer { get; set; }
        public DevExpress.Web.ASPxHiddenField.ASPxHiddenField HdnUniversal { get; set; }

        public void RegisterClientString(string key, string txt)
        {
            // Does nothing when HdnUniversal has not been assigned.
            if (HdnUniversal != null)
                HdnUniversal.Set(key, txt);
        }

    }
}
