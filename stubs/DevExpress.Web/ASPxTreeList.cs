// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: a tree list built from its data source (key and parent fields) or from appended
// nodes, rendered as an HTML table with expand links, selection check boxes, cell templates and
// node editing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList.Internal;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxTreeList.Internal
{
	/// <summary>What a cell template gets as its DataItem: the node's data object.</summary>
	public class TreeListDataItem
	{
		private readonly TreeListNode node;
		internal TreeListDataItem(TreeListNode node) { this.node = node; }
		public object GetDataObject() { return node.DataItem; }
	}
}

namespace DevExpress.Web.ASPxTreeList
{
	public enum TreeListPagerMode { ShowAllNodes, ShowPager }
	public enum TreeListRowKind { Header, Data, EditForm, Footer }
	public enum TreeListEditMode { Inline, EditForm }

	public class TreeListSettingsPager
	{
		public int PageSize { get; set; } = 10;
		public TreeListPagerMode Mode { get; set; }
	}

	public class TreeListSettingsSelection
	{
		public bool Enabled { get; set; }
	}

	public class TreeListSettingsEditing
	{
		/// <summary>
		/// Mode is stored but never read: every edit in this stub is inline, in the node's own row.
		/// In DevExpress, the EditForm mode shows the editors in a separate edit form row.
		/// </summary>
		public TreeListEditMode Mode { get; set; }
	}

	/// <summary>
	/// These settings are only stored. This stub reads and writes no cookie, unlike DevExpress,
	/// which keeps the tree list's layout in a cookie when Enabled is set, including the expanded
	/// nodes when StoreExpandedNodes is set.
	/// </summary>
	public class TreeListSettingsCookies
	{
		public bool Enabled { get; set; }
		public bool StoreExpandedNodes { get; set; }
		public string CookiesID { get; set; }
	}

	public class TreeListSettingsText
	{
		public string LoadingPanelText { get; set; }
	}

	/// <summary>
	/// Never read: this stub shows no loading panel, because each action is a full post-back.
	/// DevExpress shows its loading panel while a callback runs, with this text and image setting.
	/// </summary>
	public class TreeListSettingsLoadingPanel
	{
		public bool ShowImage { get; set; }
	}

	public class TreeListTemplates
	{
		public ITemplate DataCell { get; set; }
	}

	public class TreeListColumn : WebColumnBase
	{
	}

	public class TreeListDataColumn : TreeListColumn
	{
		public TreeListDataColumn() { }
		public TreeListDataColumn(string fieldName) { FieldName = fieldName; }
		public string FieldName { get; set; }
		public bool ReadOnly { get; set; }
		/// <summary>
		/// This value is only kept in view state: the stub's header cells are plain text with no
		/// sort links, so the order changes only through SortBy. In DevExpress, a header click
		/// sorts a column that allows sorting.
		/// </summary>
		public DefaultBoolean AllowSort { get; set; }
		public ITemplate DataCellTemplate { get; set; }
		/// <summary>A template of the markup binds two-way: its Bind fields are the edited node's new values.</summary>
		[TemplateContainer(typeof(TreeListDataCellTemplateContainer), System.ComponentModel.BindingDirection.TwoWay)]
		public ITemplate EditCellTemplate { get; set; }
		internal virtual EditPropertiesBase Properties { get { return null; } }
	}

	public class TreeListTextColumn : TreeListDataColumn
	{
		private readonly TextBoxProperties propertiesEdit = new TextBoxProperties();
		public TextBoxProperties PropertiesEdit { get { return propertiesEdit; } }
		internal override EditPropertiesBase Properties { get { return propertiesEdit; } }
	}

	public class TreeListComboBoxColumn : TreeListDataColumn
	{
		private readonly ComboBoxProperties propertiesComboBox = new ComboBoxProperties();
		public ComboBoxProperties PropertiesComboBox { get { return propertiesComboBox; } }
		internal override EditPropertiesBase Properties { get { return propertiesComboBox; } }
	}

