/*
 * Renders one button whose click is handled only in the browser and opens a 1200 by 600 popup edit
 * page for the parent record. The control keeps no data of its own, is never required and always
 * validates.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using System.Web.UI.WebControls;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoIdentifikatorCtrl : WebEmbeddedControl
    {
    #region Variables

        private bool editable;
        private Unit width;
        protected DevExpress.Web.ASPxEditors.ASPxButton btnNastavit;

    #endregion

    #region Methods

        /// <summary>
        /// Runs on every request, postbacks included, so the button text and script are rebuilt
        /// each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
        }

        private void CreateControl()
        {
            this.btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            // With AutoPostBack off, the click only runs the client script and does not post back.
            this.btnNastavit.AutoPostBack = false;
            this.btnNastavit.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('" + GetUrlPopup(this.ParentRecord.IdRecord) + "', '" + DateTime.Now.Ticks + "', 1200, 600, false);}";
        }

        private string GetUrlPopup(Guid guid)
        {
            // The format indices are out of order: idr is the passed guid, rnd the current ticks,
            // idpr the parent record id and idpa the agenda id. The only caller passes IdRecord,
            // so idr and idpr carry the same value, and rnd makes each generated URL distinct.
            return Page.ResolveClientUrl(String.Format("~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoIdentifikatorEdit.aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}", guid, DateTime.Now.Ticks, ParentRecord.IdRecord, ParentRecord.IdAgenda));
        }

        private void ApplyEditable()
        {
        }

    #endregion

    #region Implement methods

        protected override string GetPrvekAlias()
        {
            return "PristupPravoIdentifikator";
        }

        protected override string GetCaption()
        {
            // For an agenda whose text is A, the key is
            // AgendaItemPrvek_A_PristupPravoIdentifikator; a missing resource falls back to the
            // plain alias.
            string name = string.Format("AgendaItemPrvek_{0}_{1}",
                Agenda.ToString(),
                GetPrvekAlias());
            name = WebResourceManager.GetString(name);
            if (name == null)
            {
                name = GetPrvekAlias();
            }
            return name;
        }

        public override string PathOfASCX
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoIdentifikatorCtrl.ascx"; }
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        public override Unit Width
        {
            get
            { return width; }
            set
            {
                width = value;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public override bool ValidateControl()
        {
            return true;
        }

    #endregion
    }
}
