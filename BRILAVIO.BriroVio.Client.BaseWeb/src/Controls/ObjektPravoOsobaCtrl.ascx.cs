/*
 * Embedded control that shows a single button for opening the ObjektPravoOsobaEdit popup for the
 * current parent record. Page_Load sets the button's text and a client-side click script. That
 * script passes a URL built by GetUrlPopup to PopupWindowOpen, with a 1200 by 600 window size. The
 * control takes no input: it is never required and always validates.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using halda = BRILAVIO.BriroVio.Client.GlobalWeb.Controls.WebEmbeddedControl;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoOsobaCtrl : WebEmbeddedControl
    {
        #region Promenne

        /// <summary>
        /// Status editace
        /// </summary>
        bool editable = false;

        /// <summary>
        /// Sirka kontrolu
        /// </summary>
        Unit width;

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
          
            // Runs on every load, so the click script always carries the current parent record's
            // id.
            CreateControl();
           

        }

        private void CreateControl()
        {
           
            #region Popis

            btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            btnNastavit.AutoPostBack = false;

           
            // The client script is built at render time, so its tick value is fixed for that
            // rendered page and not taken at click time.
            btnNastavit.ClientSideEvents.Click =
                "function(s,e)" +
                    "{" +
                    "PopupWindowOpen('" + GetUrlPopup(ParentRecord.IdRecord) + "', '" + DateTime.Now.Ticks +
                    "', 1200, 600, false);" +
                    "}";
            #endregion

        }


        /// <summary>
        /// Sestavani urlu pro popup okno
        /// </summary>
        private string GetUrlPopup(Guid guid)
        {
            // Format slots are out of order: {0} is the guid argument, {1} the tick count for rnd,
            // {2} the parent record id, {3} the parent agenda id. Because the caller passes
            // ParentRecord.IdRecord as the guid, idr and idpr carry the same value.
            return Page.ResolveClientUrl(string.Format("~/App_Resource/BaseWeb.dll/BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoOsobaEdit.aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}&pop=popupCinnosObjekt", guid, DateTime.Now.Ticks,ParentRecord.IdRecord,ParentRecord.IdAgenda));
        }




        private void ApplyEditable()
        {

        }

        protected override string GetPrvekAlias()
        {
            return "ObjektPravoOsoba";
        }

        /// <summary>
        /// Ziskani Captionu
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // Builds the resource key from the agenda and alias, for example "AgendaItemPrvek_" +
            // agenda + "_ObjektPravoOsoba". If no resource exists, it falls back to the bare
            // alias.
            string caption = string.Format("AgendaItemPrvek_{0}_{1}", this.Agenda.ToString(), GetPrvekAlias());
            caption = WebResourceManager.GetString(caption);
            if (caption == null)
                caption = GetPrvekAlias();
            return caption;
        }

        #region Roz. vlastnosti



        /// <summary>
        /// Cesta ke zdroji ci zdrojum tohoto controlu
        /// </summary>
        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoOsobaCtrl.ascx"; }
        }
        /// <summary>
        /// Nastavi editovatelnost controlu
        /// </summary>
        public override bool EditAble
        {
            get
            {
                // The stored value is only returned by this property.
                return editable;
            }
            set
            {
                editable = value;
            }
        }

        /// <summary>
        /// Sirka kontrolu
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

        public override bool Required
        {
            // Always reports not required, and the setter discards any value assigned.
            get { return false; }
            set { return; }
        }

        /// <summary>
        /// Validace controlu
        /// </summary>
        /// <returns>True - validni</returns>
        public override bool ValidateControl()
        {
            // There is no input to check, so validation always succeeds.
            return true;
        }

        #endregion
    }
}
