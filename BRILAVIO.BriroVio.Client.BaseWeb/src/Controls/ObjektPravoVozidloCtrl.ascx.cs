/*
 * Embedded control on a record that shows only a button. Clicking it opens, on the client and
 * without a postback, a 1200×600 popup window with the ObjektPravoVozidloEdit page for the parent
 * record. The control always reports itself as not required, and its validation always passes. Its
 * caption is a localized string keyed by the agenda and the alias "ObjektPravoVozidlo". EditAble
 * and Width are only stored in fields.
 */
namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.GlobalWeb;
    using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
    using BRILAVIO.WebControls.DevExpr;

	public class ObjektPravoVozidloCtrl : WebEmbeddedControl
	{
		#region Field members

		private bool editable;
		private Unit width;

		protected DevExpress.Web.ASPxEditors.ASPxButton btnNastavit;

		#endregion

		#region Event handlers

		protected void Page_Load(object sender, EventArgs e)
		{
            this.CreateControl();
        }

		#endregion

		#region Private methods

		/// <summary>
		/// Creates the control.
		/// </summary>
		private void CreateControl()
		{
            btnNastavit.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
            btnNastavit.AutoPostBack = false;
            // The current tick count serves as the popup window name, so each render gives a
            // different name.
            btnNastavit.ClientSideEvents.Click =
                "function(s,e){PopupWindowOpen('" + GetUrlPopup(this.ParentRecord.IdRecord) + "', '" + DateTime.Now.Ticks + "', 1200, 600, false);}";
		}

        /// <summary>
        /// Gets the URL popup.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>string</returns>
        private string GetUrlPopup(Guid guid)
        {
            var fullUrl =
                "~/App_Resource/BaseWeb.dll/BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoVozidloEdit.aspx?idr={0}&idpr={2}&idpa={3}&rnd={1}&pop=popupCinnosObjekt";
            // The method is called with the parent record's id, so idr and idpr carry the same
            // value. idpa holds the agenda id, and rnd holds the current ticks, so the URL differs
            // on each render. ResolveClientUrl turns the "~" path into a path the browser can use.
            return Page.ResolveClientUrl(string.Format(fullUrl, guid, DateTime.Now.Ticks, this.ParentRecord.IdRecord, this.ParentRecord.IdAgenda));
        }

        private void ApplyEditable()
		{
		}

		#endregion

		#region Properties

		protected override string GetPrvekAlias()
		{
			return "ObjektPravoVozidlo";
		}

		protected override string GetCaption()
		{
			string s = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
			s = WebResourceManager.GetString(s);

			// When the resource lookup returns null, the raw alias is used as the caption.
			if (s == null)
			{
				s = GetPrvekAlias();
			}

			return s;
		}		

		#endregion

		#region WebEmbeddedControl Members

		public override string PathOfASCX
		{
			get { return "BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoVozidloCtrl.ascx"; }
		}

		public override bool EditAble
		{
			get { return this.editable; }
			set { this.editable = value;}
		}

		public override Unit Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		/// <summary>
		/// The setter ignores any value, so Required always stays false.
		/// </summary>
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
