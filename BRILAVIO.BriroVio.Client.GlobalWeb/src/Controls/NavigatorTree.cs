/*
 * Builds a DevExpress tree of navigator entries on each load and keeps the tree's client layout in
 * a byte array. OnLoad creates a fresh tree, sets it up through CreateTreeList, and fills it from
 * Navigator.Groups and Navigator.Items, filtered by IsAspPanel and by the group number given to
 * the constructor. It then restores any stored layout. Each node carries Caption, Index, Agenda,
 * IconIdx and Root fields. NavigatorTreeItemTemplate reads these fields while each cell is data
 * bound, to render an icon and a link. Navigator must be set before the load, and
 * NavigatorAgendaLastSort is read only for group 103.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxTreeList;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
	[ToolboxData("<{0}:NavigatorTree runat=server></{0}:NavigatorTree>")]
	[ParseChildren(typeof(Control))]
	public class NavigatorTree : WebControl, INamingContainer
	{
		/// <summary>
		/// Group number from the constructor; zero builds one root node per group with its items
		/// below, and any other value builds a flat list of one group's items.
		/// </summary>
		private int idGroup;

		private DevExpress.Web.ASPxTreeList.ASPxTreeList treeList = new DevExpress.Web.ASPxTreeList.ASPxTreeList();

		/// <summary>
		/// Serialized client layout; it stays null until the layout handler saves one or a caller
		/// assigns it.
		/// </summary>
		private byte[] clientLayout;
		public byte[] ClientLayout
		{
			// Returns an empty array instead of null, so the layout handler can always pass this
			// value to LoadClientLayout.
			get 
			{ 
				if (clientLayout != null)
				{
					return clientLayout;
				}
				else
				{
					return new byte[] { };
				}
			}
			set
			{
				clientLayout = value;
			}
		}

		public Navigator Navigator
		{
			get;
			set;
		}

		/// <summary>
		/// Chooses the item order only when the group number is 103; the other branches never read
		/// it.
		/// </summary>
		public NavigatorAgendaLastSortType NavigatorAgendaLastSort
		{
			get;
			set;
		}

		public NavigatorTree(int idGroup)
		{
			this.idGroup = idGroup;
		}

		protected override void OnLoad(EventArgs e)
		{
			// A new tree on each load replaces the one from the field initializer, so nodes from
			// an earlier load are not carried over.
			this.treeList = new ASPxTreeList();
			this.treeList.Templates.DataCell = new NavigatorTreeItemTemplate();

			this.CreateTreeList();

			foreach (NavigatorGroup group in Navigator.Groups)
			{
				// With idGroup 0, this test passes groups numbered up to 100 and the next test
				// passes all of them; with idGroup 102, this test always passes and the next keeps
				// only group 102.
				if ((group.IdGroup <= 100) || (this.idGroup != 0))
				{
					if ((group.IdGroup == this.idGroup) || (this.idGroup < 100))
					{
						// A group is shown only if at least one of its items is an ASP panel, so a
						// group with nothing to open gets no node.
						bool groupItem = false;
						foreach (NavigatorItem item in Navigator.Items)
						{
							if (IsAspPanel(item) && (item.IdGroup == group.IdGroup))
							{
								groupItem = true;
							}
						}
						if (groupItem)
						{
							if (this.idGroup == 0)
							{
								// The root node is keyed by the group number; its Root flag later
								// turns its link into a script call instead of an agenda link.
								TreeListNode rootNode = this.treeList.AppendNode(group.IdGroup);

								rootNode["Caption"] = group.Caption();
								rootNode["IconIdx"] = group.ImageIndex;
								rootNode["Root"] = true;

								foreach (NavigatorItem item in Navigator.Items)
								{
									// Items flagged LayoutSection are left out even when they
									// belong to the group.
									if (IsAspPanel(item) && (item.IdGroup == group.IdGroup) && !item.LayoutSection)
									{
										TreeListNode childrenNode = this.treeList.AppendNode(item.Id, rootNode);
										childrenNode["Index"] = item.Index;
										childrenNode["Caption"] = item.Nazev();
										childrenNode["Agenda"] = item.IdAgenda;
										childrenNode["IconIdx"] = item.ImageIndexBase;
										childrenNode["Root"] = false;
									}
								}
							}
							else
							{
								// Only groups 102 and 103 fill this list: 102 takes draw items,
								// and 103 takes agenda items in the order NavigatorAgendaLastSort
								// chooses.
								List<NavigatorItem> items = null;

								if (this.idGroup == 102)
								{
									items = Navigator.Items.Where(
										item => item.IdGroup == 102
										&& item.Type == NavigatorItemType.Draws)
										.ToList();
								}
								else if (this.idGroup == 103)
								{
									switch (NavigatorAgendaLastSort)
									{
										case NavigatorAgendaLastSortType.ByMane:
											items = Navigator.Items.Where(
												item => item.IdGroup == this.idGroup &&
												item.Type == NavigatorItemType.Agenda)
												.OrderBy(item => item.Nazev()).ToList();
											break;
										case NavigatorAgendaLastSortType.ByTime:
											items = Navigator.Items.Where(
												item => item.IdGroup == this.idGroup &&
												item.Type == NavigatorItemType.Agenda)
												.OrderByDescending(item => item.ChangeTime).ToList();
											break;
										// The items with the largest Pocet come first, and equal
										// counts fall back to name order.
										case NavigatorAgendaLastSortType.ByObjects:
											items = Navigator.Items.Where(
												item => item.IdGroup == this.idGroup &&
												item.Type == NavigatorItemType.Agenda)
												.OrderByDescending(item => item.Pocet).ThenBy(item => item.Nazev()).ToList();
											break;
									}
								}

								foreach (NavigatorItem item in items)
								{
									if (IsAspPanel(item) && (item.IdGroup == group.IdGroup) && !item.LayoutSection)
									{
										// Appended without a parent, so in this mode the tree is a
										// flat list.
										TreeListNode childrenNode = this.treeList.AppendNode(item.Id);
										childrenNode["Index"] = item.Index;
										childrenNode["Caption"] = item.Nazev();
										childrenNode["Agenda"] = item.IdAgenda;
										childrenNode["IconIdx"] = item.ImageIndexBase;
										childrenNode["Root"] = false;
									}
								}
							}
						}
					}
				}
			}

			// Removes any earlier children so that only the newly built tree is rendered.
			this.Controls.Clear();
			this.Controls.Add(this.treeList);

			// Loads a layout stored earlier only when one exists; the empty default from the
			// ClientLayout getter is not used here.
			if (this.clientLayout != null)
			{
				this.treeList.LoadClientLayout(this.clientLayout);
			}

			base.OnLoad(e);
		}

		/// <summary>
		/// An agenda's list item is a web panel only where the web holds an agenda for its code;
		/// the navigator lists the agendas of both clients.
		/// </summary>
		private static bool IsAspPanel(NavigatorItem item)
		{
			return item.ViewType == NavigatorItemViewType.ASP_panel && item.IdAgenda.HasValue
				&& WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)item.IdAgenda.Value) != null;
		}

		private void CreateTreeList()
		{
			// The client instance name equals the ID, so client script reaches the tree under the
			// fixed name treeNavig.
			this.treeList.ID = "treeNavig";
			this.treeList.ClientInstanceName = this.treeList.ID;
			this.treeList.CssClass = "navigtree";
			this.treeList.Width = Unit.Percentage(100);
			this.treeList.Settings.ShowColumnHeaders = false;
			this.treeList.SettingsBehavior.DisablePartialUpdate = false;
			this.treeList.SettingsText.LoadingPanelText = WebResourceManager.GetString("Web_Loading");
			this.treeList.SettingsLoadingPanel.ShowImage = false;
			this.treeList.Styles.AlternatingNode.Enabled = DevExpress.Web.ASPxClasses.DefaultBoolean.False;

			TreeListTextColumn captionColumn = new TreeListTextColumn();
			captionColumn.FieldName = "Caption";
			// The caption column does not HTML-encode its text.
			captionColumn.PropertiesEdit.EncodeHtml = false;
			this.treeList.Columns.Add(captionColumn);

			// Hidden column whose only job is to sort nodes by item Index in ascending order.
			TreeListTextColumn orderingColumn = new TreeListTextColumn();
			orderingColumn.FieldName = "Index";
			orderingColumn.Visible = false;
			this.treeList.Columns.Add(orderingColumn);

			this.treeList.SortBy(this.treeList.Columns["Index"] as TreeListDataColumn, DevExpress.Data.ColumnSortOrder.Ascending);

			// Expanded nodes are stored in a cookie named naviglayout, so they persist from one
			// request to the next.
			this.treeList.SettingsCookies.Enabled = true;
			this.treeList.SettingsCookies.StoreExpandedNodes = true;
			this.treeList.SettingsCookies.CookiesID = "naviglayout";
			this.treeList.ClientLayout += new DevExpress.Web.ASPxClasses.ASPxClientLayoutHandler(treeList_ClientLayout);

			this.treeList.Styles.Cell.Paddings.Padding = (Unit)1;
		}

		/// <summary>
		/// In Loading mode this reads the stored layout, which is an empty array if none is stored;
		/// in any other mode it saves the tree's current layout back into ClientLayout.
		/// </summary>
		void treeList_ClientLayout(object sender, DevExpress.Web.ASPxClasses.ASPxClientLayoutArgs e)
		{
			if (e.LayoutMode == DevExpress.Web.ASPxClasses.ClientLayoutMode.Loading)
			{
				this.treeList.LoadClientLayout(this.ClientLayout);
			}
			else
			{
				this.ClientLayout = this.treeList.SaveClientLayout();
			}
		}
	}

	/// <summary>
	/// Cell template that renders each node as a small table holding an icon image and a link, both
	/// filled during data binding from the node fields NavigatorTree sets.
	/// </summary>
	public class NavigatorTreeItemTemplate : ITemplate
	{
		public NavigatorTreeItemTemplate()
		{
		}

		void ITemplate.InstantiateIn(Control container)
		{
			container.Controls.Add(new LiteralControl("<table class=\"ti-item\"><tr><td class=\"ti-icon\">"));

			HtmlImage icon = new HtmlImage();
			icon.ID = "iIcon";
			icon.DataBinding += new EventHandler(icon_DataBinding);
			container.Controls.Add(icon);

			container.Controls.Add(new LiteralControl("</td><td class=\"ti-capt\">"));

			HtmlAnchor anchor = new HtmlAnchor();
			anchor.ID = "aNavig";
			anchor.DataBinding += new EventHandler(anchor_DataBinding);
			container.Controls.Add(anchor);

			container.Controls.Add(new LiteralControl("</a></td></tr></table>"));
		}

		void icon_DataBinding(object sender, EventArgs e)
		{
			HtmlImage icon = (HtmlImage)sender;
			TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)icon.NamingContainer;

			object idx = container.GetValue("IconIdx");
			// A source is set only when IconIdx is an int; the file name comes from
			// WebResourceManager and is placed under the small icons folder.
			if (idx is int)
			{
				icon.Src = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((int)idx);
			}
		}

		void anchor_DataBinding(object sender, EventArgs e)
		{
			HtmlAnchor anchor = (HtmlAnchor)sender;
			TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)anchor.NamingContainer;

			object agendaID = container.GetValue("Agenda");
			// Only item nodes carry an int agenda code; root nodes skip this block.
			if (agendaID is int)
			{
				Agenda agenda = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)(int)agendaID);

				string showAgendaUrl = "";
				if (agenda != null)
				{
					showAgendaUrl = agenda.UrlShowAgenda();
				}
				if (!String.IsNullOrEmpty(showAgendaUrl))
				{
					anchor.HRef = showAgendaUrl;
				}
				else
				{
					// Falls back to the agenda page when the agenda has no URL of its own.
					anchor.HRef = "~/AgendaPage.aspx?ida=" + agendaID.ToString();
				}
			}

			object root = container.GetValue("Root");
			// Root nodes get a script link with their node key, which overrides any agenda link
			// set above.
			if ((root is bool) && ((bool)root))
			{
				anchor.HRef = String.Format("javascript: NavigExpCol('{0}')", container.NodeKey);
			}

			anchor.InnerText = (string)container.GetValue("Caption");
		}
	}
}
