/*
 * Shows one agenda picked by the "ida" request parameter. Page_Init points the layout's main
 * content at phContent. Page_Load then resolves the agenda, checks rights and registers
 * confirmation strings. It loads either a grid or a tree user control into placeAgendaList and
 * hands it the agenda. GetTitle and CreateTracer reuse the lazily fetched Agenda property and fall
 * back when no agenda was resolved.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.WebDataService;

namespace BRILAVIO.BriroVio.Client.Web
{
	public class AgendaPage : LayoutPage 
	{
		//***********************************************************************************************
		private Agenda agenda;
		/// <summary>
		/// Set only by GetAgendaFromParam; any Agenda access before that looks up the enum's
		/// default value.
		/// </summary>
		private KodAgenda kodAgenda;
		/// <summary>
		/// Set when the request parameter does not resolve to an agenda.
		/// </summary>
		private bool AgendaError= false;

		protected PlaceHolder phContent;
		protected PlaceHolder placeAgendaList;

		#region Properties

		public Agenda Agenda
		{
			get
			{
				// Only a non-null result is cached, so while the register returns null every
				// access asks it again.
				if (agenda == null)
				{
					agenda = WebModuleRegister.ObjectRegister.GetAgenda(kodAgenda);
				}

				return agenda;
			}
		}

		#endregion

		#region Event Handle

		protected void Page_Init(object sender, EventArgs e)
		{
			this.ContentMain = this.phContent;
		}

		//***********************************************************************************************
		protected void Page_Load(object sender, EventArgs e)
		{

			if (GetAgendaFromParam())
			{
				// Rights are checked before any list control is created or strings are registered.
				PravoManager.CheckPravoWithLock(this.Agenda, UserID, Page);

				if(Agenda.PresentListType == ListControlType.Grid)
				{
					MasterPage.RegisterClientString("TXT_CONFIRM_PRINTSEL", WebResourceManager.GetString("Web_ClientStrings_ConfirmPrintMulitSelect"));
					MasterPage.RegisterClientString("TXT_CONFIRM_EXPORTSEL", WebResourceManager.GetString("Web_ClientStrings_ConfirmExportMulitSelect"));
				}
				if(Agenda.PresentListType == ListControlType.Tree)
				{
					MasterPage.RegisterClientString("TXT_CONFIRM_EXPORTTREEALL", WebResourceManager.GetString("Web_ClientStrings_ConfirmExportTreeAll"));
				}
				

				InititalizeControl();
				if (Agenda.PresentListType == ListControlType.Grid) 
					{ InitializeGrid(); }
				else if (Agenda.PresentListType == ListControlType.Tree) 
					{ InitializeTree(); }

				// Only the first plain request records the navigator entry, so postbacks and
				// callbacks from the loaded list control do not repeat the call.
				if (!IsPostBack && !IsCallback)
				{
					WebNavigatorService ns = new WebNavigatorService();
					ns.SetNavigatorItems_Last((int)Agenda.KodAgenda, this.UserID);
				}
			}
			else
			{
				AgendaError = true;
				// On a bad parameter no list control is built and user config changes are flagged
				// to be ignored.
				SessionHandler.UserConfig.SaveChangesIgnore = true;
				
			}
		}
		//***********************************************************************************************
		#endregion

		#region Get AgendaInfo

		private bool GetAgendaFromParam()
		{
			string sid = Request.Params.Get("ida");

			int id;
			// For example "ida=abc" fails TryParse, and a number that is no defined KodAgenda
			// member also returns false with kodAgenda unchanged.
			if (sid != null && int.TryParse(sid, out id) && Enum.IsDefined(typeof(KodAgenda), id))
			{
				kodAgenda = (KodAgenda)id;

				// Reading Agenda triggers the register lookup, so an unknown agenda still yields
				// false.
				return Agenda != null;
			}

			return false;
		}

		#endregion

		#region Initial Control
		private void InititalizeControl()
		{
		}

		#endregion

		#region Initial Grid
		//***********************************************************************************************
		private void InitializeGrid()
		{
			AgendaGrid agendaList = (AgendaGrid)Page.LoadControl(@"~/WebControls/AgendaGrid.ascx");
			// The control joins the page tree before Agenda is assigned, so it catches up on Init
			// first.
			this.placeAgendaList.Controls.Add(agendaList);

			agendaList.Agenda = this.Agenda;
		}
		//***********************************************************************************************
		#endregion

		#region Initial Tree

		private void InitializeTree()
		{
			AgendaTree tree = (AgendaTree)Page.LoadControl(@"~/WebControls/AgendaTree.ascx");
			this.placeAgendaList.Controls.Add(tree);

			tree.Agenda = this.Agenda;
		}
		//***********************************************************************************************
		#endregion	
	
		#region Layout

		protected override String GetTitle()
		{
			if(Agenda == null)
			{
				// Without a resolved agenda a single-space title is returned.
				return " ";
			}
			else
			{
				return Agenda.PresentCaption;
			}
		}
		//***********************************************************************************************

		public override void CreateTracer(PlaceHolder place)
		{
			if(Agenda == null)
			{
				return;
			}
			else
			{
				// Builds a one-row breadcrumb: agenda icon, link to the home page, then the agenda
				// caption.
				place.Controls.Add(new LiteralControl("<table class=\"tracer-table\"><tr><td>"));
				place.Controls.Add(new Image { ID = "imgH", ImageUrl = WebResourceManager.GetIconWithRelativeUrl(this.Agenda.ImageIndex) });
				place.Controls.Add(new LiteralControl("</td><td class=\"tracer-sep\">"));
				place.Controls.Add(new HyperLink { Text = WebResourceManager.GetString("Web_Homepage"), NavigateUrl = "~/default.aspx" });
				place.Controls.Add(new LiteralControl("</td><td> > "));
				place.Controls.Add(new LiteralControl(Agenda.PresentCaption));
				place.Controls.Add(new LiteralControl("</td></tr></table>"));
			}
		}

		#endregion

	}
}
