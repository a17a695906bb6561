/*
 * Embeds a button that opens a popup page for editing PristupPravoSkupinaOpravneni settings of the
 * parent record. Page_Load sets the button text and a client-side click script on every load, and
 * the script's URL is built from ParentRecord, so ParentRecord must be set before then. The
 * control validates nothing and never reports itself as required.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

using DevExpress.Web.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoSkupinaOpravneniCtrl : WebEmbeddedControl
    {
        private bool editable;
        private Unit width;

        protected ASPxButton btnNastavit;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.CreateControl();
        }

        private void CreateControl()
        {
            btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            // No postback, so a click only runs the client script, which passes the current tick
            // count as the second argument.
            btnNastavit.AutoPostBack = false;
            btnNastavit.ClientSideEvents.Click = String.Concat("function(s,e){PopupWindowOpen('", GetUrlPopup(this.ParentRecord.IdRecord), "', '", DateTime.Now.Ticks , "', 1200, 600, false);}");

        }

        private string GetUrlPopup(Guid guid)
        {
            // Placeholders are filled out of order: idr takes the guid argument, idpr the parent
            // IdRecord, idpa its IdAgenda, and rnd the current ticks, so each render yields a
            // distinct URL; ResolveClientUrl turns the ~ path into a client-relative one.
            return this.Page.ResolveClientUrl((String.Format("~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoSkupinaOpravneniEdit.aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}",guid, DateTime.Now.Ticks, this.ParentRecord.IdRecord, this.ParentRecord.IdAgenda )));
           
        }

        private void ApplyEditable()
        {
        }

        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaOpravneni";
        }

        protected override string GetCaption()
        {
            // With the alias the key becomes
            // AgendaItemPrvek_SkupinaOpravneni_PristupPravoSkupinaOpravneni; if no resource exists
            // for it, the alias itself is used as the caption.
            string piName = string.Format("AgendaItemPrvek_SkupinaOpravneni_{1}", Agenda.ToString(), GetPrvekAlias());
            piName = WebResourceManager.GetString(piName);
            if (piName == null)
                piName = GetPrvekAlias();
            return piName;
        }

        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoSkupinaOpravneniCtrl.ascx"; }
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        public override Unit Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Always false; the setter discards the value it is given.
        /// </summary>
        public override bool Required
        {
            get { return false; }
            set { }
        }

        public override bool ValidateControl()
        {
            return true;
        }
    }
}
