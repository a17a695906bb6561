/*
 * Grid view that focuses rows by object, DataRow or column value, exports the selected rows, and
 * maps its columns to and from ListColumn objects for the layout, column-list and search-list
 * interfaces. The constructor hooks the base FocusedRowChanged event so that it is re-raised as
 * FocusedRecordChanged. Members that cast rows expect data bound through a DataView, whose rows
 * are DataRowView objects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Windows.Forms;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid {
    public class GridView : DevExpress.XtraGrid.Views.Grid.GridView, ILayoutLoadSave, IColumnList, ISearchList {
		private System.ComponentModel.Container components;

		#region -=Constructor=-
		public GridView() {
			InitializeComponent();
            this.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(GridView_FocusedRowChanged);
		}
		#endregion
		
		#region Component Designer generated code
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
		
		/// <summary>
		/// When group footers show only for expanded groups, every row handle is reported as having
		/// a footer cell, bypassing the base check.
		/// </summary>
		public override bool IsExistAnyRowFooterCell(int RowHandle) {
			if (this.GroupFooterShowMode == DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded)
				return true;
			return base.IsExistAnyRowFooterCell (RowHandle);
		}

		/// <summary>
		/// Compares by reference, scanning from last to first, so with duplicates the
		/// highest-indexed match is focused; with no match, focus is unchanged.
		/// </summary>
		public void SetFocusedRowHandle(object Row) {
			for (int i = DataRowCount - 1; i >= 0 ; i--) {
				if (this.GetRow(i) == Row) {
					FocusedRowHandle = i;
					return;
				}
			}
		}

		/// <summary>
		/// Same backward scan, but each row is unwrapped from its DataRowView and the underlying
		/// DataRow is compared by reference.
		/// </summary>
		public void SetFocusedRowHandle(DataRow Row) {
			for (int i = DataRowCount - 1; i >= 0 ; i--) {
				if (((System.Data.DataRowView)this.GetRow(i)).Row == Row) {
					FocusedRowHandle = i;
					return;
				}
			}
		}

		/// <summary>
		/// object.Equals compares boxed values by content, so a stored int 5 matches an int 5 but
		/// not a long 5L.
		/// </summary>
		public void SetFocusedRowHandle(string ColumnName, object Value) {
			for (int i = DataRowCount - 1; i >= 0 ; i--) {
				DataRow Row = ((DataRowView)this.GetRow(i)).Row;
				if (object.Equals(Row[ColumnName], Value)) {
					FocusedRowHandle = i;
					return;
				}
			}
		}

		/// <summary>
		/// Clones only the schema of the DataView's table, then copies the values of each selected
		/// row into it. AcceptChanges marks the copies Unchanged rather than Added.
		/// </summary>
		public DataTable GetSelectionTable () {
			DataTable Result = ((DataView)DataSource).Table.Clone();
			foreach (int Handle in this.GetSelectedRows()) {
				Result.Rows.Add(this.GetDataRow(Handle).ItemArray);
			}
			Result.AcceptChanges();
			return Result;
		}

		/// <summary>
		/// Returns the bound DataRow objects themselves, in GetSelectedRows order.
		/// </summary>
		public DataRow[] GetSelectionRows () {
			ArrayList results = new ArrayList();
			foreach (int Handle in this.GetSelectedRows()) {
				results.Add(this.GetDataRow(Handle));
			}
			DataRow[] rows = new DataRow[results.Count];
			results.CopyTo(rows);
			return rows;
		}
		#region ILayout implemenataion
		/// <summary>
		/// If applying resources to a column throws, the exception is swallowed and the remaining
		/// columns are left as they were.
		/// </summary>
		public void Localize(ComponentResourceManager mResourceManager) {
			mResourceManager.ApplyResources(this, this.Name);
			try {
				foreach (DevExpress.XtraGrid.Columns.GridColumn CurColumn in this.Columns) 
					mResourceManager.ApplyResources(CurColumn, CurColumn.Name);
			}
			catch(Exception) {
				return;
			}
		}

		/// <summary>
		/// Produces form type, grid name and view name, e.g. "Ns.OrdersForm.grid1.view1"; returns
		/// null when the view has no grid control.
		/// </summary>
		public string GetPath() {
			if (GridControl == null) return null;
			return string.Format ("{0}.{1}.{2}", GridControl.FindForm().GetType().ToString(), GridControl.Name, this.Name);
		}
		public Form FindForm() {
			if (GridControl == null) return null;
			return GridControl.FindForm();
		}
		#endregion

		#region IColumnList implementation

		public void ClearColumns() {
			Columns.Clear();
		}

		/// <summary>
		/// A single AllowFilter flag drives filtering, auto-filter and incremental search together.
		/// Display format is copied only when Format is not null.
		/// </summary>
		public void AddColumn(ListColumn Column) {
			GridColumn NewColumn = new GridColumn();
			NewColumn.FieldName = Column.FieldName;
			NewColumn.Caption = Column.Caption;
			NewColumn.ToolTip = Column.ToolTip;
			NewColumn.ColumnEdit = Column.ColumnEdit;
			NewColumn.Tag = Column.Tag;
			NewColumn.Width = Column.Width;
			NewColumn.OptionsColumn.AllowSort = Column.AllowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
			NewColumn.OptionsColumn.AllowFocus = Column.AllowFocus;
			NewColumn.OptionsColumn.AllowMove= Column.AllowMove;
			NewColumn.OptionsColumn.AllowSize = Column.AllowSize;
			NewColumn.OptionsColumn.AllowGroup = Column.AllowGroup ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
			NewColumn.OptionsFilter.AllowFilter = NewColumn.OptionsFilter.AllowAutoFilter = NewColumn.OptionsColumn.AllowIncrementalSearch = Column.AllowFilter;
			NewColumn.SortIndex = Column.SortIndex;
			NewColumn.SortOrder = Column.SortOrder;
			NewColumn.VisibleIndex = Column.VisibleIndex;
			if (Column.Format != null) {
				NewColumn.DisplayFormat.FormatType = Column.Format.FormatType;
				NewColumn.DisplayFormat.FormatString = Column.Format.FormatString;
			}
			this.Columns.Add(NewColumn);
		}

		/// <summary>
		/// Sorting counts as allowed unless it is explicitly False, so Default reads back as true.
		/// Width, visibility and the other Allow options are not read back.
		/// </summary>
		public ListColumn[] GetColumns()  {
			ListColumn[] Result = new ListColumn[Columns.Count];
			for (int i = 0; i < Columns.Count; i++) {
				Result[i] = new ListColumn(Columns[i].Name, Columns[i].FieldName, Columns[i].Caption, Columns[i].DisplayFormat,
					Columns[i].OptionsColumn.AllowSort != DevExpress.Utils.DefaultBoolean.False, Columns[i].SortIndex, Columns[i].SortOrder, Columns[i].ColumnEdit, Columns[i].Tag);
				Result[i].ShowInCustomizationForm = Columns[i].OptionsColumn.ShowInCustomizationForm;
			}
			return Result;
		}
		
		/// <summary>
		/// Applies only sort index and order, to columns whose Name matches a list entry; the first
		/// matching entry wins, and unmatched columns keep their sort.
		/// </summary>
		public void SetColumns(ListColumn[] ColumnList) {
			ListColumn Column;
			foreach (GridColumn DevColumn in Columns) {
				Column = null;
				foreach (ListColumn CurColumn in ColumnList) {
					if (CurColumn.Name == DevColumn.Name) {
						Column = CurColumn;
						break;
					}
				}
				if (Column != null) {
					DevColumn.SortIndex = Column.SortIndex;
					DevColumn.SortOrder = Column.SortOrder;
				}
			}
		}

		#endregion 

		#region Events
		public event EventHandler FocusedRecordChanged;

		private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			if (FocusedRecordChanged != null )
				FocusedRecordChanged(this, e);
		}
		#endregion

		#region ISearchList : IListControl implementation

		/// <summary>
		/// A DataTable is returned directly, a DataSet yields the table named by DataMember, and
		/// any other source gives null.
		/// </summary>
		public DataTable GetDataSource() {
			if (this.GridControl.DataSource is DataTable)
				return (DataTable)this.GridControl.DataSource;
			else if (this.GridControl.DataSource is DataSet)
				return ((DataSet)this.GridControl.DataSource).Tables[this.GridControl.DataMember];
			else return null;
		}

		public int GetRecordCount() {
			return RowCount;
		}

		public int GetFocusedRecordHandle() {
			return FocusedRowHandle;
		}
		
		public void SetFocusedRecordHandle(int RecordHandle) {
			FocusedRowHandle = RecordHandle;
		}
		
		public void SelectRecord(int RecordHandle) {
			SelectRow(RecordHandle);
		}
		void ISearchList.ClearSelection() {
			ClearSelection();
		}
		#endregion
	}
}