	/// <summary>The column of selection check boxes and edit commands.</summary>
	public class TreeListCommandColumn : TreeListColumn
	{
		private readonly CommandColumnButtons buttons = new CommandColumnButtons();
		public ButtonType ButtonType { get { return buttons.ButtonType; } set { buttons.ButtonType = value; } }
		public CommandColumnButton EditButton { get { return buttons.EditButton; } }
		public CommandColumnButton UpdateButton { get { return buttons.UpdateButton; } }
		public CommandColumnButton CancelButton { get { return buttons.CancelButton; } }
	}

	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		/// <summary>A column found by its name, field name or caption.</summary>
		public TreeListColumn this[string name]
		{
			get
			{
				return this.FirstOrDefault(c => c.Name == name)
					?? this.FirstOrDefault(c => c is TreeListDataColumn && ((TreeListDataColumn)c).FieldName == name)
					?? this.FirstOrDefault(c => c.Caption == name);
			}
		}
	}

	/// <summary>A node: its key, data item (or values set by field name), parent and children.</summary>
	public class TreeListNode
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();
		private readonly List<TreeListNode> childNodes = new List<TreeListNode>();

		internal TreeListNode(ASPxTreeList treeList, string key, object dataItem, TreeListNode parent)
		{
			TreeList = treeList;
			Key = key;
			DataItem = dataItem;
			ParentNode = parent;
			if (parent != null)
				parent.childNodes.Add(this);
		}

		internal ASPxTreeList TreeList { get; private set; }
		public string Key { get; private set; }
		public object DataItem { get; private set; }
		public TreeListNode ParentNode { get; private set; }
		public IList<TreeListNode> ChildNodes { get { return childNodes; } }
		public bool HasChildren { get { return childNodes.Count > 0; } }
		public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

		public object this[string fieldName]
		{
			get { return GetValue(fieldName); }
			set { values[fieldName] = value; }
		}

		public object GetValue(string fieldName)
		{
			object value;
			return values.TryGetValue(fieldName, out value) ? value : DataFields.Get(DataItem, fieldName);
		}

		public bool Expanded
		{
			get { return TreeList.ExpandedKeys.Contains(Key); }
			set
			{
				TreeList.ExpandedKeys.Remove(Key);
				if (value)
					TreeList.ExpandedKeys.Add(Key);
				TreeList.NodesChanged();
			}
		}

		public bool Selected
		{
			get { return TreeList.SelectedKeys.Contains(Key); }
			set
			{
				TreeList.SelectedKeys.Remove(Key);
				if (value)
					TreeList.SelectedKeys.Add(Key);
			}
		}
	}

	public class TreeListDataCellTemplateContainer : Control, INamingContainer, IDataItemContainer
	{
		private readonly TreeListNode node;

		internal TreeListDataCellTemplateContainer(TreeListNode node, TreeListDataColumn column)
		{
			this.node = node;
			Column = column;
			DataItem = new TreeListDataItem(node);
		}

		public TreeListDataColumn Column { get; private set; }
		public object DataItem { get; private set; }
		public string NodeKey { get { return node.Key; } }
		public int Level { get { return node.Level; } }
		public object GetValue(string fieldName) { return node.GetValue(fieldName); }
		// a markup template's Eval and Bind read the node's data object
		object IDataItemContainer.DataItem { get { return node.DataItem; } }
		int IDataItemContainer.DataItemIndex { get { return 0; } }
		int IDataItemContainer.DisplayIndex { get { return 0; } }
	}

	public class TreeListHtmlRowEventArgs : EventArgs
	{
		private readonly TreeListNode node;

		internal TreeListHtmlRowEventArgs(TreeListNode node, TableRow row, TreeListRowKind rowKind)
		{
			this.node = node;
			Row = row;
			RowKind = rowKind;
		}

		public TableRow Row { get; private set; }
		public TreeListRowKind RowKind { get; private set; }
		public string NodeKey { get { return node == null ? null : node.Key; } }
		/// <summary>The number of indent cells before the first data cell of the row.</summary>
		public int Level { get { return node == null ? 0 : node.Level; } }
		public object GetValue(string fieldName) { return node == null ? null : node.GetValue(fieldName); }
	}

	public delegate void TreeListHtmlRowEventHandler(object sender, TreeListHtmlRowEventArgs e);

	/// <summary>
	/// The tree list. Nodes come from DataSource (KeyFieldName, ParentFieldName, RootValue) or from
	/// AppendNode; the expanded, selected and focused node keys and the edited node are kept in view
	/// state. A row has one indent cell per level (the last one holds the expand link), then the data
	/// cells. Post-back arguments: EXP|key, FOCUS|key, PAGE|n, EDIT|key, UPDATE, CANCEL.
	/// </summary>
	public class ASPxTreeList : ASPxWebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
	{
		private readonly TreeListColumnCollection columns = new TreeListColumnCollection();
		private readonly CommonSettings settings = new CommonSettings();
		private readonly CommonSettingsBehavior settingsBehavior = new CommonSettingsBehavior();
		private readonly SettingsCustomizationWindow settingsCustomizationWindow = new SettingsCustomizationWindow();
		private readonly TreeListSettingsCookies settingsCookies = new TreeListSettingsCookies();
		private readonly TreeListSettingsEditing settingsEditing = new TreeListSettingsEditing();
		private readonly TreeListSettingsLoadingPanel settingsLoadingPanel = new TreeListSettingsLoadingPanel();
		private readonly TreeListSettingsPager settingsPager = new TreeListSettingsPager();
		private readonly TreeListSettingsSelection settingsSelection = new TreeListSettingsSelection();
		private readonly TreeListSettingsText settingsText = new TreeListSettingsText();
		private readonly CommonStyles styles = new CommonStyles();
		private readonly TreeListTemplates templates = new TreeListTemplates();
		private TreeListNode root;
		private TreeListDataColumn sortColumn;
		private ColumnSortOrder sortOrder;
		private List<KeyValuePair<TreeListNode, TableRow>> rows;
		private NameValueCollection postedEditValues;
		private string postedEditKey;
		private LiteralControl editError;
		private readonly Dictionary<TreeListDataColumn, Control> editContainers = new Dictionary<TreeListDataColumn, Control>();

		public ASPxTreeList()
		{
			root = new TreeListNode(this, null, null, null);
		}

		public event TreeListHtmlRowEventHandler HtmlRowPrepared;
		public event ASPxClientLayoutHandler ClientLayout;
		public event ASPxDataUpdatedEventHandler NodeUpdated;
		/// <summary>A click on a row focused another node (the post-back that a row click sends).</summary>
		public event EventHandler FocusedNodeChanged;

		public TreeListColumnCollection Columns { get { return columns; } }
		public CommonSettings Settings { get { return settings; } }
		public CommonSettingsBehavior SettingsBehavior { get { return settingsBehavior; } }
		public SettingsCustomizationWindow SettingsCustomizationWindow { get { return settingsCustomizationWindow; } }
		public TreeListSettingsCookies SettingsCookies { get { return settingsCookies; } }
		public TreeListSettingsEditing SettingsEditing { get { return settingsEditing; } }
		public TreeListSettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel; } }
		public TreeListSettingsPager SettingsPager { get { return settingsPager; } }
		public TreeListSettingsSelection SettingsSelection { get { return settingsSelection; } }
		public TreeListSettingsText SettingsText { get { return settingsText; } }
		public CommonStyles Styles { get { return styles; } }
		public TreeListTemplates Templates { get { return templates; } }
		public object DataSource { get; set; }
		public string KeyFieldName { get; set; }
		public string ParentFieldName { get; set; }
		public object RootValue { get; set; }

		private List<string> KeyList(string name)
		{
			List<string> keys = (List<string>)ViewState[name];
			if (keys == null)
				ViewState[name] = keys = new List<string>();
			return keys;
		}

		internal List<string> ExpandedKeys { get { return KeyList("ExpandedKeys"); } }
		internal List<string> SelectedKeys { get { return KeyList("SelectedKeys"); } }

		private string EditingNodeKey
		{
			get { return (string)ViewState["EditingNodeKey"]; }
			set { ViewState["EditingNodeKey"] = value; }
		}

		public int PageIndex
		{
			get { object o = ViewState["PageIndex"]; return o == null ? 0 : (int)o; }
			set { ViewState["PageIndex"] = value; }
		}

		public TreeListNode FocusedNode
		{
			get { string key = (string)ViewState["FocusedKey"]; return key == null ? null : FindNodeByKeyValue(key); }
		}

		public TreeListNode AppendNode(object keyObject)
		{
			return AppendNode(keyObject, null);
		}

		public TreeListNode AppendNode(object keyObject, TreeListNode parentNode)
		{
			ChildControlsCreated = false;
			return new TreeListNode(this, DataFields.Key(keyObject), null, parentNode ?? root);
		}

		/// <summary>Builds the nodes from DataSource: a node whose parent value is RootValue (or no node's key) is a root.</summary>
		public override void DataBind()
		{
			OnDataBinding(EventArgs.Empty);
			IEnumerable source = DataSource as IEnumerable;
			if (source != null)
			{
				root = new TreeListNode(this, null, null, null);
				List<object> items = source.Cast<object>().ToList();
				Dictionary<string, object> byKey = new Dictionary<string, object>();
				foreach (object item in items)
					byKey[DataFields.Key(DataFields.Get(item, KeyFieldName))] = item;
				Dictionary<string, TreeListNode> nodes = new Dictionary<string, TreeListNode>();
				foreach (object item in items)
					AddNode(item, byKey, nodes, new HashSet<string>());
			}
			if (settingsBehavior.AutoExpandAllNodes)
				ExpandAll();
			ChildControlsCreated = false;
			EnsureChildControls();
		}

		private TreeListNode AddNode(object item, Dictionary<string, object> byKey, Dictionary<string, TreeListNode> nodes, HashSet<string> path)
		{
			string key = DataFields.Key(DataFields.Get(item, KeyFieldName));
			TreeListNode node;
			if (nodes.TryGetValue(key, out node))
				return node;
			path.Add(key);
			object parentValue = string.IsNullOrEmpty(ParentFieldName) ? null : DataFields.Get(item, ParentFieldName);
			string parentKey = DataFields.Key(parentValue);
			TreeListNode parent = root;
			if (parentValue != null && parentValue != DBNull.Value && !Equals(parentValue, RootValue) && byKey.ContainsKey(parentKey) && !path.Contains(parentKey))
				parent = AddNode(byKey[parentKey], byKey, nodes, path);
			node = new TreeListNode(this, key, item, parent);
			nodes[key] = node;
			return node;
		}

		private IEnumerable<TreeListNode> AllNodes(TreeListNode parent)
		{
			foreach (TreeListNode node in Sorted(parent.ChildNodes))
			{
				yield return node;
				foreach (TreeListNode child in AllNodes(node))
					yield return child;
			}
		}

		private IEnumerable<TreeListNode> Sorted(IEnumerable<TreeListNode> nodes)
		{
			if (sortColumn == null || sortOrder == ColumnSortOrder.None)
				return nodes;
			Func<TreeListNode, object> value = n => n.GetValue(sortColumn.FieldName);
			return sortOrder == ColumnSortOrder.Descending ? nodes.OrderByDescending(value, Comparer<object>.Default) : nodes.OrderBy(value, Comparer<object>.Default);
		}

		public ICollection<TreeListNode> GetAllNodes()
		{
			return AllNodes(root).ToList();
		}

		public List<TreeListNode> GetSelectedNodes()
		{
			return AllNodes(root).Where(n => n.Selected).ToList();
		}

		public TreeListNode FindNodeByKeyValue(string keyValue)
		{
			return AllNodes(root).FirstOrDefault(n => n.Key == keyValue);
		}

		public void SortBy(TreeListDataColumn column, ColumnSortOrder order)
		{
			sortColumn = column;
			sortOrder = order;
			ChildControlsCreated = false;
		}

		/// <summary>The shown rows are built again (a node was expanded or collapsed).</summary>
		internal void NodesChanged()
		{
			if (!ChildControlsCreated)
				return;
			ChildControlsCreated = false;
			EnsureChildControls();
		}

		public void ExpandAll()
		{
			foreach (TreeListNode node in AllNodes(root))
				if (!ExpandedKeys.Contains(node.Key))
					ExpandedKeys.Add(node.Key);
			NodesChanged();
		}

		public void CollapseAll()
		{
			ExpandedKeys.Clear();
			NodesChanged();
		}

		/// <summary>Expands the nodes above the given level (1 = the roots).</summary>
		public void ExpandToLevel(int level)
		{
			ExpandedKeys.Clear();
			foreach (TreeListNode node in AllNodes(root))
				if (node.Level < level)
					ExpandedKeys.Add(node.Key);
			NodesChanged();
		}

		/// <summary>The layout: the expanded node keys.</summary>
		public byte[] SaveClientLayout()
		{
			return Encoding.UTF8.GetBytes(string.Join("\n", ExpandedKeys));
		}

		public void LoadClientLayout(byte[] layoutData)
		{
			if (layoutData == null || layoutData.Length == 0)
				return;
			ExpandedKeys.Clear();
			ExpandedKeys.AddRange(Encoding.UTF8.GetString(layoutData).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			ChildControlsCreated = false;
		}

		private IEnumerable<TreeListDataColumn> VisibleDataColumns
		{
			get { return VisibleColumns.OfType<TreeListDataColumn>(); }
		}

		private List<TreeListColumn> VisibleColumns
		{
			get { return columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
		}

		/// <summary>The nodes shown: the roots of the current page and the children of expanded nodes.</summary>
		private IEnumerable<TreeListNode> ShownNodes()
		{
			IEnumerable<TreeListNode> roots = Sorted(root.ChildNodes);
			if (settingsPager.Mode == TreeListPagerMode.ShowPager && settingsPager.PageSize > 0)
				roots = roots.Skip(PageIndex * settingsPager.PageSize).Take(settingsPager.PageSize);
			return roots.SelectMany(Shown);
		}

		private IEnumerable<TreeListNode> Shown(TreeListNode node)
		{
			yield return node;
			if (node.Expanded)
				foreach (TreeListNode child in Sorted(node.ChildNodes).SelectMany(Shown))
					yield return child;
		}

		/// <summary>Builds the table rows as controls, with the cell templates in their cells.</summary>
		protected override void CreateChildControls()
		{
			Controls.Clear();
			editContainers.Clear();
			rows = new List<KeyValuePair<TreeListNode, TableRow>>();
			Table table = new Table { CellSpacing = 0, CssClass = "dxtlTable" };
			table.Style[HtmlTextWriterStyle.Width] = "100%";
			Controls.Add(table);
			int depth = Math.Max(1, AllNodes(root).Select(n => n.Level).DefaultIfEmpty(1).Max());
			if (settings.ShowColumnHeaders)
			{
				TableRow header = new TableRow();
				header.Cells.Add(new TableHeaderCell { ColumnSpan = depth });
				foreach (TreeListColumn column in VisibleColumns)
				{
					TableHeaderCell cell = new TableHeaderCell { Text = System.Web.HttpUtility.HtmlEncode(column.Caption ?? (column as TreeListDataColumn)?.FieldName ?? ""), ToolTip = column.ToolTip };
					cell.ApplyStyle(column.HeaderStyle);
					header.Cells.Add(cell);
				}
				table.Rows.Add(header);
				rows.Add(new KeyValuePair<TreeListNode, TableRow>(null, header));
			}
			foreach (TreeListNode node in ShownNodes())
			{
				// The row and its cells join the page before the cell templates are bound, so the view and
				// control state that their editors load on joining comes before the bound values, not after.
				TableRow row = new TableRow();
				table.Rows.Add(row);
				for (int level = 1; level <= node.Level; level++)
				{
					TableCell indent = new TableCell();
					indent.Style[HtmlTextWriterStyle.Width] = "16px";
					if (level == node.Level && node.HasChildren)
						indent.Controls.Add(new HyperLink { Text = node.Expanded ? "&minus;" : "+", NavigateUrl = Page == null ? "" : Page.ClientScript.GetPostBackClientHyperlink(this, "EXP|" + node.Key) });
					if (level == node.Level && settingsSelection.Enabled)
						indent.Controls.Add(new LiteralControl(string.Format("<input type=\"checkbox\" name=\"{0}$S\" value=\"{1}\"{2} data-fields=\"{3}\" />",
							UniqueID, System.Web.HttpUtility.HtmlAttributeEncode(node.Key), node.Selected ? " checked=\"checked\"" : "",
							System.Web.HttpUtility.HtmlAttributeEncode(CellWriter.ItemFields(node.DataItem)))));
					row.Cells.Add(indent);
				}
				bool editing = node.Key == EditingNodeKey;
				TableCell first = null;
				foreach (TreeListColumn column in VisibleColumns)
				{
					TableCell cell = new TableCell();
					cell.ApplyStyle(editing ? column.EditCellStyle : column.CellStyle);
					if (first == null)
					{
						first = cell;
						cell.ColumnSpan = depth - node.Level + 1;
					}
					row.Cells.Add(cell);
					FillCell(cell, node, column, editing);
				}
				if (settingsBehavior.AllowFocusedRow && Page != null)
					row.Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(this, "FOCUS|" + node.Key);
				rows.Add(new KeyValuePair<TreeListNode, TableRow>(node, row));
			}
		}

		private void FillCell(TableCell cell, TreeListNode node, TreeListColumn column, bool editing)
		{
			TreeListDataColumn dataColumn = column as TreeListDataColumn;
			if (dataColumn == null)
			{
				TreeListCommandColumn command = column as TreeListCommandColumn;
				// Edit, update and cancel buttons appear only while NodeUpdated has a handler. In
				// DevExpress, the command column shows its EditButton whenever that button is
				// visible, whether or not an update handler is attached.
				if (NodeUpdated != null && Page != null && command != null)
					cell.Controls.Add(new LiteralControl(editing
						? command.UpdateButton.Html(this, command.ButtonType, "UPDATE") + command.CancelButton.Html(this, command.ButtonType, "CANCEL")
						: command.EditButton.Visible ? command.EditButton.Html(this, command.ButtonType, "EDIT|" + node.Key) : ""));
				if (editing)
					cell.Controls.Add(editError = new LiteralControl());
				return;
			}
			ITemplate template = editing && dataColumn.EditCellTemplate != null ? dataColumn.EditCellTemplate : dataColumn.DataCellTemplate ?? templates.DataCell;
			if (editing && dataColumn.EditCellTemplate == null && !dataColumn.ReadOnly && !string.IsNullOrEmpty(dataColumn.FieldName))
			{
				System.IO.StringWriter html = new System.IO.StringWriter();
				object edited = node.GetValue(dataColumn.FieldName);
				string name = UniqueID + "$E$" + dataColumn.FieldName;
				CellWriter.Editor(new HtmlTextWriter(html), name, edited, node.Key == postedEditKey ? Page.Request.Form[name] : null, dataColumn.Properties, edited == null);
				cell.Controls.Add(new LiteralControl(html.ToString()));
				return;
			}
			if (template != null)
			{
				TreeListDataCellTemplateContainer container = new TreeListDataCellTemplateContainer(node, dataColumn) { ID = "C" + columns.IndexOf(column) + "_" + rows.Count };
				cell.Controls.Add(container);
				template.InstantiateIn(container);
				if (editing)
					editContainers[dataColumn] = container;
				// the edit row that the posted page showed keeps the posted values of its editors
				if (!editing || node.Key != postedEditKey || !(template is IBindableTemplate))
					container.DataBind();
				return;
			}
			object value = string.IsNullOrEmpty(dataColumn.FieldName) ? null : node.GetValue(dataColumn.FieldName);
			string text = dataColumn.Properties != null ? dataColumn.Properties.FormatValue(value) : value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
			cell.Text = CellWriter.Text(text, dataColumn.Properties == null || dataColumn.Properties.EncodeHtml);
		}

		// Columns made in code are kept in view state, so that on a post-back they stand again before
		// Load; templates are not kept (the page sets them again).
		protected override object SaveViewState()
		{
			ArrayList saved = new ArrayList();
			foreach (TreeListColumn c in columns)
			{
				TreeListDataColumn d = c as TreeListDataColumn;
				TreeListComboBoxColumn combo = c as TreeListComboBoxColumn;
				saved.Add(new object[] { c.GetType().AssemblyQualifiedName, c.Name, c.Caption, c.ToolTip, c.Visible, c.VisibleIndex, c.Width.ToString(CultureInfo.InvariantCulture),
					d == null ? null : d.FieldName, d != null && d.ReadOnly, d == null ? 0 : (int)d.AllowSort,
					combo == null ? null : combo.PropertiesComboBox.Items.Select(i => new object[] { i.Text, i.Value, i.ImageUrl }).ToArray() });
			}
			return new Pair(base.SaveViewState(), saved);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			postedEditKey = EditingNodeKey;
			if (columns.Count > 0 || state.Second == null)
				return;
			foreach (object[] v in (ArrayList)state.Second)
			{
				TreeListColumn c = (TreeListColumn)Activator.CreateInstance(Type.GetType((string)v[0]));
				c.Name = (string)v[1]; c.Caption = (string)v[2]; c.ToolTip = (string)v[3]; c.Visible = (bool)v[4]; c.VisibleIndex = (int)v[5];
				c.Width = Unit.Parse((string)v[6], CultureInfo.InvariantCulture);
				TreeListDataColumn d = c as TreeListDataColumn;
				if (d != null)
				{
					d.FieldName = (string)v[7]; d.ReadOnly = (bool)v[8]; d.AllowSort = (DefaultBoolean)(int)v[9];
				}
				if (c is TreeListComboBoxColumn)
					foreach (object[] i in (object[])v[10])
						((TreeListComboBoxColumn)c).PropertiesComboBox.Items.Add((string)i[0], i[1], (string)i[2]);
				columns.Add(c);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			if (DataSource != null && root.ChildNodes.Count == 0)
				DataBind();
			if (ClientLayout != null)
			{
				ASPxClientLayoutArgs args = new ASPxClientLayoutArgs(Page.IsPostBack ? ClientLayoutMode.Saving : ClientLayoutMode.Loading, Page.IsPostBack ? SaveClientLayout() : null);
				ClientLayout(this, args);
				if (!Page.IsPostBack && args.LayoutData != null)
					LoadClientLayout(args.LayoutData);
			}
			EnsureChildControls();
			Page.RegisterRequiresPostBack(this);
			base.OnPreRender(e);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (postCollection[UniqueID + "$R"] == null)
				return false;
			if (settingsSelection.Enabled)
			{
				foreach (string key in postCollection[UniqueID + "$R"].Split(new[] { '\u001f' }, StringSplitOptions.RemoveEmptyEntries))
					SelectedKeys.Remove(key);
				SelectedKeys.AddRange((postCollection.GetValues(UniqueID + "$S") ?? new string[0]).Where(k => !SelectedKeys.Contains(k)));
			}
			postedEditValues = postCollection;
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			string[] part = (eventArgument ?? "").Split(new[] { '|' }, 2);
			TreeListNode node = part.Length > 1 ? FindNodeByKeyValue(part[1]) : null;
			switch (part[0])
			{
				case "EXP":
					if (node != null)
						node.Expanded = !node.Expanded;
					break;
				case "FOCUS":
					bool changed = (string)ViewState["FocusedKey"] != part[1];
					ViewState["FocusedKey"] = part[1];
					if (changed && FocusedNodeChanged != null)
						FocusedNodeChanged(this, EventArgs.Empty);
					break;
				case "PAGE":
					PageIndex = int.Parse(part[1], CultureInfo.InvariantCulture);
					break;
				case "EDIT":
					EditingNodeKey = part[1];
					break;
				case "CANCEL":
					EditingNodeKey = null;
					break;
				case "UPDATE":
					// a refused edit keeps its row as posted, with the message
					if (!UpdateEdit())
						return;
					break;
			}
			ChildControlsCreated = false;
		}

		/// <summary>Reads the edited node's inputs and raises NodeUpdated with its key, old and new values; false where an input is invalid.</summary>
		private bool UpdateEdit()
		{
			TreeListNode node = EditingNodeKey == null ? null : FindNodeByKeyValue(EditingNodeKey);
			if (node == null || postedEditValues == null)
				return true;
			OrderedDictionary keys = new OrderedDictionary(), oldValues = new OrderedDictionary(), newValues = new OrderedDictionary();
			keys[KeyFieldName ?? "Key"] = node.GetValue(KeyFieldName) ?? node.Key;
			List<string> errors = new List<string>();
			foreach (TreeListDataColumn column in VisibleDataColumns.Where(c => !c.ReadOnly && !string.IsNullOrEmpty(c.FieldName)))
			{
				string posted = postedEditValues[UniqueID + "$E$" + column.FieldName];
				if (posted == null)
					continue;
				object old = node.GetValue(column.FieldName), value;
				oldValues[column.FieldName] = old;
				errors.Add(CellWriter.EditError(column.Caption ?? column.FieldName, CellWriter.EditValue(posted,
					DataFields.FieldType(node.DataItem, column.FieldName) ?? (old == null ? null : old.GetType()), column.Properties, out value), value, column.Properties));
				newValues[column.FieldName] = value;
			}
			foreach (KeyValuePair<TreeListDataColumn, Control> edit in editContainers.Where(e => e.Key.EditCellTemplate is IBindableTemplate))
				foreach (DictionaryEntry entry in ((IBindableTemplate)edit.Key.EditCellTemplate).ExtractValues(edit.Value))
				{
					oldValues[entry.Key] = node.GetValue((string)entry.Key);
					newValues[entry.Key] = entry.Value;
				}
			errors.RemoveAll(error => error == null);
			if (errors.Count > 0)
			{
				editError.Text = "<div style=\"color:red\">" + System.Web.HttpUtility.HtmlEncode(string.Join(" ", errors)) + "</div>";
				return false;
			}
			EditingNodeKey = null;
			if (NodeUpdated != null)
				NodeUpdated(this, new ASPxDataUpdatedEventArgs(keys, oldValues, newValues));
			return true;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			EnsureChildControls();
			if (HtmlRowPrepared != null)
				foreach (KeyValuePair<TreeListNode, TableRow> row in rows)
					HtmlRowPrepared(this, new TreeListHtmlRowEventArgs(row.Key, row.Value, row.Key == null ? TreeListRowKind.Header : TreeListRowKind.Data));
			base.Render(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			StringBuilder shown = new StringBuilder();
			foreach (KeyValuePair<TreeListNode, TableRow> row in rows.Where(r => r.Key != null))
				shown.Append(row.Key.Key).Append('\u001f');
			CellWriter.Input(writer, "hidden", UniqueID + "$R", shown.ToString(), false);
			int roots = root.ChildNodes.Count;
			if (settingsPager.Mode != TreeListPagerMode.ShowPager || settingsPager.PageSize <= 0 || roots <= settingsPager.PageSize)
				return;
			for (int p = 0; p * settingsPager.PageSize < roots; p++)
			{
				if (p == PageIndex)
					writer.Write("<b>" + (p + 1) + "</b> ");
				else
					CellWriter.Link(writer, Page.ClientScript.GetPostBackClientHyperlink(this, "PAGE|" + p), (p + 1).ToString(CultureInfo.InvariantCulture));
				writer.Write(" ");
			}
		}

		/// <summary>The shown rows with each data column's text, for the exporter.</summary>
		internal IEnumerable<KeyValuePair<TreeListNode, List<object>>> ExportRows(bool expandAll)
		{
			IEnumerable<TreeListNode> nodes = expandAll ? AllNodes(root) : ShownNodes();
			foreach (TreeListNode node in nodes)
				yield return new KeyValuePair<TreeListNode, List<object>>(node, VisibleDataColumns.Select(c => string.IsNullOrEmpty(c.FieldName) ? null : node.GetValue(c.FieldName)).ToList());
		}

		internal List<TreeListDataColumn> ExportColumns { get { return VisibleDataColumns.ToList(); } }
	}
}
