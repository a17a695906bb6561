/*
 * Embedded control with one button that, entirely on the client, opens a popup window with the
 * AgendaPrvekConfigEdit page for the parent record and its agenda. The button is set up on every
 * Page_Load from ParentRecord, which must be available by then. Validation always succeeds, and
 * the control never reports itself as required.
 */
using DevExpress.Web.ASPxEditors;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.LocalObject.DataDef;
using BRILAVIO.WebControls.Editors;
using BRILAVIO.BriroVio.Client.Global.Objects;
using BRILAVIO.WebControls.Dialogs;
using Unit = System.Web.UI.WebControls.Unit;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPrvekConfigCtrl : BRILAVIO.BriroVio.Client.GlobalWeb.Controls.WebEmbeddedControl
    {
        #region Databind
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
        }

        private void CreateControl()
        {
            btnNastavit.Text = GlobalWeb.WebResourceManager.GetString("Web_Label_UpravitNast");
            btnNastavit.AutoPostBack = false;
            // AutoPostBack is off, so a click runs only this script. The current tick count is
            // passed as the second argument and also goes into the URL as rnd.
            btnNastavit.ClientSideEvents.Click = "function(s,e){" + "PopupWindowOpen('" + GetUrlPopup(ParentRecord.IdRecord) +
                                                 "', '" + DateTime.Now.Ticks + "', 1200, 600, false);}";
        }

        private string GetUrlPopup(Guid guid)
        {
            // Placeholders: {0} is the passed id (idr), {1} the ticks (rnd), {2}
            // ParentRecord.IdRecord (idpr) and {3} ParentRecord.IdAgenda (idpa). With the call
            // above, idr and idpr carry the same value. The app-relative path is resolved for the
            // client.
            return Page.ResolveClientUrl(string.Format("~/App_Resource/CoreWeb.dll/"
                + typeof(AgendaPrvekConfigEdit).FullName + ".aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}",
                guid, DateTime.Now.Ticks, ParentRecord.IdRecord, ParentRecord.IdAgenda));
        }

  
        private void ApplyEditable()
        {
        }
        #endregion

        protected override string GetPrvekAlias()
        {
            return "Columns";
        }

        protected override string GetCaption()
        {
            string key = "AgendaItemPrvek_GlobalniKonfigurace_Sloupce";
            return GlobalWeb.WebResourceManager.GetString(key) ??
                     GetPrvekAlias();  //pro fungovani VisualDesigneru
        }

        #region ASCX Properties        
        public override string PathOfASCX
        {
            get { return typeof(AgendaPrvekConfigCtrl).FullName + ".ascx"; }
        }

        private bool editable;
        public override bool EditAble { get { return editable; } set { editable = value; } }

        private Unit width;
        public override Unit Width { get { return width; } set { width = value; } }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Always false; any assigned value is ignored.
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
        #endregion     
    }
}
