/*
 * Shows two records of an agenda side by side in a read-only DevExpress vertical grid and marks
 * the fields whose values differ. The constructor fetches the records by id through RecordClient,
 * asking only for the columns the agenda marks visible in the history or present list. InitForm
 * then builds one grid row per item that both records carry, groups these rows under parent rows,
 * and binds Records as the data source. Row values are unbound: CustomUnboundData supplies them
 * from each record's agenda, and the two draw handlers style the title row, user-defined columns
 * and any cell where CompareColumnValues finds a difference. Items, ColumnsToLoad and Records are
 * caches filled on first access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	public partial class frmDialogRecordComparingList : frmDialog
	{
        #region Fields

        private Agenda agenda;
        /// <summary>
        /// Picks the ShowInHistoryList or the ShowInPresentList flag when choosing columns, and is
        /// passed on to the record fetch.
        /// </summary>
        private bool history;
        private List<Guid> recordIds;
        /// <summary>
        /// Built once on first read of ColumnsToLoad; later changes to history or Items do not
        /// rebuild it.
        /// </summary>
        private List<Column> columnsToLoad;
        private List<AgendaPrvekItem> items;
        private List<ListRecord> records;
        /// <summary>
        /// Stays false unless the constructor gets past LoadRecords; a caller can read it through
        /// LoadedRecords.
        /// </summary>
        private bool loadedRecords;

        #endregion Fields


        #region Properties

        private List<Column> ColumnsToLoad
        {
            get
            {
                // Keeps only items that are columns, visible, and flagged for the current list
                // kind, in the order GetItems returned them, and copies each one's join, column,
                // sort and user-definition data into a Column.
                if (columnsToLoad == null)
                {
                    columnsToLoad = new List<Column>();
                    List<AgendaPrvekItem> list = null;

                    if (history)
                    {
                        list = Items.Where(item => item.IsColumn && item.Visible && item.ShowInHistoryList).ToList();
                    }
                    else
                    {
                        list = Items.Where(item => item.IsColumn && item.Visible && item.ShowInPresentList).ToList();
                    }

                    foreach (AgendaPrvekItem item in list)
                    {
                        columnsToLoad.Add(new Column(item.Agenda, item.AliasJoin, item.AliasColumn, item.SortIndex, item.SortOrder, item.UserColumnDefinition));
                    }
                }
                return columnsToLoad;
            }
        }

        #endregion Properties


        #region Protected Properties

        protected override Type Type
		{
			get
			{
				return typeof(frmDialogRecordComparingList);
			}
		}
		
		#endregion Protected Properties


		#region Private Properties


        private List<ListRecord> Records
        {
            get
            {
                if (records == null)
                {
                    records = new List<ListRecord>();
                }
                return records;
            }
        }

        private List<AgendaPrvekItem> Items
        {
            get
            {
                if (items == null)
                {
                    // Reads the agenda's item list once; every later use, including ColumnsToLoad,
                    // GetParentItem and InitForm, shares this same list.
                    items = agenda.GetItems(false);
                }
                return items;
            }
        }		

		#endregion Private Properties


        #region Public Properties

        public bool LoadedRecords
        {
            get
            {
                return loadedRecords;
            }
        }

        #endregion Public Properties


        #region Constructor

        /// <summary>
        /// Records are loaded before InitForm because InitForm reads Records[0] and Records[1] to
        /// decide which rows to build.
        /// </summary>
        public frmDialogRecordComparingList(Agenda agenda, bool history, List<Guid> recordIds)
		{
			InitializeComponent();

            this.IconImageIndex = 110;

            vcgGrid.ImageList = ResourceManager.ObjectRM.SmallImages;

            this.agenda = agenda;
            this.history = history;
            this.recordIds = recordIds;

            // If loading reports failure, the form is left with an empty grid and LoadedRecords
            // stays false.
            if (!LoadRecords())
            {
                return;
            }
            loadedRecords = true;

            InitForm();
            OnConstructor();
        }

        #endregion Constructor


        #region Private Methods

        private void InitForm()
        {
            // The header column is 200 pixels wide and each record column is 150 pixels wide.
            vcgGrid.RowHeaderWidth = 200;
            vcgGrid.RecordWidth = 150;

            // Title row with a null Tag; the event handlers key on that null Tag to show the
            // first/second record labels and the bold silver styling.
            EditorRow row = new EditorRow();
            row.Properties.Caption = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingList_Caption");
            row.Properties.ReadOnly = true;
            row.Properties.UnboundType = DevExpress.Data.UnboundColumnType.String;
			row.OptionsRow.ShowInCustomizationForm = false;
            row.OptionsRow.AllowFocus = false;
            row.OptionsRow.AllowMove = false;
            row.OptionsRow.AllowSize = false;
            vcgGrid.Rows.Add(row);

            foreach (AgendaPrvekItem outputColumn in Items)
            {
                // Throws ArgumentOutOfRangeException when fewer than two records were loaded. An
                // item is shown only when both records carry a value for its alias.
                if (Records[0].HasColValue(outputColumn.Alias) && Records[1].HasColValue(outputColumn.Alias))
                {
                    // The leaf row is placed under a group row for its parent alias, which is
                    // created on first use.
                    EditorRow parentEditorRow = GetParentRow(outputColumn);

                    row = new EditorRow();
                    parentEditorRow.ChildRows.Add(row);

                    row.Name = outputColumn.Alias;
                    row.Properties.Caption = outputColumn.GetCaption();
                    row.Properties.FieldName = outputColumn.Alias;
                    if (outputColumn.Format() != null)
                    {
                        row.Properties.Format.FormatType = outputColumn.Format().FormatType;
                        row.Properties.Format.FormatString = outputColumn.Format().FormatString;
                    }
                    row.Properties.ReadOnly = false;
                    row.Properties.RowEdit = outputColumn.ColumnEdit();
                    // Maps the item's type to the grid's unbound type through the GridTypes table;
                    // the value itself comes from CustomUnboundData.
                    row.Properties.UnboundType = (DevExpress.Data.UnboundColumnType)BaseObjects.TypeConvert.GridTypes[outputColumn.Type.Value];
                    // The Tag is how every handler gets from a grid row back to its agenda item.
                    row.Tag = outputColumn;
                    row.OptionsRow.ShowInCustomizationForm = false;
                    row.OptionsRow.AllowFocus = false;
                    row.OptionsRow.AllowMove = false;
                    row.OptionsRow.AllowSize = false;
                }
            }

            if (vcgGrid.Rows.Count > 0)
            {
                // With MultiRecordView, each entry of Records becomes one value column, so record
                // 0 is the left column and record 1 the right.
                vcgGrid.DataSource = Records;
            }

                            
            vcgGrid.TreeButtonStyle = TreeButtonStyle.TreeView;
            vcgGrid.LayoutStyle = LayoutViewStyle.MultiRecordView;
        }

        /// <summary>
        /// Reuses the group row whose FieldName equals the item's ParentAlias, so all items sharing
        /// a parent land under one row.
        /// </summary>
        private EditorRow GetParentRow(AgendaPrvekItem item)
        {
            object o = vcgGrid.GetRowByFieldName(item.ParentAlias);
            if (o != null)
            {
                return (EditorRow)o;
            }

            EditorRow row = new EditorRow();
            AgendaPrvekItem parentItem = GetParentItem(item);
            row.Name = parentItem.Alias;
            row.Properties.Caption = parentItem.GetCaption();
            row.Properties.ImageIndex = parentItem.ImageIndex ?? -1;
            row.Properties.FieldName = parentItem.Alias;
            // Group rows for base items start expanded; other groups start collapsed.
            row.Expanded = parentItem.IsBaseItem;
            // The Tag is the child item that caused the group row to be created, not the parent
            // item, so the handlers see a non-null Tag on group rows too.
            row.Tag = item;
            row.OptionsRow.ShowInCustomizationForm = false;
            row.OptionsRow.AllowFocus = false;
            row.OptionsRow.AllowMove = false;
            row.OptionsRow.AllowSize = false;
            vcgGrid.Rows.Add(row);

            return row;
        }

        /// <summary>
        /// Linear scan of Items by alias; returns the first match, or null when no item has that
        /// alias.
        /// </summary>
        private AgendaPrvekItem GetParentItem(AgendaPrvekItem item)
        {
            foreach (AgendaPrvekItem scannedItem in Items)
            {
                if (scannedItem.Alias == item.ParentAlias)
                {
                    return scannedItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces any earlier contents of Records. Returns true once the fetch returns; an
        /// exception from the fetch reaches the constructor.
        /// </summary>
        private bool LoadRecords()
        {
            Records.Clear();
            Records.AddRange(new RecordClient().GetListRecords((int)agenda.KodAgenda, ColumnsToLoad, recordIds, history));
            return true;
        }

        /// <summary>
        /// Compares only records 0 and 1. For example, decimal values 1.50 and 1.5 print as "1.50"
        /// and "1.5", so they count as different.
        /// </summary>
        private bool CompareColumnValues(string propertyName)
        {
            // Values are compared through ToString, so two values that print the same count as
            // equal; a null value prints as an empty string.
            if (Convert.ToString(Records[0].GetColValue(propertyName)) == Convert.ToString(Records[1].GetColValue(propertyName)))
	        {
                return true;
	        }
            return false;
        }

        #endregion Private Methods


        #region Events

        /// <summary>
        /// Supplies every cell value, because all rows are unbound.
        /// </summary>
        private void vcgGrid_CustomUnboundData(object sender, CustomDataEventArgs e)
        {
            EditorRow row = (EditorRow)e.Row;
            if (row.Tag == null)
            {
                // In the title row, record index 0 gets the first-record label and any other index
                // gets the second-record label.
                if (e.ListSourceRowIndex == 0)
                {
                    e.Value = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingList_RecordFirst");
                }
                else
                {
                    e.Value = ResourceManager.ObjectRM.GetString("Global_DialogRecordComparingList_RecordSecond");
                }
            }
            else
            {
                // Group rows have child rows and show no value of their own; only leaf rows ask
                // the record's agenda for the item's value.
                if (row.ChildRows.Count > 0)
                {
                    e.Value = null;
                }
                else
                {
                    e.Value = records[e.ListSourceRowIndex].Agenda().GetListRecordValue(records[e.ListSourceRowIndex], (AgendaPrvekItem)e.Row.Tag);
                }

            }
        }

        private void vcgGrid_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            if (e.Row.Tag == null)
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.BackColor = Color.Silver;
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            }
            else
            {
                AgendaPrvekItem item = (AgendaPrvekItem)e.Row.Tag;
                // Only items with a user column definition are recoloured: external ones in the
                // SQL colour, others in the editor colour.
                if (item.UserColumnDefinition == null)
                {
                    return;
                }
                if (item.UserColumnDefinition.Externi)
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.UserColumnColorSQL;
                }
                else
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.UserColumnColorEditor;
                }
            }
        }

        private void vcgGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if (e.Row.Tag == null)
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.BackColor = Color.Silver;
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            }
            else
            {
                AgendaPrvekItem item = (AgendaPrvekItem)e.Row.Tag;
                // Cells are left with default styling when the item is not a column or when both
                // records hold equal values.
                if (!item.IsColumn)
                {
                    return;
                }
                if (CompareColumnValues(item.Alias))
                {
                    return;
                }

                // For image combo editors, the cell value is set from the registered agenda's list
                // value for this record and item before the cell is coloured.
                if (e.Row.Properties.RowEdit is DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)
                {
                    vcgGrid.SetCellValue(e.Row, e.CellIndex, ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)item.Agenda).GetListRecordValue(records[e.RecordIndex], item));
                }

                // Where the two values differ, the left record is drawn in the current-history
                // colour and the right record in the change colour.
                if (e.RecordIndex == 0)
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.HistoryColorCurrent;
                }
                else
                {
                    e.Appearance.ForeColor = AppManager.ObjectAM.UserConfig.HistoryColorChange;
                }
            }
        }

        /// <summary>
        /// The designer also sets DialogResult.OK on this button, so closing here reports OK to the
        /// caller.
        /// </summary>
        private void sbtOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Events
	}
}
