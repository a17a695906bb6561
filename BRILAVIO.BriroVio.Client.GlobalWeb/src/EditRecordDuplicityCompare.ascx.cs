using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public partial class EditRecordDuplicityCompare : BaseUserControl
	{
		/// <summary>
		/// User control that lays out the edited record beside every duplicate, one table row per
		/// field and one column per record, all read-only.
		/// </summary>
		private Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();
		public static string sPathASCX = "~/App_Resource/GlobalWeb.dll/BRILAVIO.BriroVio.Client.GlobalWeb.Controls.Dialogs.EditRecordDuplicityCompare.ascx";

		public Agenda Agenda { get; set; }
		public EditRecord EditRecordChanged { get; set; }
		public ExecRecordType ExecType { get; set; }
		public List<EditRecord> EditRecordsDuplicity { get; set; }

		#region Property overrides
		#endregion

		private GridLayoutWebConfig layoutConfig;
		private List<AgendaPravoApplyItem> agendaPravoApplyItems;
		private bool bSaveLayoutNow = false;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Agenda must be set before load; without it only a notice is rendered and no controls
			// are built.
			if (Agenda != null)
			{
				CreateDataView();
			}
			else
			{
				Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
			}
		}

		#region Metody pro uživatelské nastavení grid layoutu (layoutConfig, agenda pravo apply prvky)
		private void CreateDataView()
		{
			//Vytvo ≈ôen√≠ a naƒçten√≠ hodnot polo≈æek duplicity/nov√Ω z√°znam pro dan√Ω z√°znam/≈ô√°dku do formul√°≈ôe controlu
			//Po≈Ωadavek na VCA2-3629
			this.radioSave.Items.Clear();
			//Pokud je nový záznam (ukládám či přenáším), zobrazuje se RadioButtonList
			this.radioSave.Items.Add(WebResourceManager.GetString(this.ExecType == ExecRecordType.SaveNew ? "Web_EditDialog_ErrorDuplicity_EDT" :
				"Web_EditDialog_ErrorDuplicity_NEW"), "NEWREC");
			//Přenáším akt.záznam, ekce za dupl.obsadit akt.záznamem
			if (this.ExecType == ExecRecordType.TransferActivity) this.radioSave.Items.Add(WebResourceManager.GetString("Web_EditDialog_ErrorDuplicity_ACT"), "ACTREC");
			// The first item always exists, so index 0 is valid even when only the new-record
			// choice is offered.
			this.radioSave.SelectedIndex = 0;
			//Na inicializaci musím cb Uložit/přenést volit
			this.radioSave.ClientSideEvents.Init = "function(s,a){ hdnEdit.Set('DUPLICITY',s.GetSelectedItem().value); " + (this.ExecType == ExecRecordType.SaveNew ? "btnErrorSave.SetEnabled((s.GetSelectedItem().index == 0));" : "") + "}";
			this.radioSave.ClientSideEvents.SelectedIndexChanged = this.radioSave.ClientSideEvents.Init;
			//Listbox nabude hned na zacatku
			this.lstDuplicityRecords.Items.Clear();
			// One list entry per duplicate, valued by its record id. An empty EditRecordsDuplicity
			// leaves nothing selected, and the client Init script then reads a null item.
			foreach (EditRecord er in this.EditRecordsDuplicity) this.lstDuplicityRecords.Items.Add(new ListEditItem(er.GetDescription(), er.IdRecord));
			this.lstDuplicityRecords.SelectedIndex = 0;
			// Keeps DUPLICITY_ID in the hidden field in step with the selected duplicate, from
			// first render onward.
			this.lstDuplicityRecords.ClientSideEvents.Init = "function(s,a){ hdnEdit.Set('DUPLICITY_ID',s.GetSelectedItem().value);}";
			this.lstDuplicityRecords.ClientSideEvents.SelectedIndexChanged = this.lstDuplicityRecords.ClientSideEvents.Init;
			//Vytvo ≈ôen√≠ a p≈ôid√°n√≠ prvk≈Ø z√°znamu Agendy.
			int countDuplicityRows = EditRecordsDuplicity.Count;
			List<Control> controls = new List<Control>();
			List<List<Control>> controlsDuplicity = new List<List<Control>>();
			// One control list per duplicate, in the same order as EditRecordsDuplicity, so
			// FillControlsFromEditRecord can pair list i with record i.
			for (int i = 0; i < countDuplicityRows; i++) controlsDuplicity.Add(new List<Control>());
			//Tady jsou tu obsa≈æeny v≈°echny controly, lze je ale tak√© libovolnƒõ strukturalizovat, d√≠ky metodƒõ this.Agenda.FillControlsFromEditRecord
			//lze pak velmi snadno controly naplnit hodnotami.
			this.phControls.Controls.Clear();
			(this.phControls.Controls).Add(new LiteralControl("<table class=\"edt-table\">"));
			LayoutWebControl ctrl = null;
			IEditAble ctrlN = null;
			LayoutWebControl ctrlDuplicity = null;
			IEditAble ctrlDuplicityN = null;
			foreach (AgendaPrvekItem item in Agenda.GetItems(false)) //Jen polo≈æky definovan√© v DB
			{
				// Only base, DB-defined column items not marked as extern user columns get a row.
				if (item.IsBaseItem && item.IsColumn && !(item.ExternUserColumn))
				{
					// Controls are rebuilt on every request, postback and callback included, so
					// the dynamic tree is the same each time it is created.
					ctrlN = Agenda.GetControl(item.AliasColumn, item.UserColumnDefinition, false, IsPostBack || Page.IsCallback);
					if (ctrlN != null)
					{
						// The L/R prefix plus the column index keeps IDs unique across columns.
						// For example, alias NAME yields LNAME for the edited record and R0NAME,
						// R1NAME for duplicates 0 and 1.
						ctrlN.UserControl.ID = "L" + item.AliasColumn;
						ctrl = new LayoutWebControl(ctrlN);
						ctrl.Item = item;
						ctrl.ID = "li_l" + item.AliasColumn;
						ctrl.Control = ctrlN;
						ctrl.Caption = string.Format("{0}:", item.GetCaption());
						ctrl.Visible = item.Visible;
						// Every cell is display-only; the user compares values and does not edit
						// them.
						ctrl.Enabled = false;
						ctrl.ShowCaption = true;
						ctrl.IsRequired = false;
						ctrl.Width = Unit.Pixel(180);
						if (ctrlN is TransferEdit) ((TransferEdit)ctrlN).EnableDeleteAgendaPrvek = false;
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"<tr><td class=""edt-lbl"">")));
						ctrl.LabelCaption.Text = ctrl.ShowCaption ? ctrl.Caption : "";
						this.phControls.Controls.Add(ctrl.LabelCaption);
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td><td class=""edt-ctrl"">")));
						this.phControls.Controls.Add(ctrl);
						for (int i = 0; i < countDuplicityRows; i++)
						{
							// Each duplicate adds one cell to the current row, so a row has 2 +
							// countDuplicityRows cells: label, edited value, then one per
							// duplicate.
							this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td><td class=""edt-ctrl"">")));
							//Nejprve vytvo≈ô√≠m nov√Ω identick√Ω control jako je ctrlDuplicityN pokud se jedn√° o rozd√≠ldn√Ω z√°znam duplicity (i-t√°)
							ctrlDuplicityN = Agenda.GetControl(item.AliasColumn, item.UserColumnDefinition, false, IsPostBack || Page.IsCallback);
							//Zmƒõn√≠m jej√≠ ID, to je p≈ôidƒõleno aby nedoch√°zelo k duplicit√≠m v pexobinbindingu
							ctrlDuplicityN.UserControl.ID = "R" + i.ToString() + item.AliasColumn;
							//Zapouzd≈ôen√≠ controlu z√°znamu pro lep≈°√≠ zobrazen√≠ stejnƒõ to jako p≈ô√≠padƒõ nahoře
							ctrlDuplicity = new LayoutWebControl(ctrlDuplicityN);
							ctrlDuplicity.Item = item;
							ctrlDuplicity.ID = "li_r" + i.ToString() + item.AliasColumn;
							ctrlDuplicity.Control = ctrlDuplicityN;
							ctrlDuplicity.Caption = string.Format("{0}:", item.GetCaption());
							ctrlDuplicity.Visible = item.Visible;
							ctrlDuplicity.Enabled = false;
							ctrlDuplicity.ShowCaption = false;
							ctrlDuplicity.IsRequired = false;
							ctrlDuplicity.Width = Unit.Pixel(180);
							//Celý tento proces si lze představit jako cyklické a místo procesu:
							//Pro prvek1 běž pro v1 až vn, pro prvek2 běž pro v1 až vn... bylo uděláno: Pro v1 běž pro prvek1 až prvekm, pro v2...
							//Nakonec jednotlivé controly přidám do phControls a mám zobrazeny porovnatelné duplicitní záznamy
							this.phControls.Controls.Add(ctrlDuplicity);
							this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td>")));
							//Nakonec do seznamu přidám controlDuplicity
							controlsDuplicity[i].Add(ctrlDuplicity);
						}
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"</tr>")));
						controls.Add(ctrl);
					}

				}
			}
			
			this.phControls.Controls.Add(new LiteralControl("</table>"));
			// Values are filled only after all controls are in phControls; controls and
			// controlsDuplicity must keep the item order used above.
			this.Agenda.FillControlsFromEditRecord(controls, this.EditRecordChanged, controlsDuplicity, this.EditRecordsDuplicity);
		}

		protected void lstDuplicityRecords_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
