/*
 * Shows the access-right setting of the parent record and lets the user open a popup editor for
 * it. On every request Page_Load reloads the data pack from the database and casts its data into
 * objektPravo. CreateControl then reads the record's type, makes the matching view of the
 * multiview active, and wires that view's button to open the edit page on the client. For the
 * permission-group type, a change in the transfer edit posts back and is saved at once through the
 * server data pack, and OnPreRender writes the stored group back into the editor.
 */
namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Web.UI;
	using System.Windows;
	using System.Web.UI.WebControls;

	using BRILAVIO.BriroVio.Client.Global;
	using BRILAVIO.BriroVio.Client.GlobalWeb;
	using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
	using BRILAVIO.BriroVio.Client.BaseObjects;
	using BRILAVIO.BriroVio.Client.Access;
	using BRILAVIO.BriroVio.Server.BaseDbObjects;
	using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
	using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
	using DevExpress.Web.ASPxEditors;

	public class PristupPravoObjektCtrl : WebEmbeddedControl
	{
		private bool editable;
		private Unit width;
		
		/// <summary>
		/// Access-right data of the parent record, set in DPDataLoad; CreateControl, the change
		/// handler and OnPreRender all read it, so Page_Load must run before them.
		/// </summary>
		private PristupPravoObjekt objektPravo;

		protected ASPxLabel lblTypPristupuLabel;
		protected MultiView mltControls;
		protected View viVlastni;
		protected ASPxLabel lblVlastni;
		protected ASPxButton btnNastavitVlastni;
		protected View viDleNU;
		protected ASPxLabel lblNadrazenaUroven;
		protected ASPxButton btnProhlednoutUroven;
		protected View viSkupinySnimacu;
		protected ASPxLabel lblSkupinySnimacu;
		protected ASPxButton btnSkupinySnimacu;
		protected View viSkupinyOpravneni;
		protected ASPxLabel lblSkupinyOpr;
		protected TransferEdit transferSkupinaOpravneni;
		protected ASPxButton btnSkupinaOpravneni;
		protected ASPxButton btnRefreshCinnosti;

		/// <summary>
		///		PrvekAlias getter.
		/// </summary>
		/// <returns></returns>
		protected override string GetPrvekAlias()
		{
			// GetCaption falls back to this alias when no resource string is found.
			return "PristupPravoObjekt";
		}

		protected override string GetCaption()
		{
			// Only placeholder {1} appears in the format, so the key is
			// AgendaItemPrvek_Osoba_PristupPravoObjekt whatever the Agenda is.
			string strCaption = String.Format("AgendaItemPrvek_Osoba_{1}",
											  Agenda.ToString(),
											  GetPrvekAlias());
			strCaption = WebResourceManager.GetString(strCaption);
			if (strCaption == null)
			{
				strCaption = GetPrvekAlias();
			}

			return strCaption;
		}
		public override string PathOfASCX
		{
			get { return @"BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektCtrl.ascx"; }
		}

		#region ICustomEditControl Members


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

		public override Unit Width
		{
			get { return width; }
			set { width = value; }
		}

		public override bool Required
		{
			// The setter discards its value, so the control is never reported as required.
			get { return false; }set {}
		}

		public override bool ValidateControl()
		{
			// No input here needs checking, so validation always passes.
			return true;
		}

		#endregion


		protected void Page_Load(object sender, EventArgs e)
		{
			// The data is reloaded from the database on every request, postbacks included, so the
			// view shows what the popup editor last saved.
			DPDataLoad(true);
			CreateControl();
		}

		/// <summary>
		/// The chosen group is shown after the post data: the tab's controls join the page in its Load, so
		/// their posted values (the group before a popup's save) come after Page_Load and would win.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			transferSkupinaOpravneni.EditValue = objektPravo.Info.SkupinaOpravneni;
		}

		private void CreateControl()
		{
			PristupPravoObjektTyp typ = objektPravo.Info.Typ;
			// A type not handled by any case leaves ActiveViewIndex as it was, and no button is
			// wired.
			switch (typ)
			{
				case PristupPravoObjektTyp.PristupdleNadrazeneURovne:
					{
						mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viDleNU);
						lblNadrazenaUroven.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypDleNadr") + ": " + objektPravo.Info.OrganizacniStrukturaAccess;
						btnProhlednoutUroven.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_Prochazet");
						btnProhlednoutUroven.AutoPostBack = false;
						// With AutoPostBack off, the click only runs this client script; the tick
						// count is fixed when the page is rendered.
						btnProhlednoutUroven.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('"
									+ GetUrlPopup(ParentRecord.IdRecord, PristupPravoObjektTyp.PristupdleNadrazeneURovne)
									+ "', '" + DateTime.Now.Ticks + "', 1200, 600, true);}";
							break;
					}
					case PristupPravoObjektTyp.Vlastni:
					{
						mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viVlastni);
						lblVlastni.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypVlasti");
						btnNastavitVlastni.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
						btnNastavitVlastni.AutoPostBack = false;
						btnNastavitVlastni.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('"
									+ GetUrlPopup(ParentRecord.IdRecord, PristupPravoObjektTyp.Vlastni)
									+ "', '" + DateTime.Now.Ticks + "',1200, 600, true);}";
							break;
						}
						case PristupPravoObjektTyp.SkupinyOpravneni:
							{
							mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viSkupinyOpravneni);
							lblSkupinyOpr.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupOprav");
							transferSkupinaOpravneni.KodAgenda = new List<KodAgenda> { KodAgenda.SkupinyOpravneni };
								transferSkupinaOpravneni.AutoPostBack = true; // pri zmene se popup muze rozvetvit!
								// Event handlers do not survive between requests, so the handler
								// is attached on every load, before the postback's change event is
								// raised.
								transferSkupinaOpravneni.EditRecordChanged += new EventHandler(transferSkupinaOpravneni_EditRecordChanged);
							btnSkupinaOpravneni.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
							btnSkupinaOpravneni.AutoPostBack = false;
							btnSkupinaOpravneni.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('"
									+ GetUrlPopup(ParentRecord.IdRecord, PristupPravoObjektTyp.SkupinyOpravneni)
									+ "', '" + DateTime.Now.Ticks + "',1200, 600, true);}";
							break;
						}
					case PristupPravoObjektTyp.SkupinySnimacu:
						{
						mltControls.ActiveViewIndex = mltControls.Views.IndexOf(viSkupinySnimacu);
						lblSkupinySnimacu.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_TypSkupSnim");
							btnSkupinySnimacu.Text = WebResourceManager.GetString("Web_Label_UpravitNast");
							btnSkupinySnimacu.AutoPostBack = false;
							btnSkupinySnimacu.ClientSideEvents.Click = "function(s,e){PopupWindowOpen('"
									+ GetUrlPopup(ParentRecord.IdRecord, PristupPravoObjektTyp.SkupinySnimacu)
									+ "', '" + DateTime.Now.Ticks + "',1200, 600, true);}";
							break;
					}
			}
			// The caption label is set for every type, after the switch.
			lblTypPristupuLabel.Text = WebResourceManager.GetString("WebBase_ObjektPristupControl_VybrTypLabel");
		}


		private void DPDataLoad(bool withDBRebind)
		{
			// With false, the data already held in Data is reused without a reload.
			if (withDBRebind)
			{
				((EmbeddedDataPack)DataPack).LastParentId = Guid.Empty;
				((EmbeddedDataPack)DataPack).ReLoadData(((BasePage)Page).UserID);
				Data = ((EmbeddedDataPack)DataPack).Data;
			}
			// If Data holds another type, this cast throws; if Data is null, CreateControl fails
			// when it reads Info.
			objektPravo = (PristupPravoObjekt)Data;
		}

		private string GetUrlPopup(Guid guid, PristupPravoObjektTyp typ)
		{
			// Placeholders map as idr={0} the guid argument, rnd={1} ticks, idpr={2} parent
			// IdRecord, idpa={3} IdAgenda, ppot={4} the type as an integer; the callers pass
			// ParentRecord.IdRecord as guid, so idr and idpr carry the same value.
			return Page.ResolveClientUrl(string.Format(@"~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektEdit.aspx?" +
													   @"idr={0}&idpr={2}&idpa={3}&ppot={4}&" +
													   @"rnd={1}&pop=popupObjektPravo",
													   guid,
													   DateTime.Now.Ticks,
													   ParentRecord.IdRecord,
													   ParentRecord.IdAgenda,
													   (int)typ));
		}
	
		public void SaveDataPack(PristupPravoObjekt objPravo)
		{
			// The server data pack is found by PrvekAlias, and its Data and ParentRecord are set
			// before Save runs with the shared data access and the page user's id.
			IServerEmbeddedDataPack sDataPack = ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(PrvekAlias);
			sDataPack.Data = objPravo;
			sDataPack.ParentRecord = ParentRecord;
			sDataPack.Save(BaseDataAccess.DataAccess, ((BasePage)(Page)).UserID);
		}
		
		private void transferSkupinaOpravneni_EditRecordChanged(object sender, EventArgs e)
		{
			// The chosen group is stored and saved straight away, with no separate save step.
			objektPravo.Info.SkupinaOpravneni = (SkupinaOpravneni)transferSkupinaOpravneni.EditValue;
			SaveDataPack(objektPravo);
		}

		private void menuGrid_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
		{

		}
}
}
