/*
 * Embeds a button in an agenda record form that opens the access-zone editor page in a popup. On
 * each Page_Load the button gets its caption from resources and a client-side click handler that
 * calls PopupWindowOpen with the editor URL, a tick-based window name and a 1200 by 600 size.
 * AutoPostBack is off, so the click stays on the client. The URL carries the parent record's
 * IdRecord as both idr and idpr, its IdAgenda, and a tick value. The overrides report the alias
 * ZonaPristup, a resource-based caption and the ascx path, and describe a control that is never
 * required and always validates.
 */
using System;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.AccessWeb;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class ZonaPristupCtrl : WebEmbeddedControl
    {
        #region MEMBERS MEMBERS



        bool editable;
        private Unit width;
        protected ASPxButton btnNastavit;
        #endregion

        #region CONTROL CONTROL CONTROL


        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
        }
        #endregion

        #region METHODS METHODS


        private void CreateControl()
        {
            this.btnNastavit.Text = GlobalWeb.WebResourceManager.GetString("Web_Label_UpravitNast");
            this.btnNastavit.AutoPostBack = false;
            // ParentRecord must be set before Page_Load, because its IdRecord is read here to
            // build the URL.
            this.btnNastavit.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('" + this.GetUrlPopup(this.ParentRecord.IdRecord) + "', '" + DateTime.Now.Ticks + "', 1200, 600, false);}";

        }

        private string GetUrlPopup(Guid guid)
        {
            // rnd takes the current ticks, so the URL differs from one render to the next.
            return this.Page.ResolveClientUrl("~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.ZonaPristupEdit.aspx?idr=" + guid + "&idpr=" + ParentRecord.IdRecord + "&idpa=" + ParentRecord.IdAgenda + "&rnd=" + DateTime.Now.Ticks);
        }


        private void ApplyEditable()
        {
        }

        #endregion

        #region IMPLEMENTATION IMPLEMENTATION

        protected override string GetPrvekAlias()
        {
            return "ZonaPristup";
        }

        protected override string GetCaption()
        {
            // Only argument {1} is used, so the key is "AgendaItemPrvek_Zona_ZonaPristup" whatever
            // the agenda; if the resource is missing, the alias itself becomes the caption.
            string caption = string.Format("AgendaItemPrvek_Zona_{1}", this.Agenda.ToString(), this.GetPrvekAlias());
            caption = GlobalWeb.WebResourceManager.GetString(caption);
            if (caption == null)
                caption = this.GetPrvekAlias();
            return caption;
        }

        /// <summary>
        /// jmeno souboru (vcetne cesty)) ASCX souboru, ktery bude v ramci ICO vykreslen (VHODNE PRO VLASTNI VLASTNOSTI)
        /// </summary>
        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.ZonaPristupCtrl.ascx"; }
        }

        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }

        /// <summary>
        /// Sirka
        /// </summary>
        public override Unit Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// nastaveni, zda je polozka povinna
        /// </summary>
        public override bool Required
        {
            get
            {
                // Always reports not required; the setter discards its value.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// ocekava se poziadavek na validaci, proto se vraci true.
        /// </summary>
        public override bool ValidateControl()
        {
            return true;
        }
        #endregion
    }
}
