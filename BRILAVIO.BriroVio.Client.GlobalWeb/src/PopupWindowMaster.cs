using System;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxLoadingPanel;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxHiddenField;
using System.Web.UI.HtmlControls;
using System.Web;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public class PopupWindowMaster : System.Web.UI.MasterPage
    {        
        protected Literal ltrScriptHead;

        public bool AutoHideParentModal { get; set; }
        /// <summary>
        /// Po přechodu do rodiče v modální smyčce bude refreshnuto. 
        /// Je-li nastaveno na True vždy se provede, bez nutnosti AutoHideParentModal
        /// </summary>
        public bool RefreshAfterHideParentModal { get; set; }

        public Literal ScriptHead
        {
            get
            {
                // Null unless the content page or markup assigns ltrScriptHead.
                return ltrScriptHead;
            }
        }

        public PlaceHolder PlaceHead { get; set; }
        public PlaceHolder PlaceFoot { get; set; }

        /// <summary>
        /// Universal client script info, client script register
        /// </summary>
        public DevExpress.Web.ASPxHiddenField.ASPxHiddenField HdnUniversal { get; set; }

        protected HtmlGenericControl BodyControl { get; set; }

        /// <summary>
        /// Registrace univerzalniho stringu ktery lze poslat na presenter. 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="txt"></param>
        public void RegisterClientString(string key, string txt)
        {
            if (HdnUniversal != null)
            {
                HdnUniversal.Set(key, txt);
            }

        }

        protected override void OnPreRender(EventArgs e)
        {
            // Added in pre-render so the override stylesheet comes after the head content;
            // PlaceHead must be set by then or this throws.
            string url = this.Page.ResolveClientUrl("~/support/css/");
            PlaceHead.Controls.Add(new LiteralControl(string.Format("<link href=\"{0}dxoverride.css\" hreflang=\"cs\" media=\"all\" type=\"text/css\" rel=\"stylesheet\" />", url)));
            base.OnPreRender(e);
        }
    }
}
