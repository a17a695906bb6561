/*
 * Lets the user pick which items are shown and in what order, which are sorted and in what order,
 * and edit a filter expression. One list of visible AgendaPrvekItem objects feeds four binding
 * sources: two trees list every item under its ParentAlias, and two grids show only items with a
 * non-negative VisibleIndex or SortIndex, ordered by that index. Each change rewrites those index
 * fields on the shared items. It runs between SetEdit(true) and SetEdit(false), which pause tree
 * redraws and then rebind every view and refresh the buttons. Items can be moved by buttons, by
 * double-click, or by dragging from a tree or a grid row into a grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	public partial class frmDialogColumns : frmBase
	{
		#region Private fields and constants

		/// <summary>
		/// The filtered list that all four binding sources share; changing an item's index here
		/// changes every view.
		/// </summary>
		private List<AgendaPrvekItem> _DataSource;
		/// <summary>
		/// True while an edit is in progress; the RefreshButtons methods return early while it is
		/// set, so buttons update once, after the edit ends.
		/// </summary>
		private bool bEdit = false;
		
		#endregion

		#region Public properties

		protected override Type Type
		{
			get { return typeof(frmDialogColumns); }
		}

		/// <summary>
		/// Passes straight through to the filter editor on the filter page.
		/// </summary>
		public string FilterString
		{
			get { return fctFilterControl.FilterString; }
			set { fctFilterControl.FilterString = value; }
		}

		/// <summary>
		/// The value must not be null, because FindAll is called on it directly.
		/// </summary>
		public List<AgendaPrvekItem> DataSource
		{
			get { return _DataSource; }
			set
			{
				// Only items with Visible set reach the dialog; the caller's list is not stored,
				// only this filtered copy.
				List<AgendaPrvekItem> line = value.FindAll(item => { return item.Visible; });
				_DataSource = line;
				bdsBindSourceShowAll.DataSource = line;
				bdsBindSourceShowTrue.DataSource = line;
				bdsBindSourceSortAll.DataSource = line;
				bdsBindSourceSortTrue.DataSource = line;
				// These filters make the grids show only the chosen items, since a negative index
				// marks an unchosen one.
				gdvZobrazeni.ActiveFilterString = "[VisibleIndex] >= 0";
				gdvTrideni.ActiveFilterString = "[SortIndex] >= 0";
			}
		}

		public DialogColumnsPage DialogActivePage
		{
			// The tab's position is cast to DialogColumnsPage, so the enum's numeric values map
			// directly onto tab order.
			get { return (DialogColumnsPage)tbcNastaveni.TabPages.IndexOf(tbcNastaveni.SelectedTabPage); }
			set { tbcNastaveni.SelectedTabPage = tbcNastaveni.TabPages[(int)value]; }
		}

		#endregion

		#region Constructor and destructor

		/// <summary>
		/// Description is inserted into the localized title format. A null FilterControlSource
		/// hides the filter page and skips the caption pass.
		/// </summary>
		public frmDialogColumns(string Description, List<AgendaPrvekItem> DataSource, object FilterControlSource)
		{
			// The steps below run in order: DataSource must be set before the caption pass,
			// InitRepositories and InitTrees, all of which read it.
			InitializeComponent();

			// Handlery
			this.VisibleChanged += new EventHandler(frmDialogColumns_VisibleChanged);

			// Titulek formuláře
			string text = ResourceManager.ObjectRM.GetString("Global_frmDialogColumns_Text");
			this.Text = String.Format(text, Description);

			// Připojení datových sad
			this.DataSource = DataSource;
			
			// Připojení FilterControl
			fctFilterControl.SourceControl = FilterControlSource;
			// Without a source control there is nothing to filter, so the page is hidden.
			tbpFiltr.PageVisible = FilterControlSource != null;

			// Přiřazení obrázků
			SetImages(this.Controls);

			// Popisky ovládacího prvku pro název sloupce
			if (fctFilterControl.SourceControl != null)
			{
				// Each filter column whose FieldName equals an item's Alias takes that item's
				// tooltip as its caption; the first match wins, and columns with no match keep
				// their caption.
				foreach (DevExpress.XtraEditors.Filtering.FilterColumn item in fctFilterControl.FilterColumns)
				{
					foreach (AgendaPrvekItem al in this.DataSource)
					{
						if (al.Alias == item.FieldName)
						{
							item.SetColumnCaption(al.GetToolTip());
							break;
						}
					}
				}
			}
			// Sorted after the captions change, so the order follows the new captions.
			fctFilterControl.FilterColumns.Sort();

			// Roztáhnutí celého stromu
			trlZobrazeni.ExpandAll();
			// InitTrees runs later and sets the expanded state of root nodes again.
			trlTrideni.ExpandAll();

			// Ikona okna
			this.IconImageIndex = 61;

			// Inicializace
			InitRepositories();
			// Needs at least one root node, since it focuses Nodes[0] of both trees.
			InitTrees();

			// Aktivace, povolení editace, předání událostí
			SetEdit(true);
			// Leaves edit mode on, with both trees inside BeginUpdate; the VisibleChanged handler
			// ends it once the form is shown.
			this.OnConstructor();
			this.Focus();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Each overload returns null for a null node or a null row, and casts any other record to
		/// AgendaPrvekItem.
		/// </summary>
		private AgendaPrvekItem GetFocusedItem(DevExpress.XtraGrid.Views.Grid.GridView View)
		{
			return GetFocusedItem(View, View.FocusedRowHandle);
		}

		private AgendaPrvekItem GetFocusedItem(DevExpress.XtraTreeList.TreeList Tree)
		{
			return GetFocusedItem(Tree.FocusedNode);
		}

		private AgendaPrvekItem GetFocusedItem(TreeListNode Node)
		{
			object data = (Node == null ? null : Node.TreeList.GetDataRecordByNode(Node));
			AgendaPrvekItem result = (data == null ? null : (AgendaPrvekItem)data);
			return result;
		}

		private AgendaPrvekItem GetFocusedItem(DevExpress.XtraGrid.Views.Grid.GridView View, int RowHandle)
		{
			object data = View.GetRow(RowHandle);
			AgendaPrvekItem result = (data == null ? null : (AgendaPrvekItem)data);
			return result;
		}

		/// <summary>
		/// Walks the control tree at any depth and assigns the shared small image list to every tab
		/// control, button and tree list, so the ImageIndex values set in the designer resolve.
		/// </summary>
		private void SetImages(Control.ControlCollection Controls)
		{
			foreach (Control item in Controls)
			{
				if (item is DevExpress.XtraTab.XtraTabControl)
				{
					((DevExpress.XtraTab.XtraTabControl)item).Images = ResourceManager.ObjectRM.SmallImages;
					foreach (DevExpress.XtraTab.XtraTabPage page in ((DevExpress.XtraTab.XtraTabControl)item).TabPages)
					{
						SetImages(page.Controls);
					}
				}
				if (item is DevExpress.XtraEditors.SimpleButton)
				{
					((DevExpress.XtraEditors.SimpleButton)item).ImageList = ResourceManager.ObjectRM.SmallImages;
				}
				if (item is DevExpress.XtraTreeList.TreeList)
				{
					((DevExpress.XtraTreeList.TreeList)item).SelectImageList = ResourceManager.ObjectRM.SmallImages;

				}
				SetImages(item.Controls);
			}
		}

		/// <summary>
		/// Each call with true calls BeginUpdate on both trees and each call with false calls
		/// EndUpdate, so the calls must come in pairs. On false, the focused grid rows are saved
		/// before ResetBindings and restored after it, and then the buttons are refreshed.
		/// </summary>
		private void SetEdit(bool Edit)
		{
			if (Edit)
			{
				bEdit = true;
				trlZobrazeni.BeginUpdate();
				trlTrideni.BeginUpdate();
			}
			else
			{
				bEdit = false;
				trlZobrazeni.EndUpdate();
				trlTrideni.EndUpdate();

				int ZobrazeniRowHandle = gdvZobrazeni.FocusedRowHandle;
				int TrideniRowHandle = gdvTrideni.FocusedRowHandle;

				bdsBindSourceShowAll.ResetBindings(false);
				bdsBindSourceShowTrue.ResetBindings(false);
				bdsBindSourceSortAll.ResetBindings(false);
				bdsBindSourceSortTrue.ResetBindings(false);

				gdvZobrazeni.FocusedRowHandle = ZobrazeniRowHandle;
				gdvTrideni.FocusedRowHandle = TrideniRowHandle;

				RefreshButtonsZobrazeni();
				RefreshButtonsTrideni();
			}
		}

		/// <summary>
		/// The first combo maps each column item's AliasColumn value to its caption and image (-1,
		/// no image, when ImageIndex is null); both grids share it. The second maps SortOrder
		/// values 1 and 2 to two captions with images 31 and 32.
		/// </summary>
		private void InitRepositories()
		{
			RepositoryItemImageComboBox cmb1 = new RepositoryItemImageComboBox();
			ImageComboBoxItem cmi1 = null;
			foreach (AgendaPrvekItem item in this.DataSource)
			{
				if (item.IsColumn)
				{
					cmi1 = new ImageComboBoxItem(item.GetCaptionColumn(), item.AliasColumn, item.ImageIndex ?? -1);
					cmb1.Items.Add(cmi1);
				}
			}
			cmb1.SmallImages = ResourceManager.ObjectRM.SmallImages;
			gdvColZobPolozka.ColumnEdit = cmb1;
			gdvColTridPolozka.ColumnEdit = cmb1;

			RepositoryItemImageComboBox cmb2 = new RepositoryItemImageComboBox();
			ImageComboBoxItem cmi21 = new ImageComboBoxItem("Vzestupně", 1, 31);
			ImageComboBoxItem cmi22 = new ImageComboBoxItem("Sestupně", 2, 32);
			cmb2.Items.Add(cmi21);
			cmb2.Items.Add(cmi22);
			cmb2.SmallImages = ResourceManager.ObjectRM.SmallImages;
			gdvColTridSortOrder.ColumnEdit = cmb2;
		}

		/// <summary>
		/// Assumes both trees have the same root nodes, which holds because both bind to the same
		/// list. A root stays expanded only if its item is IsBaseItem.
		/// </summary>
		private void InitTrees()
		{
			for (int i = 0; i < trlZobrazeni.Nodes.Count; i++)
			{
				trlZobrazeni.Nodes[i].Expanded = ( ((AgendaPrvekItem)trlZobrazeni.GetDataRecordByNode(trlZobrazeni.Nodes[i])).IsBaseItem );
				trlTrideni.Nodes[i].Expanded = ( ((AgendaPrvekItem)trlTrideni.GetDataRecordByNode(trlTrideni.Nodes[i])).IsBaseItem );
			}
			trlZobrazeni.FocusedNode = trlZobrazeni.Nodes[0];
			trlTrideni.FocusedNode = trlTrideni.Nodes[0];
		}

		/// <summary>
		/// Black unless the item has a user column definition; then one of two configured colors is
		/// used, chosen by Externi.
		/// </summary>
		private Color GetCellForeColor(AgendaPrvekItem item)
		{
			Color result = Color.Black;
			if (item.UserColumnDefinition != null) { result = (item.UserColumnDefinition.Externi ? AppManager.ObjectAM.UserConfig.UserColumnColorSQL : AppManager.ObjectAM.UserConfig.UserColumnColorEditor); } else { result = Color.Black; }
			return result;
		}

		/// <summary>
		/// An item with a ParentAlias counts as shown when its VisibleIndex is non-negative. A root
		/// counts as shown when any direct child is; grandchildren are not checked.
		/// </summary>
		private bool GetVisible(TreeListNode Node)
		{
			AgendaPrvekItem item = (AgendaPrvekItem)Node.TreeList.GetDataRecordByNode(Node);
			bool result = false;
			bool isColumn = (item.ParentAlias == null ? false : true);
			if (isColumn)
			{
				result = item.VisibleIndex >= 0;
			}
			else
			{
				foreach (TreeListNode child in Node.Nodes)
				{
					item = (AgendaPrvekItem)Node.TreeList.GetDataRecordByNode(child);
					if (item.VisibleIndex >= 0) { result = true; break; }
				}
			}
			return result;
		}

		private bool GetSort(TreeListNode Node)
		{
			AgendaPrvekItem item = (AgendaPrvekItem)Node.TreeList.GetDataRecordByNode(Node);
			bool result = false;
			bool isColumn = (item.ParentAlias == null ? false : true);
			if (isColumn)
			{
				result = item.SortIndex >= 0;
			}
			else
			{
				foreach (TreeListNode child in Node.Nodes)
				{
					item = (AgendaPrvekItem)Node.TreeList.GetDataRecordByNode(child);
					if (item.SortIndex >= 0) { result = true; break; }
				}
			}
			return result;
		}

		/// <summary>
		/// RemoveRowFromVisible reads the removed position from the grid's focused row, so the grid
		/// focus is moved to the item first.
		/// </summary>
		private void ChangeRowVisible()
		{
			AgendaPrvekItem item = GetFocusedItem(trlZobrazeni);
			if (item.VisibleIndex >= 0)
			{
				gdvZobrazeni.SetFocusedRowHandle(item);
				RemoveRowFromVisible(item);
			}
			else
			{
				AddRowToVisible(item);
			}
		}

		private void ChangeRowSort()
		{
			// Unlike the display case, RemoveRowFromSort finds the position itself.
			AgendaPrvekItem item = GetFocusedItem(trlTrideni);
			if (item.SortIndex >= 0)
			{
				RemoveRowFromSort(item);
			}
			else
			{
				AddRowToSort(item);
			}
		}

		#region Methods for Visible properties

		/// <summary>
		/// Appends at the end: with rows at indices 0, 1 and 2, RowCount is 3, so the item gets
		/// index 3 and row handle 3 is focused. This relies on indices being contiguous from 0, so
		/// that an index equals a row handle.
		/// </summary>
		private void AddRowToVisible(AgendaPrvekItem item)
		{
			SetEdit(true);
			int NewIndex = gdvZobrazeni.RowCount;
			item.VisibleIndex = NewIndex;
			gdvZobrazeni.RefreshData();
			gdvZobrazeni.FocusedRowHandle = NewIndex;
			SetEdit(false);
		}

		private void AddRowToSort(AgendaPrvekItem item)
		{
			SetEdit(true);
			int NewIndex = gdvTrideni.RowCount;
			item.SortIndex = NewIndex;
			// Every newly added sort item starts with SortOrder 1.
			item.SortOrder = 1;
			gdvTrideni.RefreshData();
			gdvTrideni.FocusedRowHandle = NewIndex;
			SetEdit(false);
		}

		/// <summary>
		/// With indices 0 to 3 and row 1 removed, the item becomes -1 and ReindexIndex moves 2 and
		/// 3 down to 1 and 2. Focus stays on the same handle unless it is no longer below RowCount,
		/// in which case it moves to the previous row.
		/// </summary>
		private void RemoveRowFromVisible(AgendaPrvekItem item)
		{
			SetEdit(true);
			int LastIndex = gdvZobrazeni.FocusedRowHandle;
			item.VisibleIndex = -1;
			gdvZobrazeni.FocusedRowHandle = (gdvZobrazeni.RowCount > LastIndex ? LastIndex : LastIndex - 1);
			ReindexIndex("VisibleIndex", LastIndex, false);
			SetEdit(false);
		}

		private void RemoveRowFromSort(AgendaPrvekItem item)
		{
			SetEdit(true);
			// The row handle comes from the item's position in DataSource.
			int LastIndex = gdvTrideni.GetRowHandle(DataSource.IndexOf(item));
			item.SortIndex = -1;
			gdvTrideni.FocusedRowHandle = (gdvTrideni.RowCount > LastIndex ? LastIndex : LastIndex - 1);
			ReindexIndex("SortIndex", LastIndex, false);
			SetEdit(false);
		}

		/// <summary>
		/// Only IsColumn items are reset; other items keep their indices.
		/// </summary>
		private void RemoveAllFromVisible()
		{
			SetEdit(true);
			foreach (AgendaPrvekItem item in DataSource)
			{
				if (item.IsColumn) { item.VisibleIndex = -1; }
			}
			SetEdit(false);
		}

		private void RemoveAllFromSort()
		{
			SetEdit(true);
			foreach (AgendaPrvekItem item in DataSource)
			{
				if (item.IsColumn) { item.SortIndex = -1; }
			}
			SetEdit(false);
		}

		/// <summary>
		/// Shifts, by one, every item whose named index is at least Index; any other name does
		/// nothing. Example: indices 0, 1, 2, 3 with Index 2 and Increment become 0, 1, 3, 4, which
		/// frees slot 2. Negative indices are untouched as long as Index is non-negative.
		/// </summary>
		private void ReindexIndex(string IndexName, int Index, bool Increment)
		{
			int step = (Increment ? 1 : -1);
			if (IndexName == "VisibleIndex")
			{
				for (int i = 0; i < DataSource.Count; i++)
				{
					if (DataSource[i].VisibleIndex >= Index) { DataSource[i].VisibleIndex = DataSource[i].VisibleIndex + step; }
				}
			}
			if (IndexName == "SortIndex")
			{
				for (int i = 0; i < DataSource.Count; i++)
				{
					if (DataSource[i].SortIndex >= Index)
					{
						DataSource[i].SortIndex = DataSource[i].SortIndex + step;
					}
				}
			}
		}

		#endregion

		private void RefreshButtonsZobrazeni()
		{
			if (bEdit) { return; }
			if (gdvZobrazeni.RowCount == 0)
			{
				this.spbZobrazeniUp.Enabled = this.spbZobrazeniDown.Enabled = false;
			}
			else
			{
				// Up is off on the first row and Down on the last, so the swap handlers always
				// find a neighbouring row.
				this.spbZobrazeniUp.Enabled = !(gdvZobrazeni.FocusedRowHandle == 0);
				this.spbZobrazeniDown.Enabled = !(gdvZobrazeni.FocusedRowHandle + 1 == gdvZobrazeni.RowCount);
			}
			AgendaPrvekItem item = GetFocusedItem(trlZobrazeni);
			if (item == null)
			{
				this.spbZobrazeniAdd.Enabled = trlZobrazeni.OptionsBehavior.DragNodes = false;
			}
			else
			{
				// Adding, and dragging from the tree, are allowed only for a child item that is
				// not already shown.
				this.spbZobrazeniAdd.Enabled = trlZobrazeni.OptionsBehavior.DragNodes = (item.ParentAlias != null && item.VisibleIndex < 0);
			}
			this.spbZobrazeniRemove.Enabled = (gdvZobrazeni.FocusedRowHandle >= 0);
			this.spbZobrazeniRemoveAll.Enabled = (gdvZobrazeni.RowCount > 0);
		}

		private void RefreshButtonsTrideni()
		{
			if (bEdit) { return; }
			if (gdvTrideni.RowCount == 0)
			{
				this.spbTrideniUp.Enabled = this.spbTrideniDown.Enabled = false;
			}
			else
			{
				this.spbTrideniUp.Enabled = !(gdvTrideni.FocusedRowHandle == 0);
				this.spbTrideniDown.Enabled = !(gdvTrideni.FocusedRowHandle + 1 == gdvTrideni.RowCount);
			}
			AgendaPrvekItem item = GetFocusedItem(trlTrideni);
			if (item == null)
			{
				this.spbTrideniAdd.Enabled = trlTrideni.OptionsBehavior.DragNodes = false;
			}
			else
			{
				this.spbTrideniAdd.Enabled = trlTrideni.OptionsBehavior.DragNodes = (item.ParentAlias != null && item.SortIndex < 0);
			}
			this.spbTrideniRemove.Enabled = (gdvTrideni.FocusedRowHandle >= 0);
			this.spbTrideniRemoveAll.Enabled = (gdvTrideni.RowCount > 0);
		}

		/// <summary>
		/// Splits the page width, less 44 pixels, between the two outer panels, with the button
		/// panel between them. Example: width 544 gives 250-pixel panels, with the button panel at
		/// 256 and the right panel at 291.
		/// </summary>
		private void ResizeTabPage(DevExpress.XtraTab.XtraTabPage TabPage)
		{
			int panelWidth = 0;
			if (TabPage == tbpZobrazeni)
			{
				panelWidth = (int)Math.Floor((decimal)((tbpZobrazeni.Width - 44) / 2));
				pnlZobrazeniA.Width = pnlZobrazeniC.Width = panelWidth;
				pnlZobrazeniB.Left = panelWidth + 6;
				pnlZobrazeniC.Left = panelWidth + 41;
			}
			if (TabPage == tbpTrideni)
			{
				panelWidth = (int)Math.Floor((decimal)((tbpTrideni.Width - 44) / 2));
				pnlTrideniA.Width = pnlTrideniC.Width = panelWidth;
				pnlTrideniB.Left = panelWidth + 6;
				pnlTrideniC.Left = panelWidth + 41;
			}
		}
		
		#endregion

		#region Event handlers

		private void frmDialogColumns_VisibleChanged(object sender, EventArgs e)
		{
			// Showing the form ends the edit mode begun in the constructor; hiding it begins a new
			// one.
			SetEdit(!this.Visible);
		}

		private void frmDialogColumn_Load(object sender, EventArgs e)
		{
			if (DialogActivePage == DialogColumnsPage.Radit) { trlZobrazeni.Visible = true; }
		}

		private void frmDialogColumn_SizeChanged(object sender, EventArgs e)
		{
			ResizeTabPage(this.tbcNastaveni.SelectedTabPage);
		}

		private void tbcNastaveni_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			ResizeTabPage(this.tbcNastaveni.SelectedTabPage);
		}

		private void sbtOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void sbtStorno_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Trees never accept drops; they only act as drag sources.
		/// </summary>
		private void trlZobrazeniTrideni_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

		private void trlZobrazeniTrideni_DragDrop(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

		private void trlZobrazeniTrideni_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Turns off the default drag cursors; the grids' DragOver handler sets its own.
			e.UseDefaultCursors = false;
		}

		private void trlZobrazeniTrideni_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
		{
			e.ImageIndex = -1;
		}

		/// <summary>
		/// Stores the row handle under the pointer in the view's Tag; a later MouseMove uses it as
		/// the drag payload.
		/// </summary>
		private void gdcZobrazeniTrideni_MouseDown(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gdvData = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)sender).Views[0];
			gdvData.Tag = gdvData.CalcHitInfo(new System.Drawing.Point(e.X, e.Y)).RowHandle;
		}

		private void gdcZobrazeniTrideni_MouseMove(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.GridControl gdc = (DevExpress.XtraGrid.GridControl)sender;
			DevExpress.XtraGrid.Views.Grid.GridView gdvData = (DevExpress.XtraGrid.Views.Grid.GridView)gdc.Views[0];
			if (gdvData.Tag == null) { return; }
			if ((int)gdvData.Tag < 0) { return; }
			if (e.Button != MouseButtons.Left) { return; }
			// The payload is a boxed int, which is why the drop handlers look for the
			// "System.Int32" format.
			gdc.DoDragDrop(gdvData.Tag, DragDropEffects.Move);
		}

		/// <summary>
		/// Shared by both grids. Accepts a tree node (from tree dragging) or a row handle (from a
		/// grid row), except over a column header.
		/// </summary>
		private void gdcZobrazeniTrideni_DragOver(object sender, DragEventArgs e)
		{
			this.Cursor = Cursors.Default;
			e.Effect = DragDropEffects.None;
			if (e.Data.GetDataPresent("DevExpress.XtraTreeList.Nodes.TreeListNode") ||
					e.Data.GetDataPresent("System.Int32"))
			{
				DevExpress.XtraGrid.GridControl gdc = (DevExpress.XtraGrid.GridControl)sender;
				DevExpress.XtraGrid.Views.Grid.GridView gdv = (DevExpress.XtraGrid.Views.Grid.GridView)gdc.Views[0];
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = gdv.CalcHitInfo(gdc.PointToClient(new System.Drawing.Point(e.X, e.Y)));
				if (ghi.InColumn) { return; }
				this.Cursor = new Cursor(ResourceManager.ObjectRM.GetResourceStream(ResourceStreamType.Cursor_Pointer));
				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// The target index is the row under the pointer, or RowCount when the drop falls below the
		/// last row. For a row moved from 1 to 3 among A0 B1 C2 D3, the first ReindexIndex gives A0
		/// B0 C1 D2, the second changes nothing, and B becomes 3, giving A C D B. DragOver admits
		/// only the two formats checked here, so item is set.
		/// </summary>
		private void gdcZobrazeni_DragDrop(object sender, DragEventArgs e)
		{
			SetEdit(true);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = gdvZobrazeni.CalcHitInfo(gdcZobrazeni.PointToClient(new System.Drawing.Point(e.X, e.Y)));
			AgendaPrvekItem item = null;
			int NewIndex = (ghi.RowHandle >= 0 ? ghi.RowHandle : gdvZobrazeni.RowCount);
			if (e.Data.GetDataPresent("DevExpress.XtraTreeList.Nodes.TreeListNode"))
			{
				TreeListNode Node = (TreeListNode)e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode");
				item = GetFocusedItem(Node);
			}
			if (e.Data.GetDataPresent("System.Int32"))
			{
				int ActualRowHandle = (int)e.Data.GetData("System.Int32");
				item = GetFocusedItem(gdvZobrazeni, ActualRowHandle);
				ReindexIndex("VisibleIndex", ActualRowHandle, false);
			}
			ReindexIndex("VisibleIndex", NewIndex, true);
			item.VisibleIndex = NewIndex;
			gdvZobrazeni.FocusedRowHandle = (NewIndex + 1);
			this.Cursor = Cursors.Default;
			SetEdit(false);
		}

		/// <summary>
		/// Works as the display-grid drop, but also resets SortOrder to 1, even for a row that is
		/// only being moved.
		/// </summary>
		private void gdcTrideni_DragDrop(object sender, DragEventArgs e)
		{
			SetEdit(true);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = gdvTrideni.CalcHitInfo(gdcTrideni.PointToClient(new System.Drawing.Point(e.X, e.Y)));
			AgendaPrvekItem item = null;
			int NewIndex = (ghi.RowHandle >= 0 ? ghi.RowHandle : gdvTrideni.RowCount);
			if (e.Data.GetDataPresent("DevExpress.XtraTreeList.Nodes.TreeListNode"))
			{
				TreeListNode Node = (TreeListNode)e.Data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode");
				item = GetFocusedItem(Node);
			}
			if (e.Data.GetDataPresent("System.Int32"))
			{
				int ActualRowHandle = (int)e.Data.GetData("System.Int32");
				item = GetFocusedItem(gdvTrideni, ActualRowHandle);
				ReindexIndex("SortIndex", ActualRowHandle, false);
			}
			ReindexIndex("SortIndex", NewIndex, true);
			item.SortIndex = NewIndex;
			item.SortOrder = 1;
			gdvTrideni.FocusedRowHandle = (NewIndex + 1);
			this.Cursor = Cursors.Default;
			SetEdit(false);
		}

		/// <summary>
		/// Bold marks an item that is shown, or a root with a shown child. The caption cell's value
		/// is overwritten with GetCaption() on each draw.
		/// </summary>
		private void trlZobrazeni_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			AgendaPrvekItem item = (AgendaPrvekItem)e.Node.TreeList.GetDataRecordByNode(e.Node);
			bool isAlias = GetVisible(e.Node);
			e.Appearance.ForeColor = GetCellForeColor(item);
			e.Appearance.Font = new Font(e.Appearance.Font, (isAlias ? FontStyle.Bold : FontStyle.Regular));
			if (e.Column == trlColZobCaption)
			{
				e.Node.SetValue("Caption", item.GetCaption());
			}
		}

		private void trlTrideni_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			AgendaPrvekItem item = (AgendaPrvekItem)e.Node.TreeList.GetDataRecordByNode(e.Node);
			bool isSort = GetSort(e.Node);
			e.Appearance.ForeColor = GetCellForeColor(item);
			e.Appearance.Font = new Font(e.Appearance.Font, (isSort ? FontStyle.Bold : FontStyle.Regular));
			if (e.Column == trlColTridCaption)
			{
				e.Node.SetValue("Caption", item.GetCaption());
			}
		}

		private void trlZobrazeni_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			RefreshButtonsZobrazeni();
		}

		private void trlTrideni_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			RefreshButtonsTrideni();
		}

		/// <summary>
		/// Ignores double-clicks on empty space and on root nodes, then toggles the focused node's
		/// item.
		/// </summary>
		private void trlZobrazeni_DoubleClick(object sender, EventArgs e)
		{
			DevExpress.XtraTreeList.TreeListHitInfo th = trlZobrazeni.CalcHitInfo(trlZobrazeni.PointToClient(Control.MousePosition));
			if (th.Node == null) { return; }
			if (th.Node.ParentNode == null) { return; }
			ChangeRowVisible();
		}

		private void trlTrideni_DoubleClick(object sender, EventArgs e)
		{
			DevExpress.XtraTreeList.TreeListHitInfo th = trlTrideni.CalcHitInfo(trlTrideni.PointToClient(Control.MousePosition));
			if (th.Node == null) { return; }
			if (th.Node.ParentNode == null) { return; }
			ChangeRowSort();
		}

		/// <summary>
		/// Shared by both grids: the item column shows GetCaption() instead of the bound
		/// AliasColumn, and the agenda column shows the agenda object's PresentCaption.
		/// </summary>
		private void gdvZobrazeniTrideni_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gdvData = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			AgendaPrvekItem item = (AgendaPrvekItem)gdvData.GetRow(e.RowHandle);
			if (e.Column == gdvColZobPolozka || e.Column == gdvColTridPolozka)
			{
				e.Appearance.ForeColor = GetCellForeColor(item);
				e.DisplayText = item.GetCaption();
			}
			else if (e.Column == gdvColZobAgenda || e.Column == gdvColTridAgenda)
			{
				e.DisplayText = item.GetAgendaObject().PresentCaption;
			}
		}

		private void gdvZobrazeni_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			RefreshButtonsZobrazeni();
		}

		private void gdvTrideni_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			RefreshButtonsTrideni();
		}

		private void gdvZobrazeni_DoubleClick(object sender, EventArgs e)
		{
			// Only a double-click inside a row removes it; headers and empty space are ignored.
			bool inRow = gdvZobrazeni.CalcHitInfo(gdvZobrazeni.GridControl.PointToClient(Control.MousePosition)).InRow;
			if (inRow) { RemoveRowFromVisible(GetFocusedItem(gdvZobrazeni)); }
		}

		private void gdvTrideni_DoubleClick(object sender, EventArgs e)
		{
			bool inRow = gdvTrideni.CalcHitInfo(gdvTrideni.GridControl.PointToClient(Control.MousePosition)).InRow;
			if (inRow) { RemoveRowFromSort(GetFocusedItem(gdvTrideni)); }
		}

		private void spbZobrazeniAddRemove_Click(object sender, EventArgs e)
		{
			if (sender == spbZobrazeniAdd) { AddRowToVisible(GetFocusedItem(trlZobrazeni)); }
			if (sender == spbZobrazeniRemove) { RemoveRowFromVisible(GetFocusedItem(gdvZobrazeni)); }
			if (sender == spbZobrazeniRemoveAll) { RemoveAllFromVisible(); }
		}

		private void spbTrideniAddRemove_Click(object sender, EventArgs e)
		{
			if (sender == spbTrideniAdd) { AddRowToSort(GetFocusedItem(trlTrideni)); }
			if (sender == spbTrideniRemove) { RemoveRowFromSort(GetFocusedItem(gdvTrideni)); }
			if (sender == spbTrideniRemoveAll) { RemoveAllFromSort(); }
		}

		/// <summary>
		/// Swaps the focused row's index with its neighbour's. Example: focused on handle 2 with
		/// Up, row 1's item gets 2, row 2's item gets 1, and focus moves to 1. This relies on each
		/// index equalling its row handle.
		/// </summary>
		private void spbZobrazeniUpDown_Click(object sender, EventArgs e)
		{
			SetEdit(true);
			int ActualRowHandle = gdvZobrazeni.FocusedRowHandle;
			AgendaPrvekItem upItem = null;
			AgendaPrvekItem downItem = null;
			if (sender == spbZobrazeniUp)
			{
				upItem = (AgendaPrvekItem)gdvZobrazeni.GetRow(ActualRowHandle - 1);
				downItem = (AgendaPrvekItem)gdvZobrazeni.GetRow(ActualRowHandle);
				upItem.VisibleIndex = ActualRowHandle;
				downItem.VisibleIndex = ActualRowHandle - 1;
				gdvZobrazeni.FocusedRowHandle = ActualRowHandle - 1;
			}
			if (sender == spbZobrazeniDown)
			{
				upItem = (AgendaPrvekItem)gdvZobrazeni.GetRow(ActualRowHandle);
				downItem = (AgendaPrvekItem)gdvZobrazeni.GetRow(ActualRowHandle + 1);
				upItem.VisibleIndex = ActualRowHandle + 1;
				downItem.VisibleIndex = ActualRowHandle;
				gdvZobrazeni.FocusedRowHandle = ActualRowHandle + 1;
			}
			SetEdit(false);
		}

		private void spbTrideniUpDown_Click(object sender, EventArgs e)
		{
			SetEdit(true);
			int ActualRowHandle = gdvTrideni.FocusedRowHandle;
			AgendaPrvekItem upItem = null;
			AgendaPrvekItem downItem = null;
			if (sender == spbTrideniUp)
			{
				upItem = (AgendaPrvekItem)gdvTrideni.GetRow(ActualRowHandle - 1);
				downItem = (AgendaPrvekItem)gdvTrideni.GetRow(ActualRowHandle);
				upItem.SortIndex = ActualRowHandle;
				downItem.SortIndex = ActualRowHandle - 1;
				gdvTrideni.FocusedRowHandle = ActualRowHandle - 1;
			}
			if (sender == spbTrideniDown)
			{
				upItem = (AgendaPrvekItem)gdvTrideni.GetRow(ActualRowHandle);
				downItem = (AgendaPrvekItem)gdvTrideni.GetRow(ActualRowHandle + 1);
				upItem.SortIndex = ActualRowHandle + 1;
				downItem.SortIndex = ActualRowHandle;
				gdvTrideni.FocusedRowHandle = ActualRowHandle + 1;
			}
			SetEdit(false);
		}

		private void frmDialogColumns_Shown(object sender, EventArgs e)
		{
			// Runs after VisibleChanged has ended the tree update, so the tree shows the current
			// data.
			trlZobrazeni.RefreshDataSource();
			trlZobrazeni.Refresh();
		}

		#endregion
	}
}
