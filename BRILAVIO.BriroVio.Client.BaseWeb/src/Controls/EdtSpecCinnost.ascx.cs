/*
 * Edit form for an activity (Cinnost) that lets the user cancel (storno) the activity's object
 * links and, on a new activity, pick extra objects that are linked after saving. CreateMenu turns
 * the base delete item into a storno item that runs a client script, and it wires the OK and
 * cancel buttons of the reason popup. OK posts the typed reason to StornoObjektCinnost, which
 * rebuilds the "CinnostObjekt" embedded data pack and saves it through the matching server pack.
 * AfterExecSave appends the picked objects to the same pack after the base save. Both paths then
 * hide the popup and call Refresh.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using ServerModuleRegister = BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.WebControls.DevExpr;

using DevExpress.Web.ASPxMenu;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
	public class EdtSpecCinnost : EditBaseControl
	{
		#region Constants

		/// <summary>
		/// Menu item name that the client ItemClick script compares against to launch the storno
		/// dialog.
		/// </summary>
		private const string MI_STORNO = "MI_STORNO";

		#endregion

		#region Controls

		protected DevExpress.Web.ASPxEditors.ASPxButton btnRefreshCinnosti;
		protected DevExpress.Web.ASPxPopupControl.ASPxPopupControl popupStornoPromt;
		protected DevExpress.Web.ASPxEditors.ASPxLabel lblPromt;
		protected DevExpress.Web.ASPxEditors.ASPxTextBox txtPromt;
		protected DevExpress.Web.ASPxEditors.ASPxButton btnPromt;
		protected DevExpress.Web.ASPxEditors.ASPxButton btnCancel;

		#endregion

		#region Properties

		public static string PathOfASCX
		{
			get { return @"~/App_Resource/BaseWeb.dll/BRILAVIO.BriroVio.Client.BaseWeb.Controls.EdtSpecCinnost.ascx"; }
		}

		#endregion

		#region Event handlers

		protected void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);
		}

		#endregion

		#region Protected methods

		protected override void CreateMenu()
		{
			base.CreateMenu();

			// Reuses the base menu's delete item instead of adding a new one. The cast to the
			// DevExpress MenuItem type is needed so IndexOf can find it in the collection.
			BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem miSto = (BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem)menuEditor.Items[menuEditor.Items.IndexOf((DevExpress.Web.ASPxMenu.MenuItem)miDelete)];
			miSto.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl(3);
			miSto.Text = WebResourceManager.GetString("Web_CinnostObjet_Stornovat");
			miSto.Name = MI_STORNO;
			miSto.BeginGroup = true;
			// Storno is offered only for an activity that is already saved and not yet cancelled.
			// ClientEnabled mirrors this so the client script sees the same state.
			miSto.Enabled = !IsNew && !((Cinnost)EditRecord).Storno;
			miSto.ClientEnabled = miSto.Enabled;
			string confirmation = WebResourceManager.GetString("WebBase_ObjektCinnostControl_StornoQuestion");
			string script = string.Format("ObjektCinnostStorno(e,'{0}');", confirmation);
			// Drops the last character of the base ItemClick script, which must be the function's
			// closing brace, so the storno branch can be placed inside it. The next line appends
			// the branch and a new closing brace, e.g. "function(s,e){A}" becomes "function(s,e){A
			// if (e.item.name == 'MI_STORNO'){ ObjektCinnostStorno(e,'...'); } }".
			menuEditor.ClientSideEvents.ItemClick = menuEditor.ClientSideEvents.ItemClick.Substring(0, menuEditor.ClientSideEvents.ItemClick.Length - 1);
			menuEditor.ClientSideEvents.ItemClick += string.Format(" if (e.item.name == '{0}'){{ {1} }} }}", MI_STORNO, script);

			btnPromt.Text = WebResourceManager.GetString("Web_Dialog_Ok");
			btnCancel.Text = WebResourceManager.GetString("Web_Dialog_Storno");
			// Cancel only hides the prompt on the client and never posts back; the activity stays as it was.
			btnCancel.ClientSideEvents.Click = "function(s,e){" + popupStornoPromt.ClientInstanceName + ".Hide();" + "e.processOnServer = false;}";
			lblPromt.Text = WebResourceManager.GetString("Base_ObjektCinnostControl_DialogStornoLabel");
		}

		protected override void CreateControlsSpecial(PlaceHolder phControls)
		{
			base.CreateControlsSpecial(phControls);

			if (!IsNew)
				return;

			LayoutWebControl layoutWebControl = null;
			IEditAble ctrl = null;

			// Builds a layout item for the "SpecialVlastnik" element of the current agenda by
			// hand. Its alias is used as the control ID, which lets AfterExecSave find it later.
			AgendaPrvekItem item = new AgendaPrvekItem("SpecialVlastnik", "Base", null, (int)Agenda.KodAgenda, null, 0, 0, null, "", true, true);
			item.AliasColumn = item.Alias;
			ctrl = Agenda.GetControl(item.AliasColumn, null, IsNew, IsPostBack || Page.IsCallback);

			// The agenda may return no control for this alias, and then the form simply has no
			// picker.
			if (ctrl == null)
				return;

			ctrl.UserControl.ID = item.AliasColumn;
			ctrl.ValidationGroupName = "EVGValid";
			layoutWebControl = new LayoutWebControl(ctrl);
			layoutWebControl.Item = item;

			phControls.Controls.Add(layoutWebControl);
			layoutWebControl.ID = "li_" + item.AliasColumn;
			layoutWebControl.Control = ctrl;
			layoutWebControl.Caption = string.Format("{0}:", WebResourceManager.GetString("Web_CinnostObjekt_ColObjektDescription"));
			layoutWebControl.Visible = item.Visible;
			layoutWebControl.Enabled = true;
			layoutWebControl.ShowCaption = true;
			layoutWebControl.IsRequired = true;
			layoutWebControl.Width = Unit.Pixel(300);

			if (ctrl is TransferEdit)
			{
				((TransferEdit)ctrl).EnableDeleteAgendaPrvek = false;
			}

			// A required item gets the "edt-lblb" label class; any other value, including null,
			// gets "edt-lbl".
			string labelCss = (item.Required != true) ? "edt-lbl" : "edt-lblb";

			if (layoutWebControl.Visible)
			{
				// A visible picker is wrapped in a table row with its caption cell. A hidden one
				// is still added without markup, so it stays in the control tree.
				phControls.Controls.Add(new LiteralControl(string.Format("<tr><td class=\"{1}\">{0}</td><td class=\"edt-ctrl\">", layoutWebControl.ShowCaption ? layoutWebControl.Caption : "", labelCss)));
				phControls.Controls.Add(layoutWebControl);
				phControls.Controls.Add(new LiteralControl(string.Format("</td></tr>")));
			}
			else
			{
				phControls.Controls.Add(layoutWebControl);
			}
		}

		protected override void AfterFillControls()
		{
			base.AfterFillControls();

			// The agenda can be edited only while the activity is new.
			SetEditAbleAgenda(IsNew);

			foreach (WebEmbeddedControl ew in EmbeddedControls)
			{
				if (ew.AliasColumn == "CinnostObjekt")
				{
					// The embedded list of object links becomes read-only once the activity is
					// cancelled.
					ew.EditAble = !((Cinnost)EditRecord).Storno;
				}
			}
		}

		protected override void AfterExecSave(bool IsNew)
		{
			// The picker exists only when CreateControlsSpecial ran for a new record, so an edit
			// of an existing activity skips this block.
			Control ctrl = phControls.FindControl("SpecialVlastnik");

			if (ctrl != null)
			{
				List<EditRecord> list = (List<EditRecord>)((TransferMultiEdit)ctrl).EditValue;

				WebEmbeddedDataPack savePack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack("CinnostObjekt");

				// The embedded pack is loaded for the current record only when it holds no data
				// yet. If it still has none after loading, nothing is saved.
				if (savePack.Data == null)
				{
					savePack.ParentRecord = EditRecord;
					savePack.ReLoadData(BasePage.UserID);
				}

				if (savePack.Data != null)
				{
					// Each picked record is appended as a new link next to the links already in
					// the pack.
					foreach (EditRecord er in list)
					{
						((List<CinnostObjekt>)savePack.Data).Add(new CinnostObjekt(er));
					}

					IServerEmbeddedDataPack serverPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack("CinnostObjekt");
					serverPack.Data = savePack.Data;
					serverPack.ParentRecord = EditRecord;
					serverPack.Save(BaseDataAccess.DataAccess, ((BRILAVIO.BriroVio.Client.GlobalWeb.BasePage)Page).UserID);

					popupStornoPromt.ShowOnPageLoad = false;
					Refresh();
				}

			}
		}

		private void StornoObjektCinnost(string stornoDuvod)
		{
			// An empty reason does nothing, and the popup stays as it is.
			if (string.IsNullOrEmpty(stornoDuvod))
				return;

			List<CinnostObjekt> editData = new List<CinnostObjekt>();

			WebEmbeddedDataPack savePack = WebModuleRegister.ObjectRegister.GetEmbeddedDataPack("CinnostObjekt");

			if (savePack.Data == null)
			{
				savePack.ParentRecord = EditRecord;
				savePack.ReLoadData(BasePage.UserID);
			}

			if (savePack.Data != null)
			{
				foreach (CinnostObjekt eo in (List<CinnostObjekt>)savePack.Data)
				{
					// Each link without a storno reason is replaced by a new link for the same
					// object that carries the entered reason. Links that already have a reason are
					// kept as they are. Example: three links, one already cancelled with reason
					// "X" and the reason "Y" typed; the saved list holds two new links with "Y"
					// plus the original one with "X".
					if (string.IsNullOrEmpty(eo.StornoDuvod))
					{
						editData.Add(new CinnostObjekt(eo.Objekt, null, stornoDuvod, null, null));
					}
					else
					{
						editData.Add(eo);
					}
				}

				IServerEmbeddedDataPack serverPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack("CinnostObjekt");
				serverPack.Data = editData;
				serverPack.ParentRecord = EditRecord;
				serverPack.Save(BaseDataAccess.DataAccess, ((BRILAVIO.BriroVio.Client.GlobalWeb.BasePage)Page).UserID);

				popupStornoPromt.ShowOnPageLoad = false;
				Refresh();
			}
		}

		#endregion

		#region Private methods

		private void menuEditor_ItemClick(object source, MenuItemEventArgs e)
		{
			switch (e.Item.Name)
			{
				case MI_STORNO:
					break;
			}
		}

		#endregion

		#region Button handlers

		protected void btnPromt_Click(object sender, EventArgs e)
		{
			// The text typed into the popup becomes the storno reason.
			StornoObjektCinnost(txtPromt.Text);
		}

		#endregion
	}
}
