// Stand-in for the DevExpress ASP.NET control library (not served by any registry), written from the
// calling code: a grid that binds its data source and renders it as an HTML table, with unbound
// columns, display text, selection check boxes, paging, cell templates and row editing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxGridView
{
	/// <summary>
	/// Imitates the DevExpress grid control. DataBind copies the items of DataSource into a list,
	/// and Sort builds an order of list indexes from the sorted columns. Rendering then writes the
	/// current page as a plain HTML table from that order, with each display text passed through
	/// CustomColumnDisplayText. Selection keys, the page index and the edit state live in view
	/// state, and the column definitions are saved to it and rebuilt from it on post-back.
	/// LoadPostData applies the posted check boxes and keeps the posted editor values.
	/// RaisePostBackEvent then acts on the pager, edit and callback arguments, where UPDATE
	/// validates the posted values and raises the row events before binding again.
	/// </summary>
	public enum GridViewEditingMode { Inline, EditForm, PopupEditForm }
	public enum PagerMode { ShowPager, ShowAllRecords }

	public class ASPxGridViewPagerSettings
	{
		public int PageSize { get; set; } = 10;
		public PagerMode Mode { get; set; }
	}

	public class ASPxGridViewEditingSettings
	{
		/// <summary>
		/// Stored but never read in this stub: the edited row is always rendered inline in the
		/// table, while DevExpress shows an edit form or a popup window for EditForm and
		/// PopupEditForm.
		/// </summary>
		public GridViewEditingMode Mode { get; set; }
	}

	public class GridViewColumn : WebColumnBase
	{
		public ITemplate HeaderTemplate { get; set; }
	}

	public class GridViewDataColumn : GridViewColumn
	{
		private readonly DataColumnSettings settings = new DataColumnSettings();

		public string FieldName { get; set; }
		public UnboundColumnType UnboundType { get; set; }
		public int SortIndex { get; set; } = -1;
		public ColumnSortOrder SortOrder { get; set; }
		public bool ReadOnly { get; set; }
		public ITemplate DataItemTemplate { get; set; }
		public DataColumnSettings Settings { get { return settings; } }

		internal virtual EditPropertiesBase Properties { get { return null; } }

		internal string FormatValue(object value)
		{
			return Properties != null ? Properties.FormatValue(value) : value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}

	public class GridViewDataTextColumn : GridViewDataColumn
	{
		private readonly TextBoxProperties propertiesTextEdit = new TextBoxProperties();
		public TextBoxProperties PropertiesTextEdit { get { return propertiesTextEdit; } }
		internal override EditPropertiesBase Properties { get { return propertiesTextEdit; } }
	}

	public class GridViewDataComboBoxColumn : GridViewDataColumn
	{
		private readonly ComboBoxProperties propertiesComboBox = new ComboBoxProperties();
		public ComboBoxProperties PropertiesComboBox { get { return propertiesComboBox; } }
		internal override EditPropertiesBase Properties { get { return propertiesComboBox; } }
	}

	public class GridViewDataDateColumn : GridViewDataColumn
	{
		private readonly DateEditProperties propertiesDateEdit = new DateEditProperties();
		public DateEditProperties PropertiesDateEdit { get { return propertiesDateEdit; } }
		internal override EditPropertiesBase Properties { get { return propertiesDateEdit; } }
	}

	/// <summary>The column of selection check boxes and edit commands.</summary>
	public class GridViewCommandColumn : GridViewColumn
	{
		private readonly CommandColumnButtons buttons = new CommandColumnButtons();
		public ButtonType ButtonType { get { return buttons.ButtonType; } set { buttons.ButtonType = value; } }
		public CommandColumnButton EditButton { get { return buttons.EditButton; } }
		public CommandColumnButton UpdateButton { get { return buttons.UpdateButton; } }
		public CommandColumnButton CancelButton { get { return buttons.CancelButton; } }
		public CommandColumnButton DeleteButton { get { return buttons.DeleteButton; } }

		public bool ShowSelectCheckbox { get; set; }
		public DefaultBoolean AllowDragDrop { get; set; }
	}

	public class GridViewColumnCollection : Collection<GridViewColumn>
	{
		/// <summary>A column found by its name, field name or caption.</summary>
		public GridViewColumn this[string name]
		{
			get
			{
				return this.FirstOrDefault(c => c.Name == name)
					?? this.FirstOrDefault(c => c is GridViewDataColumn && ((GridViewDataColumn)c).FieldName == name)
					?? this.FirstOrDefault(c => c.Caption == name);
			}
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}
	}

	public class GridViewSelection
	{
		private readonly ASPxGridView grid;
		internal GridViewSelection(ASPxGridView grid) { this.grid = grid; }

		public int Count { get { return grid.SelectedKeys.Count; } }

		public void UnselectAll()
		{
			grid.SelectedKeys.Clear();
		}

		public void SelectRowByKey(object key)
		{
			string k = DataFields.Key(key);
			if (!grid.SettingsBehavior.AllowMultiSelection)
				grid.SelectedKeys.Clear();
			if (!grid.SelectedKeys.Contains(k))
				grid.SelectedKeys.Add(k);
		}

		public bool IsRowSelectedByKey(object key)
		{
			return grid.SelectedKeys.Contains(DataFields.Key(key));
		}
	}

	public class GridViewDataItemTemplateContainer : Control, INamingContainer
	{
		internal GridViewDataItemTemplateContainer(ASPxGridView grid, GridViewDataColumn column, int visibleIndex, object dataItem)
		{
			Grid = grid;
			Column = column;
			VisibleIndex = visibleIndex;
			DataItem = dataItem;
		}
		public ASPxGridView Grid { get; private set; }
		public GridViewDataColumn Column { get; private set; }
		public int VisibleIndex { get; private set; }
		public object DataItem { get; private set; }
		public object KeyValue { get { return Grid.GetRowKey(VisibleIndex); } }
		public string Text { get { return Grid.GetDisplayText(VisibleIndex, Column); } }
	}

	public class GridViewHeaderTemplateContainer : Control, INamingContainer
	{
		internal GridViewHeaderTemplateContainer(GridViewColumn column) { Column = column; }
		public GridViewColumn Column { get; private set; }
	}

	public class ASPxGridViewColumnDataEventArgs : EventArgs
	{
		internal ASPxGridViewColumnDataEventArgs(GridViewDataColumn column, int listSourceRowIndex, object value, bool isGetData)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Value = value;
			IsGetData = isGetData;
		}
		public GridViewDataColumn Column { get; private set; }
		public int ListSourceRowIndex { get; private set; }
		public bool IsGetData { get; private set; }
		public bool IsSetData { get { return !IsGetData; } }
		public object Value { get; set; }
	}

	public class ASPxGridViewColumnDisplayTextEventArgs : EventArgs
	{
		internal ASPxGridViewColumnDisplayTextEventArgs(GridViewDataColumn column, int visibleIndex, object value, string displayText)
		{
			Column = column;
			VisibleIndex = visibleIndex;
			Value = value;
			DisplayText = displayText;
		}
		public GridViewDataColumn Column { get; private set; }
		public int VisibleIndex { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}

	public enum GridViewRowType { Header, Data, InlineEdit }

	public class ASPxGridViewTableRowEventArgs : EventArgs
	{
		private readonly ASPxGridView grid;
		internal ASPxGridViewTableRowEventArgs(ASPxGridView grid, TableRow row, GridViewRowType rowType, int visibleIndex)
		{
			this.grid = grid;
			Row = row;
			RowType = rowType;
			VisibleIndex = visibleIndex;
		}
		public TableRow Row { get; private set; }
		public GridViewRowType RowType { get; private set; }
		public int VisibleIndex { get; private set; }
		public object KeyValue { get { return grid.GetRowKey(VisibleIndex); } }
		public object GetValue(string fieldName) { return grid.GetRowValues(VisibleIndex, fieldName); }
	}

	public class ASPxGridViewCustomCallbackEventArgs : EventArgs
	{
		public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
		public string Parameters { get; private set; }
	}

	public delegate void ASPxGridViewColumnDataEventHandler(object sender, ASPxGridViewColumnDataEventArgs e);
	public delegate void ASPxGridViewColumnDisplayTextEventHandler(object sender, ASPxGridViewColumnDisplayTextEventArgs e);
	public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
	public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);

	/// <summary>
	/// The grid. Rows are the items of DataSource (sorted by the columns' SortOrder); the visible index
	/// counts them from the first. The keys of the selected rows, the page and the edited row are kept
	/// in view state. Post-back arguments: PAGE|n, EDIT|n, NEW, UPDATE, CANCEL, CB|parameters.
	/// </summary>
	public class ASPxGridView : ASPxWebControl, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
	{
		private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
		private readonly GridViewSelection selection;
		private readonly CommonSettings settings = new CommonSettings();
		private readonly CommonSettingsBehavior settingsBehavior = new CommonSettingsBehavior();
		private readonly SettingsCustomizationWindow settingsCustomizationWindow = new SettingsCustomizationWindow();
		private readonly ASPxGridViewEditingSettings settingsEditing = new ASPxGridViewEditingSettings();
		private readonly ASPxGridViewPagerSettings settingsPager = new ASPxGridViewPagerSettings();
		private readonly CommonStyles styles = new CommonStyles();
		private List<object> items;
		private List<int> order;
		private NameValueCollection postedEditValues;
		private Dictionary<string, string> editTexts;

		public ASPxGridView() { selection = new GridViewSelection(this); }

		public event ASPxGridViewColumnDataEventHandler CustomUnboundColumnData;
		public event ASPxGridViewColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event ASPxGridViewTableRowEventHandler HtmlRowCreated;
		public event ASPxGridViewCustomCallbackEventHandler CustomCallback;
		public event ASPxDataUpdatedEventHandler RowUpdated;
		public event ASPxDataInsertedEventHandler RowInserted;
		public event ASPxDataValidationEventHandler RowValidating;
		public event ASPxClientLayoutHandler ClientLayout;

		public GridViewColumnCollection Columns { get { return columns; } }
		public GridViewSelection Selection { get { return selection; } }
		public CommonSettings Settings { get { return settings; } }
		public CommonSettingsBehavior SettingsBehavior { get { return settingsBehavior; } }
		public SettingsCustomizationWindow SettingsCustomizationWindow { get { return settingsCustomizationWindow; } }
		public ASPxGridViewEditingSettings SettingsEditing { get { return settingsEditing; } }
		public ASPxGridViewPagerSettings SettingsPager { get { return settingsPager; } }
		public CommonStyles Styles { get { return styles; } }
		public object DataSource { get; set; }
		public string KeyFieldName { get; set; }

		internal List<string> SelectedKeys
		{
			get
			{
				List<string> keys = (List<string>)ViewState["SelectedKeys"];
				if (keys == null)
					ViewState["SelectedKeys"] = keys = new List<string>();
				return keys;
			}
		}

		public int PageIndex
		{
			get { object o = ViewState["PageIndex"]; return o == null ? 0 : (int)o; }
			set { ViewState["PageIndex"] = value; }
		}

		/// <summary>The visible index of the edited row; -1 none, -2 a new row.</summary>
		private int EditingRowVisibleIndex
		{
			get { object o = ViewState["EditIndex"]; return o == null ? -1 : (int)o; }
			set { ViewState["EditIndex"] = value; ViewState["EditError"] = null; }
		}

		public int VisibleRowCount { get { EnsureItems(); return items.Count; } }

		private IEnumerable<GridViewColumn> VisibleColumns
		{
			get { return columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
		}

		public override void DataBind()
		{
			OnDataBinding(EventArgs.Empty);
			items = new List<object>();
			IEnumerable source = DataSource as IEnumerable;
			if (source == null && DataSource is IListSource)
				source = ((IListSource)DataSource).GetList();
			if (source != null)
				foreach (object item in source)
					items.Add(item);
			Sort();
			ChildControlsCreated = false;
			EnsureChildControls();
		}

		// The columns are kept in view state, so that on a post-back they stand again before Load;
		// templates are not kept (the page sets them again).
		protected override object SaveViewState()
		{
			ArrayList saved = new ArrayList();
			foreach (GridViewColumn c in columns)
			{
				GridViewDataColumn d = c as GridViewDataColumn;
				GridViewDataComboBoxColumn combo = c as GridViewDataComboBoxColumn;
				GridViewDataDateColumn date = c as GridViewDataDateColumn;
				saved.Add(new object[] { c.GetType().AssemblyQualifiedName, c.Name, c.Caption, c.ToolTip, c.Visible, c.VisibleIndex, c.Width.ToString(CultureInfo.InvariantCulture),
					d == null ? null : d.FieldName, d == null ? 0 : (int)d.UnboundType, d == null ? -1 : d.SortIndex, d == null ? 0 : (int)d.SortOrder, d != null && d.ReadOnly,
					c is GridViewCommandColumn && ((GridViewCommandColumn)c).ShowSelectCheckbox,
					combo == null ? null : combo.PropertiesComboBox.Items.Select(i => new object[] { i.Text, i.Value, i.ImageUrl }).ToArray(),
					date == null ? null : date.PropertiesDateEdit.DisplayFormatString });
			}
			return new Pair(base.SaveViewState(), saved);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			if (columns.Count > 0 || state.Second == null)
				return;
			foreach (object[] v in (ArrayList)state.Second)
			{
				GridViewColumn c = (GridViewColumn)Activator.CreateInstance(Type.GetType((string)v[0]));
				c.Name = (string)v[1]; c.Caption = (string)v[2]; c.ToolTip = (string)v[3]; c.Visible = (bool)v[4]; c.VisibleIndex = (int)v[5];
				c.Width = Unit.Parse((string)v[6], CultureInfo.InvariantCulture);
				GridViewDataColumn d = c as GridViewDataColumn;
				if (d != null)
				{
					d.FieldName = (string)v[7]; d.UnboundType = (UnboundColumnType)(int)v[8]; d.SortIndex = (int)v[9]; d.SortOrder = (ColumnSortOrder)(int)v[10]; d.ReadOnly = (bool)v[11];
				}
				if (c is GridViewCommandColumn)
					((GridViewCommandColumn)c).ShowSelectCheckbox = (bool)v[12];
				if (c is GridViewDataComboBoxColumn)
					foreach (object[] i in (object[])v[13])
						((GridViewDataComboBoxColumn)c).PropertiesComboBox.Items.Add((string)i[0], i[1], (string)i[2]);
				if (c is GridViewDataDateColumn)
					((GridViewDataDateColumn)c).PropertiesDateEdit.DisplayFormatString = (string)v[14];
				columns.Add(c);
			}
		}

		private void EnsureItems()
		{
			if (items == null)
				DataBind();
		}

		private void Sort()
		{
			order = Enumerable.Range(0, items.Count).ToList();
			List<GridViewDataColumn> sorted = columns.OfType<GridViewDataColumn>()
				.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
			if (sorted.Count == 0)
				return;
			order.Sort((a, b) =>
			{
				foreach (GridViewDataColumn column in sorted)
				{
					int result = Comparer.Default.Compare(GetValue(a, column), GetValue(b, column));
					if (result != 0)
						return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
				}
				return a.CompareTo(b);
			});
		}

		/// <summary>The value of a column in the row with the given data source index.</summary>
		private object GetValue(int listIndex, GridViewDataColumn column)
		{
			object value = column.UnboundType == UnboundColumnType.Bound ? DataFields.Get(items[listIndex], column.FieldName) : null;
			if (column.UnboundType != UnboundColumnType.Bound && CustomUnboundColumnData != null)
			{
				ASPxGridViewColumnDataEventArgs e = new ASPxGridViewColumnDataEventArgs(column, listIndex, null, true);
				CustomUnboundColumnData(this, e);
				value = e.Value;
			}
			// an unbound column whose field name the row holds shows that field, unless the event gave a value
			if (value == null && column.UnboundType != UnboundColumnType.Bound && items[listIndex] != null)
			{
				System.ComponentModel.PropertyDescriptor property = System.ComponentModel.TypeDescriptor.GetProperties(items[listIndex]).Find(column.FieldName ?? "", false);
				value = property == null ? null : property.GetValue(items[listIndex]);
			}
			return value;
		}

		private object GetValue(int listIndex, string fieldName)
		{
			GridViewDataColumn column = columns[fieldName] as GridViewDataColumn;
			if (column != null && column.UnboundType != UnboundColumnType.Bound)
				return GetValue(listIndex, column);
			return DataFields.Get(items[listIndex], fieldName);
		}

		public object GetRowValues(int visibleIndex, params string[] fieldNames)
		{
			EnsureItems();
			if (visibleIndex < 0 || visibleIndex >= items.Count)
				return null;
			int listIndex = order[visibleIndex];
			if (fieldNames.Length == 1)
				return GetValue(listIndex, fieldNames[0]);
			return fieldNames.Select(f => GetValue(listIndex, f)).ToArray();
		}

		public object GetRow(int visibleIndex)
		{
			EnsureItems();
			return visibleIndex < 0 || visibleIndex >= items.Count ? null : items[order[visibleIndex]];
		}

		public object GetRowKey(int visibleIndex)
		{
			if (string.IsNullOrEmpty(KeyFieldName))
				return visibleIndex;
			return GetRowValues(visibleIndex, KeyFieldName);
		}

		internal string GetDisplayText(int visibleIndex, GridViewDataColumn column)
		{
			object value = GetValue(order[visibleIndex], column);
			ASPxGridViewColumnDisplayTextEventArgs e = new ASPxGridViewColumnDisplayTextEventArgs(column, visibleIndex, value, column.FormatValue(value));
			if (CustomColumnDisplayText != null)
				CustomColumnDisplayText(this, e);
			return e.DisplayText;
		}

		/// <summary>The values of the given fields in the selected rows (one value or an array per row).</summary>
		public List<object> GetSelectedFieldValues(params string[] fieldNames)
		{
			EnsureItems();
			List<object> result = new List<object>();
			for (int i = 0; i < items.Count; i++)
				if (SelectedKeys.Contains(DataFields.Key(GetRowKey(i))))
					result.Add(GetRowValues(i, fieldNames));
			return result;
		}

		private int PageSize
		{
			get { return settingsPager.Mode == PagerMode.ShowAllRecords || settingsPager.PageSize <= 0 ? int.MaxValue : settingsPager.PageSize; }
		}

		private int FirstRow { get { return PageSize == int.MaxValue ? 0 : PageIndex * PageSize; } }

		private int LastRow { get { return (int)Math.Min((long)FirstRow + PageSize, items.Count); } }

		protected override void CreateChildControls()
		{
			Controls.Clear();
			if (items == null)
				return;
			if (FirstRow >= items.Count && items.Count > 0)
				PageIndex = (items.Count - 1) / PageSize;
			foreach (GridViewColumn column in VisibleColumns)
			{
				if (column.HeaderTemplate != null)
				{
					GridViewHeaderTemplateContainer header = new GridViewHeaderTemplateContainer(column) { ID = "H" + columns.IndexOf(column) };
					column.HeaderTemplate.InstantiateIn(header);
					Controls.Add(header);
				}
				GridViewDataColumn dataColumn = column as GridViewDataColumn;
				if (dataColumn == null || dataColumn.DataItemTemplate == null)
					continue;
				for (int i = FirstRow; i < LastRow; i++)
				{
					GridViewDataItemTemplateContainer cell = new GridViewDataItemTemplateContainer(this, dataColumn, i, items[order[i]]) { ID = "C" + columns.IndexOf(column) + "_" + i };
					dataColumn.DataItemTemplate.InstantiateIn(cell);
					Controls.Add(cell);
					cell.DataBind();
				}
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			if (items == null && DataSource != null)
				DataBind();
			if (ClientLayout != null)
			{
				ASPxClientLayoutArgs args = new ASPxClientLayoutArgs(Page.IsPostBack ? ClientLayoutMode.Saving : ClientLayoutMode.Loading, Page.IsPostBack ? SaveClientLayout() : null);
				ClientLayout(this, args);
				if (!Page.IsPostBack && args.LayoutData != null)
					LoadClientLayout(args.LayoutData);
			}
			Page.RegisterRequiresPostBack(this);
			base.OnPreRender(e);
		}

		/// <summary>The layout: the page index, the page size and each column's visibility, position and sorting.</summary>
		public byte[] SaveClientLayout()
		{
			StringBuilder layout = new StringBuilder();
			layout.AppendFormat(CultureInfo.InvariantCulture, "{0}|{1}", PageIndex, settingsPager.PageSize);
			foreach (GridViewColumn column in columns)
			{
				GridViewDataColumn dataColumn = column as GridViewDataColumn;
				layout.AppendFormat(CultureInfo.InvariantCulture, "\n{0}|{1}|{2}|{3}|{4}", column.Name, column.Visible, column.VisibleIndex,
					dataColumn == null ? -1 : dataColumn.SortIndex, dataColumn == null ? 0 : (int)dataColumn.SortOrder);
			}
			return Encoding.UTF8.GetBytes(layout.ToString());
		}

		public void LoadClientLayout(byte[] layoutData)
		{
			if (layoutData == null || layoutData.Length == 0)
				return;
			string[] lines = Encoding.UTF8.GetString(layoutData).Split('\n');
			string[] head = lines[0].Split('|');
			int number;
			if (head.Length == 2 && int.TryParse(head[0], out number))
			{
				PageIndex = number;
				settingsPager.PageSize = int.Parse(head[1], CultureInfo.InvariantCulture);
			}
			foreach (string line in lines.Skip(1))
			{
				string[] part = line.Split('|');
				GridViewColumn column = part.Length == 5 ? columns.FirstOrDefault(c => c.Name == part[0]) : null;
				if (column == null)
					continue;
				column.Visible = bool.Parse(part[1]);
				column.VisibleIndex = int.Parse(part[2], CultureInfo.InvariantCulture);
				GridViewDataColumn dataColumn = column as GridViewDataColumn;
				if (dataColumn != null)
				{
					dataColumn.SortIndex = int.Parse(part[3], CultureInfo.InvariantCulture);
					dataColumn.SortOrder = (ColumnSortOrder)int.Parse(part[4], CultureInfo.InvariantCulture);
				}
			}
			if (items != null)
			{
				Sort();
				ChildControlsCreated = false;
			}
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (postCollection[UniqueID + "$P"] == null)
				return false;
			// the check boxes of the rendered page replace their rows' selection
			foreach (string key in (postCollection[UniqueID + "$P"] ?? "").Split(new[] { '\u001f' }, StringSplitOptions.RemoveEmptyEntries))
				SelectedKeys.Remove(key);
			foreach (string key in (postCollection[UniqueID + "$S"] ?? "").Split(','))
				if (key.Length > 0)
				{
					if (!settingsBehavior.AllowMultiSelection)
						SelectedKeys.Clear();
					SelectedKeys.Add(key);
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
			switch (part[0])
			{
				case "PAGE":
					PageIndex = int.Parse(part[1], CultureInfo.InvariantCulture);
					ChildControlsCreated = false;
					break;
				case "EDIT":
					EditingRowVisibleIndex = int.Parse(part[1], CultureInfo.InvariantCulture);
					break;
				case "NEW":
					EditingRowVisibleIndex = -2;
					break;
				case "CANCEL":
					EditingRowVisibleIndex = -1;
					break;
				case "UPDATE":
					UpdateEdit();
					break;
				case "CB":
					// In this stub a custom callback arrives as a full page post-back through
					// RaisePostBackEvent, while DevExpress raises CustomCallback during the grid's
					// client-side callback without posting back the page.
					if (CustomCallback != null)
						CustomCallback(this, new ASPxGridViewCustomCallbackEventArgs(part.Length > 1 ? part[1] : ""));
					break;
			}
		}

		/// <summary>Reads the edited row's inputs, validates them and raises RowUpdated or RowInserted.</summary>
		private void UpdateEdit()
		{
			EnsureItems();
			int index = EditingRowVisibleIndex;
			bool isNew = index == -2;
			if (postedEditValues == null || (!isNew && (index < 0 || index >= items.Count)))
				return;
			OrderedDictionary keys = new OrderedDictionary(), oldValues = new OrderedDictionary(), newValues = new OrderedDictionary();
			List<string> errors = new List<string>();
			editTexts = new Dictionary<string, string>();
			if (!isNew && !string.IsNullOrEmpty(KeyFieldName))
				keys[KeyFieldName] = GetRowKey(index);
			foreach (GridViewDataColumn column in EditableColumns)
			{
				object old = isNew ? null : GetValue(order[index], column);
				Type type = old != null ? old.GetType() : !isNew ? DataFields.FieldType(items[order[index]], column.FieldName) : column is GridViewDataDateColumn ? typeof(DateTime)
					: column is GridViewDataComboBoxColumn ? ((GridViewDataComboBoxColumn)column).PropertiesComboBox.ValueType : null;
				oldValues[column.FieldName] = old;
				object value;
				string posted = editTexts[column.FieldName] = postedEditValues[UniqueID + "$E$" + column.FieldName];
				errors.Add(CellWriter.EditError(column.Caption ?? column.FieldName, CellWriter.EditValue(posted, type, column.Properties, out value), value, column.Properties));
				newValues[column.FieldName] = value;
			}
			// an editor's invalid value keeps the row in edit with its message, as the row's validation does
			errors.RemoveAll(error => error == null);
			if (errors.Count > 0)
			{
				ViewState["EditError"] = string.Join(" ", errors);
				return;
			}
			ASPxDataValidationEventArgs validation = new ASPxDataValidationEventArgs(isNew, oldValues, newValues);
			if (RowValidating != null)
				RowValidating(this, validation);
			if (validation.Errors.Count > 0 || !string.IsNullOrEmpty(validation.RowError))
			{
				ViewState["EditError"] = validation.RowError ?? string.Join(" ", validation.Errors.Values);
				return;
			}
			ViewState["EditError"] = null;
			// This stub stores the new values nowhere and raises RowInserted or RowUpdated as soon
			// as validation passes, while DevExpress raises these events after its data source has
			// stored the row.
			if (isNew && RowInserted != null)
				RowInserted(this, new ASPxDataInsertedEventArgs(newValues));
			else if (!isNew && RowUpdated != null)
				RowUpdated(this, new ASPxDataUpdatedEventArgs(keys, oldValues, newValues));
			EditingRowVisibleIndex = -1;
			DataBind();
		}

		private IEnumerable<GridViewDataColumn> EditableColumns
		{
			get { return VisibleColumns.OfType<GridViewDataColumn>().Where(c => !c.ReadOnly && !string.IsNullOrEmpty(c.FieldName) && c.UnboundType == UnboundColumnType.Bound); }
		}

		private bool CanEdit { get { return RowUpdated != null || RowInserted != null; } }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			EnsureItems();
			EnsureChildControls();
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvTable");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			RenderHeader(writer);
			StringBuilder pageKeys = new StringBuilder();
			for (int i = FirstRow; i < LastRow; i++)
			{
				pageKeys.Append(DataFields.Key(GetRowKey(i))).Append('\u001f');
				RenderRow(writer, i);
			}
			if (EditingRowVisibleIndex == -2)
				RenderEditRow(writer, -2);
			writer.RenderEndTag();
			CellWriter.Input(writer, "hidden", UniqueID + "$P", pageKeys.ToString(), false);
			RenderPager(writer);
		}

		private void RenderHeader(HtmlTextWriter writer)
		{
			if (!settings.ShowColumnHeaders)
				return;
			TableRow row = new TableRow();
			if (HtmlRowCreated != null)
				HtmlRowCreated(this, new ASPxGridViewTableRowEventArgs(this, row, GridViewRowType.Header, -1));
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach (GridViewColumn column in VisibleColumns)
			{
				CellWriter.Begin(writer, HtmlTextWriterTag.Th, column.HeaderStyle, column.Width, column.ToolTip);
				Control header = column.HeaderTemplate != null ? FindControl("H" + columns.IndexOf(column)) : null;
				if (header != null)
					header.RenderControl(writer);
				else
					writer.WriteEncodedText(column.Caption ?? (column is GridViewDataColumn ? ((GridViewDataColumn)column).FieldName : "") ?? "");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderRow(HtmlTextWriter writer, int visibleIndex)
		{
			if (visibleIndex == EditingRowVisibleIndex)
			{
				RenderEditRow(writer, visibleIndex);
				return;
			}
			TableRow row = new TableRow();
			if (HtmlRowCreated != null)
				HtmlRowCreated(this, new ASPxGridViewTableRowEventArgs(this, row, GridViewRowType.Data, visibleIndex));
			row.RenderBeginTag(writer);
			string key = DataFields.Key(GetRowKey(visibleIndex));
			foreach (GridViewColumn column in VisibleColumns)
			{
				CellWriter.Begin(writer, HtmlTextWriterTag.Td, column.CellStyle, column.Width, null);
				GridViewDataColumn dataColumn = column as GridViewDataColumn;
				if (dataColumn == null)
				{
					if (((GridViewCommandColumn)column).ShowSelectCheckbox)
						CellWriter.Input(writer, settingsBehavior.AllowMultiSelection ? "checkbox" : "radio", UniqueID + "$S", key, SelectedKeys.Contains(key), GetRow(visibleIndex));
					GridViewCommandColumn command = (GridViewCommandColumn)column;
					if (CanEdit && command.EditButton.Visible)
						writer.Write(command.EditButton.Html(this, command.ButtonType, "EDIT|" + visibleIndex));
				}
				else if (dataColumn.DataItemTemplate != null)
				{
					Control cell = FindControl("C" + columns.IndexOf(column) + "_" + visibleIndex);
					if (cell != null)
						cell.RenderControl(writer);
				}
				else
				{
					string text = GetDisplayText(visibleIndex, dataColumn);
					writer.Write(CellWriter.Text(text, dataColumn.Properties == null || dataColumn.Properties.EncodeHtml));
				}
				writer.RenderEndTag();
			}
			row.RenderEndTag(writer);
		}

		private void RenderEditRow(HtmlTextWriter writer, int visibleIndex)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			foreach (GridViewColumn column in VisibleColumns)
			{
				CellWriter.Begin(writer, HtmlTextWriterTag.Td, column.EditCellStyle, column.Width, null);
				GridViewDataColumn dataColumn = column as GridViewDataColumn;
				if (dataColumn == null)
				{
					GridViewCommandColumn command = (GridViewCommandColumn)column;
					writer.Write(command.UpdateButton.Html(this, command.ButtonType, "UPDATE"));
					writer.Write(command.CancelButton.Html(this, command.ButtonType, "CANCEL"));
					if (ViewState["EditError"] != null)
					{
						writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "red");
						writer.RenderBeginTag(HtmlTextWriterTag.Div);
						writer.WriteEncodedText((string)ViewState["EditError"]);
						writer.RenderEndTag();
					}
				}
				else if (EditableColumns.Contains(dataColumn))
				{
					string posted;
					CellWriter.Editor(writer, UniqueID + "$E$" + dataColumn.FieldName, visibleIndex < 0 ? null : GetValue(order[visibleIndex], dataColumn),
						editTexts != null && editTexts.TryGetValue(dataColumn.FieldName, out posted) ? posted : null, dataColumn.Properties, false);
				}
				else if (visibleIndex >= 0)
				{
					writer.WriteEncodedText(GetDisplayText(visibleIndex, dataColumn));
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderPager(HtmlTextWriter writer)
		{
			if (CanEdit && RowInserted != null && EditingRowVisibleIndex == -1)
				CellWriter.Link(writer, Page.ClientScript.GetPostBackClientHyperlink(this, "NEW"), "New");
			if (PageSize == int.MaxValue || items.Count <= PageSize)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvPager");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			int pages = (items.Count + PageSize - 1) / PageSize;
			for (int p = 0; p < pages; p++)
			{
				if (p == PageIndex)
					writer.Write("<b>" + (p + 1) + "</b>");
				else
					CellWriter.Link(writer, Page.ClientScript.GetPostBackClientHyperlink(this, "PAGE|" + p), (p + 1).ToString(CultureInfo.InvariantCulture));
				writer.Write(" ");
			}
			writer.RenderEndTag();
		}

		/// <summary>The captions and the display texts of the data columns, for the exporter.</summary>
		internal IEnumerable<List<string>> ExportRows(bool selectedOnly)
		{
			EnsureItems();
			List<GridViewDataColumn> dataColumns = VisibleColumns.OfType<GridViewDataColumn>().Where(c => c.DataItemTemplate == null).ToList();
			yield return dataColumns.Select(c => c.Caption ?? c.FieldName).ToList();
			for (int i = 0; i < items.Count; i++)
				if (!selectedOnly || SelectedKeys.Contains(DataFields.Key(GetRowKey(i))))
					yield return dataColumns.Select(c => GetDisplayText(i, c)).ToList();
		}
	}
}
