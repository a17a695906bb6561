/*
 * Builds a read-only, side-by-side table comparing two records of an Agenda: the left column shows
 * EditRecordChanged and the right column shows EditRecordDiferent. Page_Load rebuilds the table on
 * every request, including postbacks and callbacks, but only when Agenda is set. CreateDataView
 * asks Agenda for two editors per qualifying item and writes label, left and right cells into
 * phControls. It collects the left and right editors into parallel lists and hands them to
 * Agenda.FillControlsFromEditRecord, which fills in the values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public partial class EditRecordTimeCompare : BaseUserControl
	{
		private Dictionary<string, AgendaPrvekItem> lstSloupcePrveky = new Dictionary<string, AgendaPrvekItem>();
		public static string sPathASCX = "~/App_Resource/GlobalWeb.dll/BRILAVIO.BriroVio.Client.GlobalWeb.Controls.Dialogs.EditRecordTimeCompare.ascx";

		/// <summary>
		/// Agenda, EditRecordChanged and EditRecordDiferent must all be assigned before Load,
		/// because Page_Load and CreateDataView read them there.
		/// </summary>
		public Agenda Agenda { get; set; }
		public EditRecord EditRecordChanged { get; set; }
		public EditRecord EditRecordDiferent { get; set; }

		#region Property overrides
		#endregion

		private GridLayoutWebConfig layoutConfig;
		private List<AgendaPravoApplyItem> agendaPravoApplyItems;
		private bool bSaveLayoutNow = false;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (Agenda != null)
			{
				CreateDataView();
			}
			else
			{
				// This message goes into the user control's own Controls, not into phControls, so
				// no table is rendered.
				Controls.Add(new LiteralControl("Agenda pravděpodobně není pro webové rozhraní implementována!"));
			}
		}

		#region Metody pro uživatelské nastavení grid layoutu (layoutConfig, agenda pravo apply prvky)
		private void CreateDataView()
		{
			List<Control> controls = new List<Control>();
			List<Control> controlsDuplicity = new List<Control>();
			//Vytvo ≈ôen√≠ a p≈ôid√°n√≠ prvk≈Ø z√°znamu Agendy.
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
				// Only base, column, non-external items get a row; all other items are skipped
				// entirely.
				if (item.IsBaseItem && item.IsColumn && !(item.ExternUserColumn))
				{
					//Dvoji ovládač k tlačítkům
					ctrlN = Agenda.GetControl(item.AliasColumn, item.UserColumnDefinition, false, IsPostBack || Page.IsCallback);
					// The right-hand editor is requested before the null check, so when ctrlN is
					// null the whole row is skipped and this editor is never added to the page.
					ctrlDuplicityN = Agenda.GetControl(item.AliasColumn, item.UserColumnDefinition, false, IsPostBack || Page.IsCallback);
					if (ctrlN != null)
					{
						// The "L"/"R" and "li_l"/"li_r" prefixes keep the two editors of the same
						// column apart; for example, alias "Name" yields LName/li_lName on the
						// left and RName/li_rName on the right.
						ctrlN.UserControl.ID = "L" + item.AliasColumn;
						ctrl = new LayoutWebControl(ctrlN);
						ctrl.Item = item;
						ctrl.ID = "li_l" + item.AliasColumn;
						ctrl.Control = ctrlN;
						ctrl.Caption = string.Format("{0}:", item.GetCaption());
						ctrl.Visible = item.Visible;
						ctrl.Enabled = false;
						ctrl.ShowCaption = true;
						ctrl.IsRequired = false;
						ctrl.Width = Unit.Pixel(180);
						//Kopie controlu pro diference
						ctrlDuplicityN.UserControl.ID = "R" + item.AliasColumn;
						ctrlDuplicity = new LayoutWebControl(ctrlDuplicityN);
						ctrlDuplicity.Item = item;
						ctrlDuplicity.ID = "li_r" + item.AliasColumn;
						ctrlDuplicity.Control = ctrlDuplicityN;
						ctrlDuplicity.Caption = string.Format("{0}:", item.GetCaption());
						ctrlDuplicity.Visible = item.Visible;
						ctrlDuplicity.Enabled = false;
						// The right editor hides its caption because the label cell on the left
						// already shows it once per row.
						ctrlDuplicity.ShowCaption = false;
						ctrlDuplicity.IsRequired = false;
						ctrlDuplicity.Width = Unit.Pixel(180);
						if (ctrlN is TransferEdit) ((TransferEdit)ctrlN).EnableDeleteAgendaPrvek = false;
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"<tr><td class=""edt-lbl"">")));
						ctrl.LabelCaption.Text = ctrl.ShowCaption ? ctrl.Caption : "";
						this.phControls.Controls.Add(ctrl.LabelCaption);
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td><td class=""edt-ctrl"">")));
						this.phControls.Controls.Add(ctrl);
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td><td class=""edt-ctrl"">")));
						this.phControls.Controls.Add(ctrlDuplicity);
						this.phControls.Controls.Add(new LiteralControl(string.Format(@"</td></tr>")));
						// Both lists are appended together, so index n in each refers to the same
						// item and stays aligned for the fill step.
						controls.Add(ctrl);
						controlsDuplicity.Add(ctrlDuplicity);
					}

				}
			}
			this.phControls.Controls.Add(new LiteralControl("</table>"));
			// The single comparison record and its single control list are each wrapped in a
			// one-element list, so index 0 of one pairs with index 0 of the other in the same fill
			// call that handles several duplicates.
			List<EditRecord> lstEditRecord = new List<EditRecord>();
			lstEditRecord.Add(this.EditRecordDiferent);
			List<List<Control>> lstControlDuplicity = new List<List<Control>>();
			lstControlDuplicity.Add(controlsDuplicity);
			this.Agenda.FillControlsFromEditRecord(controls, this.EditRecordChanged, lstControlDuplicity, lstEditRecord);
		}

		#endregion
	}
}
