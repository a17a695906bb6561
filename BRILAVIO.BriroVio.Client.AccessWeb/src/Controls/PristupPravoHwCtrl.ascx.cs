/*
 * Puts one button on a parent record's form, and the button opens this element's hardware access
 * rights edit page in a client-side popup window. The button does not post back. Its click script
 * is rebuilt on every load, using a popup URL that carries the parent record and agenda ids. The
 * class also supplies the element alias, a localized caption and fixed answers for the editor
 * contract: the element is never required and is always valid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwCtrl : WebEmbeddedControl
    {
        #region Var
        private bool editable;
        private System.Web.UI.WebControls.Unit width;
        #endregion

        #region Util
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
        }

        private void CreateControl()
        {
            this.btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            this.btnNastavit.AutoPostBack = false;
            // The window name passed to PopupWindowOpen is the current tick count, so each render
            // uses a new name. The numeric arguments after it are passed as given.
            this.btnNastavit.ClientSideEvents.Click = "function(s,e){" +
                "PopupWindowOpen('" + this.GetUrlPopup(ParentRecord.IdRecord) +
                "', '" + DateTime.Now.Ticks.ToString() + "', 1200, 600, false);}";
        }

        private string GetUrlPopup(Guid guid)
        {
            // The placeholders are out of order: {0} is the passed guid (idr), {2} the parent
            // record id (idpr), {3} the agenda id (idpa) and {1} the tick count (rnd).
            // CreateControl passes ParentRecord.IdRecord, so idr and idpr carry the same value.
            // The edit page parses all three ids, so each must be present.
            return this.Page.ResolveClientUrl(
                string.Format("~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoHwEdit.aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}",
                guid, DateTime.Now.Ticks, ParentRecord.IdRecord, ParentRecord.IdAgenda));
        }

        private void ApplyEditable()
        {

        }

        #endregion

        #region Override
        protected override string GetPrvekAlias()
        {
            return "PristupPravoHW";
        }

        protected override string GetCaption()
        {
            // The key takes the form AgendaItemPrvek_<agenda>_PristupPravoHW. When the resource
            // lookup returns null, the bare alias is shown instead.
            string itemAlias = string.Format("AgendaItemPrvek_{0}_{1}", this.Agenda.ToString(), this.GetPrvekAlias());
            itemAlias = WebResourceManager.GetString(itemAlias);
            if (itemAlias == null)
            {
                itemAlias = this.GetPrvekAlias();
            }
            return itemAlias;
        }
        #endregion
        #region interface úchyty
        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoHwCtrl.ascx"; }
        }
        #endregion
        #region IEditAble Members

        public override bool EditAble
        {
            get { return this.editable; }
            set
            {
                this.editable = value;
            }
        }

        public override Unit Width
        {
            get { return this.width; }
            set
            {
                this.width = value;
            }
        }

        /// <summary>
        /// Always false; any assigned value is discarded.
        /// </summary>
        public override bool Required
        {
            get { return false; }
            set { }
        }
        #endregion

        public override bool ValidateControl()
        {
            return true;
        }
    }
}
