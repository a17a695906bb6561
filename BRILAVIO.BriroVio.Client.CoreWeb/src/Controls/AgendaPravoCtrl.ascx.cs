/*
 * Embedded control for the agenda-rights tab. On every page load it labels its button and wires a
 * client-side click that opens a popup with the AgendaPravoEdit page for the parent record. Its
 * overrides report the element alias, a localized caption and the ascx path. The control is never
 * required and always validates.
 */
using System;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    /// <summary>
    /// Záložka práv k agendám uživatele nebo role (prvek "AgendaPravo"): tlačítko otevře okno
    /// AgendaPravoEdit s právy záznamu, ve kterém se každá změna hned ukládá.
    /// </summary>
    public class AgendaPravoCtrl : WebEmbeddedControl
    {
        private bool editable;
        private Unit width;

        protected DevExpress.Web.ASPxEditors.ASPxButton btnNastavit;

        protected void Page_Load(object sender, EventArgs e)
        {
            btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            btnNastavit.AutoPostBack = false;
            // No postback happens: the click runs only in the browser. The current tick count is
            // passed as the second argument, so it differs on each render.
            btnNastavit.ClientSideEvents.Click =
                "function(s,e){PopupWindowOpen('" + GetUrlPopup(ParentRecord.IdRecord) + "', '" + DateTime.Now.Ticks + "', 1200, 600, false);}";
        }

        private string GetUrlPopup(Guid guid)
        {
            // Placeholders map out of order: {0} is the guid argument, {1} the tick count as rnd,
            // {2} the parent record id and {3} its agenda id. Because Page_Load passes
            // ParentRecord.IdRecord, idr and idpr carry the same value.
            return Page.ResolveClientUrl(string.Format("~/App_Resource/CoreWeb.dll/" + typeof(AgendaPravoEdit).FullName + ".aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}",
                guid, DateTime.Now.Ticks, ParentRecord.IdRecord, ParentRecord.IdAgenda));
        }

        protected override string GetPrvekAlias()
        {
            return "AgendaPravo";
        }

        protected override string GetCaption()
        {
            // Looks up a key such as AgendaItemPrvek_{KodAgenda}_AgendaPravo and falls back to the
            // plain alias when the lookup returns null.
            return WebResourceManager.GetString(string.Format("AgendaItemPrvek_{0}_{1}", KodAgenda, GetPrvekAlias())) ?? GetPrvekAlias();
        }

        public override string PathOfASCX
        {
            get { return typeof(AgendaPravoCtrl).FullName + ".ascx"; }
        }

        public override bool EditAble { get { return editable; } set { editable = value; } }

        public override Unit Width { get { return width; } set { width = value; } }

        /// <summary>
        /// The setter ignores the value, so the control is never reported as required.
        /// </summary>
        public override bool Required { get { return false; } set { } }

        public override bool ValidateControl()
        {
            return true;
        }
    }
}
