/*
 * Shows one agenda's records in a grid or tree list control under a ribbon and status bar, and
 * lets the user open, copy, delete, compare, print, export or email them, or pick them for another
 * form. A non-empty record id turns the form into the history list of that record, which changes
 * the control built, the columns offered, the server query and the caption. The constructor builds
 * the list control, routes every ribbon button to Ribbon_ItemClick and ends with ReLoad. ReLoad
 * starts a loader thread running ThreadLoad, which binds a fresh records list through
 * bindingSource on the form's thread, appends each batch returned by GetData and reports progress
 * to ListDataRangeLoaded; when the last batch arrives, that handler restores the list state saved
 * before the load. Edits made in other forms arrive through EditRecordExecuted and either reload
 * the list or drop one row locally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.XtraBars.Ribbon;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	public partial class frmList : frmBase
	{
    /// <summary>
    /// Name of the bound id column, handed once to SetBoundedIdColumn in the constructor.
    /// </summary>
    const string idColumnName = "IdRecord";
    /// <summary>
    /// Total row count reported by the loader through ListDataRangeLoaded; RefreshFormItems shows
    /// it as the record total only while DataLoading is true, because bindingSource.Count then
    /// still lags behind.
    /// </summary>
    private int countTotalToLoad;
    private Agenda agenda;
    /// <summary>
    /// Guid.Empty makes a present list; any other value makes this the history list of that record
    /// (see HistoryList).
    /// </summary>
    private Guid recordId;
    private IListControl listControl;
    /// <summary>
    /// The list bound to bindingSource. Every load replaces it with a new instance and grows it
    /// batch by batch on the form's thread, so it stays null until the first load binds it.
    /// </summary>
    protected List<ListRecord> records;
    /// <summary>
    /// Columns requested from the server, built lazily by ColumnsForLoad and compared with new
    /// choices in RefreshColumnsForLoad to decide whether a reload is needed.
    /// </summary>
    private List<Column> columnsForLoad;
    /// <summary>
    /// None is a normal list; One and More make it a picker whose transfer button needs exactly
    /// one, or at least one, selected row.
    /// </summary>
    private ListFormShowState showState;
    private frmDialogColumns dialogColumns;
		/// <summary>
		/// Extra condition passed unchanged to every GetList call; most constructors pass null.
		/// </summary>
		private string condition;
		private ListSearchManager listSearchManager;
    /// <summary>
    /// Invoked with the form after the selection or filter count changes, and again once a load has
    /// delivered its last batch.
    /// </summary>
    public ListRecordPositionChandedEventHandler ListRecordPositionChanded;
    /// <summary>
    /// True from ReLoad until a batch call reports a count of zero or less, or until the first call
    /// returns nothing.
    /// </summary>
    private bool dataLoading;
    /// <summary>
    /// Thread of the newest load. Each loader compares itself to this field before touching
    /// records, so a load replaced by a later ReLoad leaves the list alone.
    /// </summary>
    private Thread loadThread;
    /// <summary>
    /// Cache for LastHistoryRecord. Once filled it is kept for the form's life.
    /// </summary>
    private EditRecord lastHistoryRecord;

    #region data changed

    /// <summary>
    /// With Synchronized on instance accessors, subscribing and unsubscribing lock on the form
    /// itself. Handlers can run on the loader thread, because ThreadLoad calls
    /// ThrowDataChangedEvent directly from there.
    /// </summary>
    public event EventHandler DataChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { Data_Changed += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { Data_Changed -= value; }
    }

    private EventHandler Data_Changed;

    #endregion data changed

    #region transfer

    /// <summary>
    /// Raised by TransferRecord with the selected rows. Without a subscriber, a transfer does
    /// nothing and the form stays open.
    /// </summary>
    public event RecordTransferEventHandler OnRecordTransfer
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { Record_Transfer += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { Record_Transfer -= value; }
    }

    private RecordTransferEventHandler Record_Transfer;

    #endregion transfer

    #region constructors

    /// <summary>
    /// Designer-only constructor: no agenda, no list control and no load.
    /// </summary>
    public frmList()
    {
      InitializeComponent();
    }

    public frmList(Agenda Agenda, ListFormShowState showState)
      : this(Agenda, Guid.Empty, showState, null, null)
    {
    }

    public frmList(Agenda Agenda, ListFormShowState showState, string condition)
      : this(Agenda, Guid.Empty, showState, null, condition)
    {
    }

		public frmList(Agenda Agenda, ListFormShowState showState, Guid startingLayoutId)
			: this(Agenda, Guid.Empty, showState, startingLayoutId, null)
		{
		}

		public frmList(Agenda Agenda, ListFormShowState showState, Guid startingLayoutId, string condition)
			: this(Agenda, Guid.Empty, showState, startingLayoutId, condition)
		{
		}

		/// <summary>
		/// The nullable overload lets a caller pass null for no starting layout. The Guid overloads
		/// always pass a definite value.
		/// </summary>
		public frmList(Agenda Agenda, ListFormShowState showState, Guid? startingLayoutId)
			: this(Agenda, Guid.Empty, showState, startingLayoutId, null)
		{
		}
    
    /// <summary>
    /// Opens the history list of one record. The non-empty id makes HistoryList true, so the ribbon
    /// and status bar stay visible although showState is None.
    /// </summary>
    public frmList(Agenda Agenda, Guid IdRecord)
      : this(Agenda, IdRecord, ListFormShowState.None, null, null)
    {
    }
    
    /// <summary>
    /// Every public constructor funnels here. The fields are stored first because InitListControl
    /// already reads Agenda and HistoryList, and ReLoad at the end reads condition and recordId.
    /// </summary>
    protected frmList(Agenda Agenda, Guid IdRecord, ListFormShowState showState, Guid? startingLayoutId, string condition)
    {
      agenda = Agenda;
      recordId = IdRecord;
      this.showState = showState;
			this.startingLayoutId = startingLayoutId;
			this.condition = condition;

      // The list control is added to Controls before InitializeComponent adds the status bar and
      // ribbon. Docked controls added later claim their edges first, so the Fill-docked list gets
      // the remaining area.
      InitListControl();
      InitializeComponent();
			rpgDefiniceObdobi.Initialize();

      // Default formats of the two split buttons before the user chooses one: the export button
      // repeats XLS and the email button PDF. The large images set here belong to those defaults,
      // and Ribbon_ItemClick replaces both after each successful choice.
      bbiExportExport.Tag = ControlExportType.XLS;
      bbiExportExport.LargeImageIndex = 32;
      bbiExportEmail.Tag = ControlExportType.PDF;
      bbiExportEmail.LargeImageIndex = 19;

      IconImageIndex = Agenda.ImageIndex;
      rbcRibbon.Images = ResourceManager.ObjectRM.SmallImages;
      rbcRibbon.LargeImages = ResourceManager.ObjectRM.LargeImages;
      // Every button in rbcRibbon.Items is routed to the one dispatcher Ribbon_ItemClick. That
      // includes the entries of the export, email and print popup menus, which the designer also
      // lists in Items.
      foreach (DevExpress.XtraBars.BarItem item in rbcRibbon.Items)
      {
        if (item is BarBaseButtonItem)
        {
          ((BarBaseButtonItem)item).ItemClick += new ItemClickEventHandler(Ribbon_ItemClick);
        }
      }

      // Only present lists follow edits made elsewhere. A history list never reloads or drops rows
      // through EditRecordExecuted.
      if (!HistoryList)
      {
        AppManager.ObjectAM.EditRecordExecuted += new EditRecordExecutedEventHandler(EditRecordExecuted);
      }

      // An agenda without items leaves the form with no columns, captions or data, because this
      // return skips everything below.
      if (Agenda.GetItems(true) == null)
      {
        return;
      }
      ListControl.SetBoundedIdColumn(idColumnName);
      ListControl.Items = ListItems;
      
      RefreshFormItems();
      SetVisibilityOfFormItems();
      rbcRibbon.ApplyPravoAgenda(Agenda.PravoApplyItems);
      Agenda.CompetenceDataChanged += new EventHandler(Agenda_CompetenceDataChanged);
      // Runs after SetVisibilityOfFormItems because it counts the items that are not hidden.
      AdjustItemLinksSize();
      Localize();
      OnConstructor();
      // The first load starts last, after the columns are bound, so the ColumnsForLoad built
      // lazily during the load reflects the final item list.
      ReLoad();
    }

    #endregion constructors

    /// <summary>
    /// Id of a record just created elsewhere. EditRecordExecuted sets it right after starting a
    /// reload. ThreadLoad posts SelectRecord when that load ends, and SelectRecord selects the
    /// record and clears the id, so it is used once.
    /// </summary>
    private Guid? newRecordIdTmp = null;

    private void SelectRecord()
    {
      if (newRecordIdTmp != null)
      {
        ListControl.SelectRecord((Guid)newRecordIdTmp);
        newRecordIdTmp = null;
      }
    }


    /// <summary>
    /// Removes the row from records only; the binding is not reset here, so a caller must call
    /// bindingSource.ResetBindings before the list drops the row. A record that is not in the list
    /// is ignored.
    /// </summary>
    public void RemoveRecordFromGrid(ListRecord record)
    {
      if (records.Contains(record))
      {
        records.Remove(record);
      }
    }

    #region public methods

    /// <summary>
    /// Returns the live list, not a copy. It throws until the first load has bound a list.
    /// </summary>
    public List<ListRecord> GetData()
    {
      if (records == null)
      {
        throw new Exception("Data was not loaded!");
      }
      return records;
    }

    /// <summary>
    /// Entry point for picking a record. A non-empty id selects that record. Otherwise the first
    /// row whose description contains the text, compared upper-cased, is selected: "abc" matches
    /// "xABCy". If nothing matches, the selection is left as it is. Any exception, including one
    /// from the dialog, returns Abort.
    /// </summary>
    public DialogResult ShowTransferDialog(IWin32Window owner, Guid id, string description)
    {
      DialogResult res = DialogResult.Abort;

      try
      {
        if (id != Guid.Empty)
        {
          ListControl.SelectRecord(id);
        }
        else
        {
          int i = 0;
          ListRecord rec = null;
          for (; i < ListControl.RowCountAll; i++)
          {
            rec = ListControl.GetRecord(i);
            if (rec.EditRecord() != null && rec.EditRecord().GetDescription().ToUpper().IndexOf(description.ToUpper()) >= 0)
            {
              ListControl.SelectRecord(rec.IdRecord);
              break;
            }
          }
        }
        res = base.ShowDialog(owner);
      }
      catch (Exception ex)
      {
      }
      return res;
    }

    public ListRecord FindRecordById(Guid id)
    {
      return ListControl.GetRecord(id);
    }

    /// <summary>
    /// Returns null for blank input and while the list has not begun loading (its loader thread sets
    /// the records). It tries a case-sensitive prefix match first, then a substring
    /// match, and accepts only a single hit. Example: "Ab" matching "Abc" and "Abd" as prefixes
    /// falls back to substring, and two or more hits give null.
    /// </summary>
    public ListRecord FindRecordByDescription(string description)
    {
      if (description.Trim().Length == 0 || records == null) return null;

      List<ListRecord> result = records.Where((ListRecord item) => 
      { return item.EditRecord().GetDescription().IndexOf(description) == 0; 
      }).ToList();

      // Both zero prefix hits and several prefix hits fall back to the substring pass.
      if (result.Count != 1)
      {
        result = records.Where((ListRecord item) => 
        { return item.EditRecord().GetDescription().IndexOf(description) >= 0; 
        }).ToList();
      }
      if (result.Count != 1)
      {
        return null;
      }
      return result[0];
    }

    public ListPositionInfo GetPositionInfo(Guid idRecord)
    {
      return ListControl.GetPositionInfo(idRecord);
    }

    #endregion public methods

    #region form properties

    /// <summary>
    /// Skin painting is on for a top-level form and for a child in window-style MDI that is not
    /// maximized. Tabbed MDI or a maximized child turns it off. The cast expects MdiParent to be a
    /// frmMain.
    /// </summary>
    protected override bool GetAllowSkin()
    {
      if (MdiParent == null)
      {
        return true;
      }
      else
      {
        if (((frmMain)MdiParent).IsTabMDI)
        {
          return false;
        }
        else
        {
          if (WindowState == FormWindowState.Maximized)
          {
            return false;
          }
          else
          {
            return true;
          }
        }
      }
    }

    /// <summary>
    /// After the base class and the resource manager set the texts, RefreshFormItems sets the
    /// captions that are computed at run time: the zoom percent, the record counts and the empty
    /// loader caption.
    /// </summary>
    protected override void Localize()
    {
      base.Localize();

      SetFormCaption();

      ResourceManager.ObjectRM.Localize(rbcRibbon);

      RefreshFormItems();
    }

    /// <summary>
    /// A history list shows the history caption followed by the description of LastHistoryRecord in
    /// brackets, or "?" while no records exist. The constructor therefore starts with "Caption
    /// [?]", and ListDataRangeLoaded calls this again after the last batch so the real description
    /// appears.
    /// </summary>
    private void SetFormCaption()
    {
      if (HistoryList)
      {
        this.Text = string.Format("{0} [{1}]", Agenda.HistoryCaption, LastHistoryRecord == null ? "?" : LastHistoryRecord.GetDescription());
      }
      else
      {
        this.Text = Agenda.PresentCaption;
      }
    }

    /// <summary>
    /// Sets the visibility of the buttons for the form's mode. History lists hide new, copy, delete
    /// and history. Transfer shows only in picker mode. The grouping panel and the filter button
    /// need a grid. Akce and Zakrok agendas never offer history. A plain present list (showState
    /// None, not history) hides its own ribbon and status bar.
    /// </summary>
    private void SetVisibilityOfFormItems()
    {
      bbiZaznamNovy.SetVisibilitySystem(HistoryList ? BarItemVisibility.Never : BarItemVisibility.Always);
      bbiZaznamKopie.SetVisibilitySystem(HistoryList ? BarItemVisibility.Never : BarItemVisibility.Always);
      bbiZaznamSmazat.SetVisibilitySystem(HistoryList ? BarItemVisibility.Never : BarItemVisibility.Always);
      bbiZobrazitHistorie.SetVisibilitySystem(!HistoryList ? BarItemVisibility.Always : BarItemVisibility.Never);
      bbiZaznamPrenos.SetVisibilitySystem(showState != ListFormShowState.None ? BarItemVisibility.Always : BarItemVisibility.Never);
      bciZobrazitPanelSeskupovani.Visibility = Agenda.PresentListType == ListControlType.Grid ? BarItemVisibility.Always : BarItemVisibility.Never;
      bbiNastrojeFiltr.SetVisibilitySystem(Agenda.PresentListType == ListControlType.Grid ? BarItemVisibility.Always : BarItemVisibility.Never);

			if (Agenda.KodAgenda == KodAgenda.Akce)
			{
        bbiZobrazitHistorie.SetVisibilitySystem(BarItemVisibility.Never);
			}

			if (Agenda.KodAgenda == KodAgenda.Zakrok)
			{
        bbiZobrazitHistorie.SetVisibilitySystem(BarItemVisibility.Never);
			}

      rbcRibbon.Visible = showState != ListFormShowState.None || HistoryList;
      rsbStatusBar.Visible = showState != ListFormShowState.None || HistoryList;
    }

    /// <summary>
    /// For each ribbon group, counts the items that are not hidden. With one or two, every visible
    /// item gets the Large style. With none, the group itself is hidden. Example: rpgExport with
    /// its two visible buttons turns both Large, while rpgZobrazit with three links keeps its
    /// styles.
    /// </summary>
    private void AdjustItemLinksSize()
    {
      int coutImageLinks = 0;
      for (int i = 0; i < rbcRibbon.Pages.Count; i++)
      {
        for (int j = 0; j < rbcRibbon.Pages[i].Groups.Count; j++)
        {
          // Reset per group: the count never carries over from the previous group.
          coutImageLinks = 0;
          for (int k = 0; k < rbcRibbon.Pages[i].Groups[j].ItemLinks.Count; k++)
          {
            if (rbcRibbon.Pages[i].Groups[j].ItemLinks[k].Item.Visibility != BarItemVisibility.Never)
            {
              coutImageLinks = coutImageLinks + 1;
            }
          }
          if ((coutImageLinks > 0) && (coutImageLinks < 3))
          {
            for (int k = 0; k < rbcRibbon.Pages[i].Groups[j].ItemLinks.Count; k++)
            {
              if (rbcRibbon.Pages[i].Groups[j].ItemLinks[k].Item.Visibility != BarItemVisibility.Never)
              {
                rbcRibbon.Pages[i].Groups[j].ItemLinks[k].Item.RibbonStyle = RibbonItemStyles.Large;
              } 
            }
          }
          if ((coutImageLinks == 0) && (rbcRibbon.Pages[i].Groups[j].Visible))
          {
            rbcRibbon.Pages[i].Groups[j].Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Recomputes captions and enabled states from the current selection. The zoom caption is 40 +
    /// 30 × step: step 0 gives 40%, step 2 gives 100% and step 4 gives 160%. The records caption is
    /// "selected / total", so 3 selected rows out of 52 give "3 / 52".
    /// </summary>
    private void RefreshFormItems()
    {
      // Any exception inside is swallowed. The status bar refresh after the try still runs.
      try
      {
        beiZoomer.Caption = (40 + (zoomValue * 30)).ToString() + "%";
        beiLoader.Caption = string.Empty;
        bsiRecords.Caption = string.Format("{0} / {1}", ListControl.RowCountSelection, DataLoading ? countTotalToLoad : bindingSource.Count);
        // Compare needs exactly two selected rows. History and copy need exactly one selected row
        // with a focused record. Open needs a focused row. Delete needs at least one selected row.
        bbiDataPorovnat.SetEnabledSystem(ListControl.RowCountSelection == 2);
        bbiZobrazitHistorie.SetEnabledSystem(ListControl.FocusedRecord != null && ListControl.RowCountSelection == 1);
        bbiZaznamKopie.SetEnabledSystem(ListControl.RowCountSelection == 1 && ListControl.FocusedRecord != null);
        bbiZaznamOtevrit.SetEnabledSystem(ListControl.FocusedRecord != null);
        bbiZaznamSmazat.SetEnabledSystem(ListControl.RowCountSelection > 0);
        // In ListFormShowState.None the transfer button keeps its state; SetVisibilityOfFormItems
        // hides it in that mode.
        switch (showState)
        {
          case ListFormShowState.One:
            bbiZaznamPrenos.SetEnabledSystem(ListControl.RowCountSelection == 1);
            break;
          case ListFormShowState.More:
            bbiZaznamPrenos.SetEnabledSystem(ListControl.RowCountSelection > 0);
            break;
        }
        // Subclass hook that runs after the common rules, so it can override any enabled state set
        // above.
        RefreshFormItemsSpecial();

			}
			catch (Exception exc) { }
      
      // Inside an MDI parent, the main form refreshes its status bar and ribbon. A standalone form
      // refreshes its own status bar.
      if (MdiParent != null)
      {
        ((frmMain)MdiParent).StatusBarRefresh();
        ((frmMain)MdiParent).RibbonRefresh();
      }
      else
      {
        rsbStatusBar.Refresh();
        rsbStatusBar.Refresh();
      }
		}

    protected virtual void RefreshFormItemsSpecial() { }

    #endregion form properties

    #region handle ListControl

    /// <summary>
    /// Builds the list control. A history list is always a grid, with change highlighting through
    /// RowCellStyle. A present list follows Agenda.PresentListType: a grid with the agenda's cell
    /// formatting, or a tree. Only grids get the filter editor caption handler.
    /// </summary>
    private void InitListControl()
    {
      if (HistoryList)
      {
        ListControlGrid control = new ListControlGrid();
        control.Dock = DockStyle.Fill;
        this.Controls.Add(control);
        this.listControl = control;

        control.Views[0].RowCellStyle += new RowCellStyleEventHandler(GridViewHistory_RowCellStyle);
        control.Views[0].FilterEditorCreated += new FilterControlEventHandler(GridViewPresent_FilterEditorCreated);
      }
      else
      {
        switch (Agenda.PresentListType)
        {
          case ListControlType.Grid:
            ListControlGrid control1 = new ListControlGrid();
            control1.Dock = DockStyle.Fill;
            this.Controls.Add(control1);
            this.listControl = control1;

            control1.Views[0].FilterEditorCreated += new FilterControlEventHandler(GridViewPresent_FilterEditorCreated);
						control1.Views[0].CustomDrawCell += new RowCellCustomDrawEventHandler(frmList_CustomDrawCell);
            break;
          case ListControlType.Tree:
            ListControlTree control2 = new ListControlTree();
            control2.Dock = DockStyle.Fill;
            this.Controls.Add(control2);
            this.listControl = control2;
            break;
        }
      }

      // Shared setup for both control kinds: read-only, multi-select, auto-filter row and footers
      // shown, no automatic column width, sorting, grouping and filtering allowed. It is bound to
      // bindingSource, whose DataSource each load replaces.
      ListControl.Images = ResourceManager.ObjectRM.SmallImages;
      ListControl.FocusRectStyle = DrawFocusRectStyle.RowFocus;
      ListControl.Editable = false;
      ListControl.AllowIncrementalSearch = true;
      ListControl.MultiSelect = true;
      ListControl.ShowAutoFilterRow = true;
      ListControl.ShowFooter = true;
      ListControl.ColumnAutoWidth = false;
      ListControl.ShowIndicator = false;
			ListControl.AllowRowSizing = false;
			ListControl.AllowSort = true;
			ListControl.AllowGroup = true;
			ListControl.AllowFilter = true;
      ListControl.EnableColumnMenu = true;
      ListControl.EnableFooterMenu = true;
      ListControl.EnableGroupPanelMenu = true;
      ListControl.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
      ListControl.DataSource = bindingSource;

      // The columns are unbound. Each cell value is computed on request from the ListRecord and
      // the agenda item of its column, in CustomUnboundColumnData for the grid and
      // GetNodeDisplayValue for the tree.
      ListControl.CustomUnboundColumnData += new CustomColumnDataEventHandler(ListControl_CustomUnboundColumnData);
      ListControl.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(ListControl_GetNodeDisplayValue);
      ListControl.Row_CountSelectionFilter_Changed += new EventHandler(ListControl_Row_CountSelectionFilter_Changed);
      ListControl.DoubleClickInRow += new EventHandler(ListControl_DoubleClickInRow);
      ListControl.ShowColumnMenu += new ListControlColumnMenuEventHandler(ListControl_ShowColumnMenu);
      ListControl.MouseRightButtonUpInRow += new MouseEventHandler(ListControl_MouseRightButtonUpInRow);
      ListControl.BestFitMaxRowCount = 10;
      ListControl.SortChanged += new EventHandler(ListControl_SortChanged);
      ListControl.MouseWheelZoom += new MouseWheelZoomEventHandler(ListControl_MouseWheelZoom);
		}

		/// <summary>
		/// Grid only: the agenda decides the drawing of each cell.
		/// </summary>
		private void frmList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			agenda.DisplayCellFormat((GridView)sender, e);
		}

		#region mouse wheel zoom

		/// <summary>
		/// Wheel up (positive Delta) lowers the zoom step and wheel down raises it, within the
		/// track bar's Minimum and Maximum. Setting beiZoomer.EditValue keeps the status bar track
		/// bar in step. Zoom runs even when the step is already at a limit.
		/// </summary>
		private void ListControl_MouseWheelZoom(object sender, EventArgs e)
    {
      MouseEventArgs arg = (MouseEventArgs)e;
      if (arg.Delta > 0)
      {
        if (zoomValue > riZoomer.Minimum)
        {
          zoomValue = zoomValue - 1;
          beiZoomer.EditValue = zoomValue;
        }
      }
      else
      {
        if (zoomValue < riZoomer.Maximum)
        {
          zoomValue = zoomValue + 1;
          beiZoomer.EditValue = zoomValue;
        }
      }

      Zoom();
    }

		#endregion mouse wheel zoom

    #endregion handle ListControl

		#region load methods

		/// <summary>
		/// Rebuilds ColumnsForLoad from the items marked LoadData and returns true only when one of
		/// them was missing before, matched on join alias and column alias. Removing columns
		/// returns false and keeps the data already loaded. Example: loaded {A.x, A.y} and new
		/// {A.x} give false; new {A.x, B.z} gives true. On the first call the lazy getter builds
		/// the old list from these same items, so the result is false.
		/// </summary>
		private bool RefreshColumnsForLoad()
    {
      bool changed = false;
      List<Column> columns = new List<Column>();
      List<AgendaPrvekItem> fields = ListControl.Items;

      bool exists = false;
      foreach (AgendaPrvekItem field in fields)
      {
        if (field.LoadData)
        {
          columns.Add(new Column(field.Agenda, field.AliasJoin, field.AliasColumn, field.SortIndex, field.SortOrder, field.UserColumnDefinition));
          // Once one new column has been found, the rest are only collected, not compared.
          if (!changed)
          {
            exists = false;
            foreach (Column col in this.ColumnsForLoad)
            {
              if (field.AliasJoin == col.AliasTable && field.AliasColumn == col.AliasColumn)
              {
                exists = true;
                break;
              }
            }
            if (!exists)
            {
              changed = true;
            }
          }
        }
      }
      // Replaced even when nothing changed, so removed columns are dropped from the next load.
      this.ColumnsForLoad = columns;

      return changed;
    }

    /// <summary>
    /// Builds report data for the given column aliases. When rows are selected, a dialog asks
    /// whether to print only those, and cancelling it returns null. An alias that does not match
    /// exactly one list item is skipped. Columns that are not loaded yet are appended to
    /// ColumnsForLoad, and the list is reloaded and waited for before the rows are taken.
    /// </summary>
    public ReportDataSource GetDataSourceForPrint(List<string> columnsForPrint)
    {
			bool printSelectionOnly = false;

      if (ListControl.GetSelectedRecords().Count > 0)
      {
        frmDialogListPrint printDialog = new frmDialogListPrint();
        if (printDialog.ShowDialog(this) != DialogResult.OK)
        {
          return null;
        }
        printSelectionOnly = printDialog.PrintSelectionOnly;
      }

      bool reLoad = false;
      bool exists = false;

      AgendaPrvekItem printItem = null;
      ReportDataSource datasource = new ReportDataSource();
      foreach (string alias in columnsForPrint)
      {
        printItem = GetItemFromAlias(alias);
        if (printItem != null)
        {
          datasource.AddDataMember(new ReportDataMember(printItem));

          exists = false;
          foreach (Column loadedColumn in ColumnsForLoad)
          {
            // Here a column counts as loaded by its Alias. RefreshColumnsForLoad compares join and
            // column aliases instead.
            if (loadedColumn.Alias == alias)
            {
              exists = true;
              break;
            }
          }

          if (!exists)
          {
            reLoad = true;
            ColumnsForLoad.Add(new Column(printItem.Agenda, printItem.AliasJoin, printItem.AliasColumn, printItem.SortIndex, printItem.SortOrder, printItem.UserColumnDefinition));
          }
        }
      }

      if (reLoad)
      {
        ReLoad();
        // Waits until the loader thread of the reload started just above has ended, so every
        // batch is in records.
        do
        {
          // The loader reports its progress through Invoke, which runs only while this thread
          // handles the form's messages.
          Application.DoEvents();
        }
        while (loadThread.IsAlive);
      }

      // Read after the wait, so records is the list bound by the reload.
      datasource.AddDataRecords(printSelectionOnly ? ListControl.GetSelectedRecords() : records);

      return datasource;
    }

    /// <summary>
    /// Returns null unless exactly one item has the alias, so duplicate aliases count as no match.
    /// </summary>
    private AgendaPrvekItem GetItemFromAlias(string alias)
    {
      List<AgendaPrvekItem> ret = ListItems.Where((AgendaPrvekItem foundItem) => { return foundItem.Alias == alias; }).ToList();

      if (ret.Count != 1)
      {
        return null;
      }
      return ret[0];
    }

    /// <summary>
    /// Public refresh: runs the BeforeReload hook, then starts a load.
    /// </summary>
    public void RefreshData()
    {
      BeforeReload();
      ReLoad();
    }

    /// <summary>
    /// Subclass hook. ReLoad calls it on the form's thread just before the loader starts.
    /// </summary>
    protected virtual void BeforeReload() { }

    /// <summary>
    /// Starts a load in the background and returns at once, so callers see the new rows only after
    /// later batches. The waiting loop in GetDataSourceForPrint is the only shown caller that
    /// waits.
    /// </summary>
    protected void ReLoad()
    {
      // Forces the handle into existence, so Created is true and the loader hands its list updates
      // to the form's thread through Invoke instead of running them itself.
      if (!Created)
      {
        CreateControl();
      }

      // Saves the list control's state. ListDataRangeLoaded restores it after the last batch, and
      // RefreshFormItems shows countTotalToLoad from now on because dataLoading is set.
      ListControl.StateSave();
      BeforeReload();
      dataLoading = true;
      // A failed load (a server error, or the form closed meanwhile) ends only its own thread: the
      // error goes to the form's thread, where the application reports the form's errors, unless
      // the form's handle is gone already.
      Thread thread = new Thread(new ThreadStart(delegate
      {
        try { ThreadLoad(); }
        catch (Exception exc)
        {
          try { BeginInvoke(new Action<Exception>(Application.OnThreadException), exc); }
          catch { }
        }
      }));
      // Below normal priority favours the form's thread while batches arrive.
      thread.Priority = ThreadPriority.BelowNormal;
      // Assigned before Start, so the new thread's check loadThread == self passes from its first
      // step, and every older loader stops changing the list.
      loadThread = thread;
      thread.Start();
    }

    /// <summary>
    /// Runs on the loader thread. The first GetData call (first = true) returns the opening batch
    /// and rowsCount. Each later call returns the next batch and a count, until a call returns
    /// null. Every batch is appended on the form's thread, and progress goes to
    /// ListDataRangeLoaded.
    /// </summary>
    private void ThreadLoad()
    {
      ListDataRangeLoadedEventHandler procLoadData = new ListDataRangeLoadedEventHandler(ListDataRangeLoaded);
      RecordClient client = new RecordClient();
      int rowsCount = 0;
      int count = 0;

      // A fresh list is bound for every load, so rows from a previous load never mix with the new
      // ones, and a load that a later ReLoad replaced binds and fills no list. It is bound and
      // filled on the form's thread: the grid there reads its shown rows from the bound list, and a
      // shorter list bound meanwhile gave 'Index was out of range' (save and new).
      Thread self = Thread.CurrentThread;
      MethodInvoker bind = delegate { if (loadThread == self) bindingSource.DataSource = records = new List<ListRecord>(); };
      Thread.Sleep(5);
      if (Created)
        Invoke(bind);
      else
        bind();

      // One id per load, sent with every batch call of that load.
      Guid threadId = Guid.NewGuid();

      List<ListRecord> getedRecords = GetData(client, true, threadId, out rowsCount);
      MethodInvoker append = delegate { if (loadThread == self) { records.AddRange(getedRecords); bindingSource.ResetBindings(false); } };
      if (Created)
      {
        // Progress is reported only when the form exists, since Invoke needs a handle. The first
        // report passes rowsCount twice.
        Invoke(procLoadData, new object[] { this, new ListDataRangeLoadedEventArgs(rowsCount, rowsCount) });
      }
      // An empty first answer ends the load at once: the flag is cleared and DataChanged is raised
      // here, on the loader thread, and the loop below is skipped.
      if (getedRecords == null)
      {
        dataLoading = false;
        ThrowDataChangedEvent();
      }
      bool first = true;
      while (getedRecords != null)
      {
        // The previous call's batch is appended. The loop only ends when a call returns null, so
        // the batch that reports count 0 is still appended on the next pass.
        if (Created)
          Invoke(append);
        else
          append();
        
        if (first)
        {
          first = false;
        }

        // Fetches the next batch. The progress report keeps rowsCount first and passes the new
        // count second.
        getedRecords = GetData(client, false, threadId, out count);
        if (Created)
        {
          Invoke(procLoadData, new object[] { this, new ListDataRangeLoadedEventArgs(rowsCount, count) });
        }
        dataLoading = count > 0;

        // The first count of zero or less raises DataChanged from the loader thread, while the
        // rows fetched with it are still waiting to be appended.
        if (count <= 0)
        {
          ThrowDataChangedEvent();
        }
      }

      // Leaves a non-null list for GetData() and for RefreshFormItems after any load.
      if (records == null)
      {
        records = new List<ListRecord>();
      }
      // A final full reset, so the list shows every appended batch.
      if (Created)
        Invoke(new Action<bool>(bindingSource.ResetBindings), false);
      else
        bindingSource.ResetBindings(false);
      // The selection is posted without waiting. A failure here, for example on a form already
      // closed, is ignored.
      if (newRecordIdTmp != null)
      {
        try
        {
          BeginInvoke(new SelectDelegate(SelectRecord));
        }
        catch { }
      }
    }
    
    /// <summary>
    /// Raises DataChanged on whichever thread calls it: the loader thread from ThreadLoad, the
    /// form's thread from EditRecordExecuted.
    /// </summary>
    private void ThrowDataChangedEvent()
    {
      if (Data_Changed != null)
      {
        Data_Changed.Invoke(this, new EventArgs());
      }
    }

    /// <summary>
    /// Loads the edit record of a history entry for the current user. Its only caller is
    /// LastHistoryRecord, for the first history row.
    /// </summary>
    private EditRecord LoadHistoryRecord(Guid idHistRecord)
    {
      EditRecord ret = null;
      ret = Agenda.GetEditRecord(idHistRecord, AppManager.ObjectAM.IdUser, true);
      return ret;
    }

    /// <summary>
    /// Fetches one batch. History lists use the GetList overload that also takes recordId. Each
    /// record's Caption is filled with its description, which the delete confirmation in
    /// ZaznamSmazat shows. Subclasses may override this to fetch in another way.
    /// </summary>
    protected virtual List<ListRecord> GetData(RecordClient recordClient, bool first, Guid threadId, out int count)
    {
      List<ListRecord> ret = null;
      if (HistoryList)
      {
        ret = recordClient.GetList(first, threadId, (int)Agenda.KodAgenda, ColumnsForLoad, condition, recordId, AppManager.ObjectAM.IdUser, Agenda.AgendaInfo, out count);
      }
      else
      {
        ret = recordClient.GetList(first, threadId, (int)Agenda.KodAgenda, ColumnsForLoad, condition, AppManager.ObjectAM.IdUser, Agenda.AgendaInfo, out count);
      }
      if (ret != null)
        ret.ForEach(record => record.Caption = record.GetDescription());
      return ret;
    }

    #endregion load methods

    #region columns dialog

    /// <summary>
    /// Opens the shared columns dialog on the requested page, filled with the current filter and
    /// items. On OK, the chosen items and filter are applied, and a reload starts only when
    /// RefreshColumnsForLoad finds a column that was not loaded yet. Cancel changes nothing.
    /// </summary>
    private void ShowDialogColumns(DialogColumnsPage ActivePage)
    {
      DialogColumns.DialogActivePage = ActivePage;
      DialogColumns.FilterString = ListControl.FilterString;
      DialogColumns.DataSource = ListControl.Items;
      DialogColumns.ShowInTaskbar = false;
      if (dialogColumns.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      ListControl.Items = DialogColumns.DataSource;
      ListControl.FilterString = DialogColumns.FilterString;
      if (RefreshColumnsForLoad())
      {
        ReLoad();
      }
    }

    #endregion columns dialog

    #region export and email

    /// <summary>
    /// Exports the list into a temporary file and opens a mail window with that file attached. It
    /// always returns true, so the email split button always adopts the chosen format. Export or
    /// mail exceptions are not caught here.
    /// </summary>
    private bool ExportEmail(ControlExportType exportType)
    {     
      // The temp file name is built from the window caption (its characters invalid in file names
      // replaced by '_') and the lower-case format name, so each export overwrites the previous one
      // with the same caption and format.
      string tempFileName = Path.Combine(System.IO.Path.GetTempPath(), string.Format("Export{0}.{1}", string.Join("_", this.Text.Split(Path.GetInvalidFileNameChars())), exportType.ToString().ToLower()));
      Cursor oldCur = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      ListControl.ExportTo(exportType, tempFileName);
      Cursor.Current = oldCur;

      MAPI mailer = new MAPI();
      mailer.AddAttachment(tempFileName);
      mailer.SendMailPopup(string.Empty, string.Empty);
      return true;
    }

    /// <summary>
    /// Asks for a file name and exports to it. Returns true only when the export succeeded; the
    /// exported file is then opened. A cancelled dialog returns false. An export error shows a
    /// message and returns false, so Ribbon_ItemClick keeps the previous default format.
    /// </summary>
    private bool ExportExport(ControlExportType exportType)
    {
      bool ret = false;
      
      SaveFileDialog sfd = new SaveFileDialog();
      // The default file name is the window caption with its spaces removed and invalid file name
      // characters replaced by '_'.
      sfd.FileName = string.Join("_", this.Text.Replace(" ", "").Split(Path.GetInvalidFileNameChars()));
      sfd.Title = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogTitle");
      switch (exportType)
      {
        case ControlExportType.HTML:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_HTML");
          break;
        case ControlExportType.MHT:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_MHT");
          break;
        case ControlExportType.PDF:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_PDF");
          break;
        case ControlExportType.RTF:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_RTF");
          break;
        case ControlExportType.TXT:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_TXT");
          break;
        case ControlExportType.XLS:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_XLS");
          break;
        case ControlExportType.CSV:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_CSV");
          break;
        // IMG exports use the BMP filter text.
        case ControlExportType.IMG:
          sfd.Filter = ResourceManager.ObjectRM.GetString("Global_ExportSaveDialogFilter_BMP");
          break;
        // Any other type gets no filter.
        default:
          sfd.Filter = string.Empty;
          break;
      }

      if (sfd.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          Cursor oldCur = Cursor.Current;
          Cursor.Current = Cursors.WaitCursor;
          ListControl.ExportTo(exportType, sfd.FileName);
          Cursor.Current = oldCur;
          AppManager.ObjectAM.OpenFileExport(sfd.FileName);
          ret = true;
        }
        catch(Exception exc)
        {
          XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_Export") + "\n\n" + exc.Message, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
      return ret;
    }

    #endregion

    #region common actions

    /// <summary>
    /// Deletes the selected rows after a confirmation. One row names its Caption and several rows
    /// give their count. No is the default button. The list state is saved before the delete dialog
    /// and restored after the rows are rebound. The dialog receives this form, which offers
    /// RemoveRecordFromGrid for dropping rows.
    /// </summary>
    protected virtual void ZaznamSmazat()
    {
      frmDialogRecordDeletingList dialog = null;
      List<ListRecord> recordsSelected = ListControl.GetSelectedRecords();
      string del = string.Empty;
      if (recordsSelected.Count == 1)
      {
        del = string.Format(ResourceManager.ObjectRM.GetString("Echo_Exec_DeleteSingle"), recordsSelected[0].Caption);
      }
      else
      {
        del = string.Format(ResourceManager.ObjectRM.GetString("Echo_Exec_DeleteMulti"), recordsSelected.Count);
      }
      if (XtraMessageBox.Show(del, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
      {
        return;
      }
      ListControl.StateSave();
      dialog = new frmDialogRecordDeletingList(Agenda, recordsSelected, this);
      dialog.ShowDialog(this);
      bindingSource.ResetBindings(false);
      ListControl.StateRestore();
    }

    /// <summary>
    /// Opens every selected record in its own edit form, or the focused record when nothing is
    /// selected. With more than one selected row the user must confirm with Yes. A form whose
    /// record could not be found or is deleted is disposed, and one reload after the loop covers
    /// all such forms.
    /// </summary>
    protected virtual void OpenRecord()
    {
      if (bbiZaznamOtevrit.Visibility == BarItemVisibility.Never)
      {
        return;
      }

      int selItems = ListControl.RowCountSelection;
      if (selItems > 1)
      {
        string vyzva = ResourceManager.ObjectRM.GetString("Echo_frmList_OpenRecord");
        vyzva = vyzva.Replace("\\n", "\n");
        if (XtraMessageBox.Show(string.Format(vyzva, selItems), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
        {
          return;
        }
        ListControl.StateSave();
      }
      // This local list is the selection; it hides the records field inside this method.
      List<ListRecord> records = ListControl.GetSelectedRecords();
      if (records.Count==0) records.Add(ListControl.FocusedRecord);

      frmEdit inActForm = null;
      bool changed = false;
      foreach (ListRecord item in records)
      {
        inActForm = CreateEditForm(false);
        inActForm.ParentList = this;
        inActForm.Show(EditFormShowState.Search, item.IdRecord);
        if (inActForm.EditRecord == null || inActForm.EditRecord.IsDeleted)
        {
          // smazane nebudem zobrazovat, krom toho jsou tam dalsi veci, ktere nastavi isdeleted na true, formular se otevre i pokud se objekt smaze
          // ale existuje jeste vazba na tuto agendu, to rozliseni je v tom, ze IsDeleveVisible u akci a zakroku je nastaveno na false a u ostatnich na true
          // tzn, ze existuje vazba na zakrok, tudiz nakonec je formular stale otevreny a nelze smazat ani prohlizet, proto se formular musi zavrit...
          inActForm.Dispose();
          changed = true;
        }
      }
      if (changed)
      {
        ReLoad();
      }
    }

    /// <summary>
    /// Uses the agenda's own edit form when there is one, otherwise a generic frmEdit, both bound
    /// to LastHistoryRecord, which is null outside history lists. Only forms for existing records
    /// report record changes back, so the list can follow them in EditForm_EditFormRecordChanged.
    /// </summary>
    protected virtual frmEdit CreateEditForm(bool newRecord)
    {
      frmEdit ret = Agenda.GetFormEdit(Agenda, LastHistoryRecord);
      if (ret == null)
      {
        ret = new frmEdit(Agenda, LastHistoryRecord);
      }
      if (!newRecord)
      {
        ret.EditFormRecordChanged += new EditFormRecordChangedEventHandler(this.EditForm_EditFormRecordChanged);
      }
      return ret;
    }

    /// <summary>
    /// Hands the selected rows to the subscriber, then closes the form.
    /// </summary>
    private void TransferRecord()
    {
      if (this.Record_Transfer == null)
      {
        return;
      }
      Record_Transfer(this, new RecordTransferEventArgs(ListControl.GetSelectedRecords()));
      this.Close();
    }

    #region column menu

    /// <summary>
    /// Adjusts the column menu before it opens. The built-in column chooser and filter editor
    /// entries are replaced by entries that open the columns dialog. Items are added for fixing the
    /// column left, right or not at all, and for showing footers. A grid menu gets both the table
    /// and the group footer toggles; a tree menu gets only the table footer toggle.
    /// </summary>
    private void CreateColumnMenu(ListControlColumnMenuEventArgs e)
    {
      if (e.GridMenu != null)
      {
        SetGroupPanelHandler(e.GridMenu);
      }

      // Each call returns at once for the menu kind that is null, so grid and tree menus share
      // these lines.
      ChangeColumnMenuItemEventHandler(e.TreeMenu, TreeListStringId.TreeListMenuColumnChooser, this.ColumnMenu_ColumnChooser_Click);
      ChangeColumnMenuItemEventHandler(e.GridMenu, GridStringId.MenuColumnColumnCustomization, this.ColumnMenu_ColumnChooser_Click);
      ChangeColumnMenuItemEventHandler(e.GridMenu, GridStringId.MenuColumnFilterEditor, this.ColumnMenu_FilterEditor_Click);

      //pridani pevneho stavu (ada na konec menu)
      if (e.GridMenu != null && e.GridMenu.Column != null)
      {
        // Each fixed-style item carries its column and style in Tag. ColumnMenu_FixedItem_Click
        // applies them, and Checked marks the column's current style.
        DXMenuCheckItem withoutFixed = new DXMenuCheckItem();
        withoutFixed.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_NotFixed");
        withoutFixed.Checked = e.GridMenu.Column.Fixed == FixedStyle.None;
        withoutFixed.Image = ResourceManager.ObjectRM.SmallImages.Images[38];
        withoutFixed.Tag = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo(e.GridMenu.Column, FixedStyle.None);
        withoutFixed.BeginGroup = true;
        withoutFixed.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.GridMenu.Items.Add(withoutFixed);


        DXMenuCheckItem left = new DXMenuCheckItem();
        left.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_FixedLeft");
        left.Checked = e.GridMenu.Column.Fixed == FixedStyle.Left;
        left.Image = ResourceManager.ObjectRM.SmallImages.Images[39];
        left.Tag = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo(e.GridMenu.Column, FixedStyle.Left);
        left.BeginGroup = false;
        left.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.GridMenu.Items.Add(left);

        DXMenuCheckItem right = new DXMenuCheckItem();
        right.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_FixedRight");
        right.Checked = e.GridMenu.Column.Fixed == FixedStyle.Right;
        right.Image = ResourceManager.ObjectRM.SmallImages.Images[40];
        right.Tag = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo(e.GridMenu.Column, FixedStyle.Right);
        right.BeginGroup = false;
        right.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.GridMenu.Items.Add(right);

        // Toggles the whole-table footer. Checked mirrors ListControl.ShowFooter.
        DXMenuCheckItem tableFooterVisible = new DXMenuCheckItem();
        tableFooterVisible.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_TableFooter");
        tableFooterVisible.Checked = ListControl.ShowFooter;
        tableFooterVisible.Image = ResourceManager.ObjectRM.SmallImages.Images[50];
        tableFooterVisible.BeginGroup = true;
        tableFooterVisible.Click += new EventHandler(this.ColumnMenu_TableFooter_Click);
        e.GridMenu.Items.Add(tableFooterVisible);

        // Checked unless group footers are hidden. A click switches between Hidden and
        // VisibleAlways.
        DXMenuCheckItem groupFooterVisibilityEnabler = new DXMenuCheckItem();
        groupFooterVisibilityEnabler.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_GroupFooter");
        groupFooterVisibilityEnabler.Checked = ListControl.GroupFooterShowMode != GroupFooterShowMode.Hidden;
        groupFooterVisibilityEnabler.Image = ResourceManager.ObjectRM.SmallImages.Images[51];
        groupFooterVisibilityEnabler.BeginGroup = false;
        groupFooterVisibilityEnabler.Click += new EventHandler(this.ColumnMenu_GroupFooter_Click);
        e.GridMenu.Items.Add(groupFooterVisibilityEnabler);
      }

      if (e.TreeMenu != null && e.TreeMenu.Column != null)
      {
        DXMenuCheckItem withoutFixed = new DXMenuCheckItem();
        withoutFixed.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_NotFixed");
        withoutFixed.Checked = e.TreeMenu.Column.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.None;
        withoutFixed.Image = ResourceManager.ObjectRM.SmallImages.Images[38];
        withoutFixed.Tag = new BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo(e.TreeMenu.Column, DevExpress.XtraTreeList.Columns.FixedStyle.None);
        withoutFixed.BeginGroup = true;
        withoutFixed.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.TreeMenu.Items.Add(withoutFixed);

        DXMenuCheckItem left = new DXMenuCheckItem();
        left.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_FixedLeft");
        left.Checked = e.TreeMenu.Column.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left;
        left.Image = ResourceManager.ObjectRM.SmallImages.Images[39];
        left.Tag = new BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo(e.TreeMenu.Column, DevExpress.XtraTreeList.Columns.FixedStyle.Left);
        left.BeginGroup = false;
        left.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.TreeMenu.Items.Add(left);

        DXMenuCheckItem right = new DXMenuCheckItem();
        right.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_FixedRight");
        right.Checked = e.TreeMenu.Column.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Right;
        right.Image = ResourceManager.ObjectRM.SmallImages.Images[40];
        right.Tag = new BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo(e.TreeMenu.Column, DevExpress.XtraTreeList.Columns.FixedStyle.Right);
        right.BeginGroup = false;
        right.Click += new EventHandler(this.ColumnMenu_FixedItem_Click);
        e.TreeMenu.Items.Add(right);

        DXMenuCheckItem footerVisible = new DXMenuCheckItem();
        footerVisible.Caption = ResourceManager.ObjectRM.GetString("ListControl_ColumnMenu_TableFooter");
        footerVisible.Checked = ListControl.ShowFooter;
        footerVisible.Image = ResourceManager.ObjectRM.SmallImages.Images[50];
        footerVisible.BeginGroup = true;
        footerVisible.Click += new EventHandler(this.ColumnMenu_TableFooter_Click);
        e.TreeMenu.Items.Add(footerVisible);
      }
    }

    /// <summary>
    /// Finds the built-in group panel item by its GridStringId tag and adds a handler that copies
    /// the panel state back to the ribbon check item. If the item is missing, nothing is added.
    /// </summary>
    private void SetGroupPanelHandler(GridViewColumnMenu columnMenu)
    {
      if (columnMenu == null)
      {
        return;
      }
      
      DXMenuItem grPanelVisibility = null;
      foreach (DXMenuItem item in columnMenu.Items)
      {
        if (item.Tag is GridStringId && item.Tag.ToString() == "MenuColumnGroupBox")
        {
          grPanelVisibility = item;
          break;
        }
      }
      if (grPanelVisibility != null)
      {
        grPanelVisibility.Click += new EventHandler(ColumnMenu_GroupPanelItem_Click);
      }
    }

    /// <summary>
    /// Replaces the first menu entry whose caption equals the localized text for itemId. A copy
    /// with the same caption and image but the new handler is inserted at the entry's index, and
    /// the original is hidden rather than removed.
    /// </summary>
    private void ChangeColumnMenuItemEventHandler(TreeListMenu columnMenu, TreeListStringId itemId, EventHandler clickEventHandler)
    {
      if (columnMenu == null)
      {
        return;
      }
      int i = 0;
      for (i = 0; i < columnMenu.Items.Count; i++)
      {
        if (columnMenu.Items[i].Caption == TreeListLocalizer.Active.GetLocalizedString(itemId))
        {
          DXMenuItem item = columnMenu.Items[i];
          DXMenuItem newItem = new DXMenuItem(item.Caption, clickEventHandler, item.Image);
          // Inserting at i moves the original to i + 1. The break stops the loop before it reaches
          // the original again.
          columnMenu.Items.Insert(i, newItem);
          item.Visible = false;
          break;
        }
      }
    }

    private void ChangeColumnMenuItemEventHandler(GridViewColumnMenu columnMenu, GridStringId itemId, EventHandler clickEventHandler)
    {
      if (columnMenu == null)
      {
        return;
      }
      int i = 0;
      for (i = 0; i < columnMenu.Items.Count; i++)
      {
        if (columnMenu.Items[i].Caption == GridLocalizer.Active.GetLocalizedString(itemId))
        {
          DXMenuItem item = columnMenu.Items[i];
          DXMenuItem newItem = new DXMenuItem(item.Caption, clickEventHandler, item.Image);
          columnMenu.Items.Insert(i, newItem);
          item.Visible = false;
          break;
        }
      }
    }
    #endregion column menu

    #endregion common actions

    #region tisk

    /// <summary>
    /// Print info for a list form: the agenda, the print button and the list control.
    /// </summary>
    protected override FormPrintInfo CreatePrintInfo()
    {
      return new FormPrintInfo(FormType.List, Agenda, bbiDataTisk, ListControl);
    }

    #endregion

    #region layout

    public delegate void FormCustomActivateHandler(System.Windows.Forms.Form f);
    public event FormCustomActivateHandler FormCustomActivate;

    /// <summary>
    /// Declared with new, so it hides Form.Activate only for callers that hold a frmList reference.
    /// A plain list with a FormCustomActivate subscriber hands activation to it; pickers and lists
    /// without a subscriber activate normally.
    /// </summary>
    public new void Activate()
    {
      if (this.showState == ListFormShowState.None && FormCustomActivate != null)
      {
        FormCustomActivate(this);
      }
      else
      {
        base.Activate();
      }
    }

    /// <summary>
    /// Layout info for a list, with the history flag, the current-view submenu and the starting
    /// layout.
    /// </summary>
    protected override FormLayoutInfo CreateLayoutInfo()
    {
      return new FormLayoutInfo(Agenda, true, HistoryList, this.bsiZobrazitAktualniZobrazeni, startingLayoutId);
    }

    public override FormLayoutDefinition GetLayout()
    {
      return ListControl.GetLayout();
    }

    /// <summary>
    /// Applies a saved layout, syncs the grid-lines and grouping-panel check items, and reloads
    /// only when the layout needs a column that has not been loaded.
    /// </summary>
    public override void SetLayout(FormLayoutDefinition layoutDefinition)
    {
      ListControl.SetLayout(layoutDefinition);
      RefreshMenuItems();
      if (RefreshColumnsForLoad())
      {
        ReLoad();
      }
    }

    #endregion

    #region menu handling

    /// <summary>
    /// Copies the list control's grid-line and grouping-panel state into the two ribbon check
    /// items.
    /// </summary>
    private void RefreshMenuItems()
    {
      bciZobrazitMrizka.Checked = ListControl.ShowHorzVertLines;
      bciZobrazitPanelSeskupovani.Checked = ListControl.ShowGroupPanel;
		}

    /// <summary>
    /// Reapplies the ribbon rights whenever the agenda's rights change. A plain list (showState
    /// None) also closes itself once the View right is gone; picker forms stay open.
    /// </summary>
    void Agenda_CompetenceDataChanged(object sender, EventArgs e)
    {
      rbcRibbon.ApplyPravoAgenda(Agenda.PravoApplyItems);
      if (ShowState != ListFormShowState.None)
      {
        return;
      }
      if (Agenda.GetPravoApplyType(OptionTypeAgenda.View) == false)
      {
        Close();
      }
    }
    #endregion

    #region private fields

    /// <summary>
    /// Agenda items offered in this mode: ShowInHistoryList for history lists and ShowInPresentList
    /// otherwise. Returns null when the agenda returns null.
    /// </summary>
    private List<AgendaPrvekItem> ListItems
    {
      get
      {
        List<AgendaPrvekItem> items = Agenda.GetItems(false);
        if (items != null)
        {
          if (HistoryList)
          {
            items = items.Where((AgendaPrvekItem foundItem) => { return foundItem.ShowInHistoryList == true; }).ToList();
          }
          else
          {
            items = items.Where((AgendaPrvekItem foundItem) => { return foundItem.ShowInPresentList == true; }).ToList();
          }
        }
        return items;
      }
    }

    protected IListControl ListControl
    {
      get { return listControl; }
    }

    /// <summary>
    /// Created on first use with the current caption, items and filter source, then reused for the
    /// form's life. ShowDialogColumns refreshes its page, filter and items before each showing.
    /// </summary>
    private frmDialogColumns DialogColumns
    {
      get
      {
        if (dialogColumns == null)
        {
          dialogColumns = new frmDialogColumns(this.Text, ListControl.Items, ListControl.FilterControlSource);
        }
        return dialogColumns;
      }
    }

    /// <summary>
    /// The only mode switch between present and history list.
    /// </summary>
    public bool HistoryList
    {
      get { return recordId != Guid.Empty; }
    }

    /// <summary>
    /// Created on first use and kept, so SearchRecord and SearchNextRecord use the same instance.
    /// </summary>
    private ListSearchManager ListSearchManager
    {
      get
      {
        if (listSearchManager == null)
        {
          listSearchManager = new ListSearchManager(ListControl);
        }

        return listSearchManager;
      }
    }

    protected override Type Type
    {
      get { return typeof(frmList); }
    }
    #endregion private fields

    #region public fields

    public Agenda Agenda
    {
      get { return agenda; }
    }

		/// <summary>
		/// Null outside history lists, and while records is null or empty. Otherwise it loads the
		/// edit record of the first row once and caches it.
		/// </summary>
		public EditRecord LastHistoryRecord
    {
      get
      {
        if (!HistoryList)
        {
          return null;
        }
        if (lastHistoryRecord == null)
        {
          if (records == null)
          {
            return null;
          }
          if (records.Count == 0)
          {
            return null;
          }
          this.lastHistoryRecord = LoadHistoryRecord(records[0].IdRecord);
        }
        return lastHistoryRecord;
      }
    }

    public ListFormShowState ShowState
    {
      get { return showState; }
    }
    
    /// <summary>
    /// A new list of the selected ids on each read.
    /// </summary>
    public List<Guid> SelectedRecordIds
    {
      get
		  {
        List<Guid> ret = new List<Guid>();
        foreach (ListRecord item in ListControl.GetSelectedRecords())
			  {
          ret.Add(item.IdRecord);
			  }
        return ret;
      }
    }

    internal bool DataLoading
    {
      get { return dataLoading; }
    }

    #endregion public fields

		/// <summary>
		/// Overwritten by every constructor that calls the protected one.
		/// </summary>
		private Guid? startingLayoutId = Guid.Empty;
    /// <summary>
    /// Data source of the list control. Each load points it at a new records list.
    /// </summary>
    protected BindingSource bindingSource = new BindingSource();
    /// <summary>
    /// Font size for each zoom step, indexed by zoomValue. Five entries match the track bar steps 0
    /// to 4 set by riZoomer.Maximum.
    /// </summary>
    public float[] fonts = new float[5] { 3.5f, 6.0f, 8.25f, 10.75f, 13.25f };
    /// <summary>
    /// Step 2 matches the designer's track bar value "2", which is 8.25 pt and a caption of 100%.
    /// </summary>
    int zoomValue = 2;

    /// <summary>
    /// Built lazily from the items marked LoadData. The setter ignores the same instance again.
    /// </summary>
    private List<Column> ColumnsForLoad
    {
      get
      {
        if (columnsForLoad == null)
        {
          columnsForLoad = new List<Column>();
          List<AgendaPrvekItem> fields = ListControl.Items;
          foreach (AgendaPrvekItem @field in fields)
          {
            if (@field.LoadData)
            {
              columnsForLoad.Add(new Column(@field.Agenda, @field.AliasJoin, @field.AliasColumn, @field.SortIndex, @field.SortOrder, @field.UserColumnDefinition));
            }
          }
        }
        return columnsForLoad;
      }
      set
      {
        if (columnsForLoad == value)
        {
          return;
        }
        columnsForLoad = value;
      }
    }

    /// <summary>
    /// Takes the step from the track bar's value and zooms. The value is parsed through its string
    /// form.
    /// </summary>
    private void riZoomer_EditValueChanged(object sender, EventArgs e)
    {
      zoomValue = int.Parse(((TrackBarControl)sender).EditValue.ToString());
      Zoom();
    }

    /// <summary>
    /// Keeps the font family and style and changes only the size; step 4 gives 13.25 pt.
    /// BeginUpdate and EndUpdate surround the font change and the column best-fit, and the zoom
    /// caption is rewritten afterwards.
    /// </summary>
    private void Zoom()
    {
      Font currFont = ListControl.AppearanceFont;
      float newSize = fonts[zoomValue];

      ListControl.BeginUpdate();
      ListControl.AppearanceFont = new Font(currFont.FontFamily, newSize, currFont.Style);
      ListControl.BestFitColumns();
      ListControl.EndUpdate();

      RefreshFormItems();
    }

    #region constructor events

    /// <summary>
    /// Every selection or filter change recomputes the buttons and then notifies the position
    /// listeners.
    /// </summary>
    private void ListControl_Row_CountSelectionFilter_Changed(object sender, EventArgs e)
    {
      RefreshFormItems();
      if (ListRecordPositionChanded != null)
      {
        ListRecordPositionChanded.Invoke(this);
      }
    }

    /// <summary>
    /// A double-click opens records in a normal list and transfers them in a picker.
    /// </summary>
    private void ListControl_DoubleClickInRow(object sender, EventArgs e)
    {
      if (showState == ListFormShowState.None)
      {
        OpenRecord();
      }
      else
      {
        TransferRecord();
      }
          
    }

    private void ListControl_ShowColumnMenu(object sender, ListControlColumnMenuEventArgs e)
    {
      CreateColumnMenu(e);
    }

    /// <summary>
    /// Shows the record menu (new, copy, open, delete) at the mouse position.
    /// </summary>
    private void ListControl_MouseRightButtonUpInRow(object sender, MouseEventArgs e)
    {
      ppmList.ShowPopup(Control.MousePosition);
    }

    private void ListControl_SortChanged(object sender, EventArgs e)
    {
    }

    #endregion constructor events

    #region next events

    /// <summary>
    /// Tree cells: the node Id is used as the row index into bindingSource. Any exception is
    /// swallowed, so the cell keeps the value it had.
    /// </summary>
    private void ListControl_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
    {
      try
      {
        AgendaPrvekItem prvek = ((ListControlTreeColumn)e.Column).Prvek;
        e.Value = prvek.GetAgendaObject().GetListRecordValue((ListRecord)bindingSource[e.Node.Id], prvek);
      }
      catch (Exception exc) { }
    }

    /// <summary>
    /// Grid cells: ListSourceRowIndex indexes bindingSource. Any exception is swallowed, so the
    /// cell keeps the value it had.
    /// </summary>
    private void ListControl_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      try
      {
        AgendaPrvekItem prvek = ((ListControlGridColumn)e.Column).Prvek;
        e.Value = prvek.GetAgendaObject().GetListRecordValue((ListRecord)bindingSource[e.ListSourceRowIndex], prvek);
      }
      catch (Exception exc) { }
    }

    #endregion next events

    #region column menu click events

    private void ColumnMenu_ColumnChooser_Click(object sender, EventArgs e)
    {
      ShowDialogColumns(DialogColumnsPage.PrvkyAgendy);
    }

    /// <summary>
    /// Tag tells grid items from tree items, and the matching column gets the stored fixed style.
    /// </summary>
    private void ColumnMenu_FixedItem_Click(object sender, EventArgs e)
    {
      DXMenuCheckItem menuInfo = (DXMenuCheckItem)sender;
      if (menuInfo.Tag is BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo)
      {
        ((BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo)menuInfo.Tag).Column.Fixed = ((BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.MenuInfo)menuInfo.Tag).FixedStyle;
      }
      if (menuInfo.Tag is BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo)
      {
        ((BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo)menuInfo.Tag).Column.Fixed = ((BRILAVIO.Controls.DevExpr.XtraTreeList.MenuInfo)menuInfo.Tag).FixedStyle;
      }
    }

    private void ColumnMenu_TableFooter_Click(object sender, EventArgs e)
    {
      ListControl.ShowFooter = !ListControl.ShowFooter;
    }

    private void ColumnMenu_GroupFooter_Click(object sender, EventArgs e)
    {
      ListControl.GroupFooterShowMode = ListControl.GroupFooterShowMode == GroupFooterShowMode.Hidden ? GroupFooterShowMode.VisibleAlways : GroupFooterShowMode.Hidden;
    }

    /// <summary>
    /// Copies the grouping panel state into the ribbon check item, so both stay in step.
    /// </summary>
    private void ColumnMenu_GroupPanelItem_Click(object sender, EventArgs e)
    {
      bciZobrazitPanelSeskupovani.Checked = ListControl.ShowGroupPanel;
    }

    private void ColumnMenu_FilterEditor_Click(object sender, EventArgs e)
    {
      ShowDialogColumns(DialogColumnsPage.Filtrovani);
    }

    #endregion column menu click events

    #region window events

    /// <summary>
    /// Only MDI children update their skin painter on resize.
    /// </summary>
    private void frmList_SizeChanged(object sender, EventArgs e)
    {
      if (MdiParent == null)
      {
        return;
      }
      UpdateSkinPainter();
    }

    private void frmList_Load(object sender, EventArgs e)
    {
		}

    #endregion window events

    #region Ribbon event handler

    /// <summary>
    /// Single dispatcher for every ribbon and popup button. Each item is tested in turn with if,
    /// not else if, and the focused record is read first. Copy and history use
    /// ListControl.FocusedRecord directly; their enabled rules in RefreshFormItems require a
    /// focused record.
    /// </summary>
    protected void Ribbon_ItemClick(object sender, ItemClickEventArgs e)
    {
      ListRecord selRecord = ListControl.FocusedRecord;

      #region zaznam

      if (e.Item == bbiZaznamNovy)
      {
        frmEdit inActForm = CreateEditForm(true);
        inActForm.ParentList = this;
        inActForm.Show(EditFormShowState.New, null);
      }
      // Opens the focused record and turns the edit form into a copy. If the record is gone, the
      // list reloads instead.
      if (e.Item == bbiZaznamKopie)
      {
        frmEdit inActForm = null;
        inActForm = CreateEditForm(false);
        inActForm.ParentList = this;
        inActForm.Show(EditFormShowState.Search, ListControl.FocusedRecord.IdRecord);
        if (inActForm.EditRecord != null)
        {
          inActForm.CreateRecordCopy();
        }
        else
        {
          inActForm = null;
          ReLoad();
        }
      }
      if (e.Item == bbiZaznamOtevrit)
      {
        OpenRecord();
      }
      if (e.Item == bbiZaznamSmazat)
      {
        ZaznamSmazat();
			}
			if (e.Item == bbiZaznamPrenos)
			{
        TransferRecord();
			}

      #endregion zaznam

      #region zobrazit

      if (e.Item == bbiZobrazitPrizpusobitSirkuSloupcu)
      {
        ListControl.BestFitColumns();
      }
      if (e.Item == bciZobrazitMrizka)
      {
        ListControl.ShowHorzVertLines = bciZobrazitMrizka.Checked;
      }
      if (e.Item == bciZobrazitPanelSeskupovani)
      {
				ListControl.ShowGroupPanel = bciZobrazitPanelSeskupovani.Checked;
			}
			if (e.Item == bbiZobrazitHistorie)
      {
        Agenda.ShowAgendaHistory(ListControl.FocusedRecord.IdRecord);
			}

      #endregion zobrazit

      #region data

      // Compares exactly two selected rows. The dialog is shown only when it could load both
      // records.
      if (e.Item == bbiDataPorovnat)
      {
        if (ListControl.RowCountSelection == 2)
        {
          List<ListRecord> sel = ListControl.GetSelectedRecords();
          List<Guid> RecordsForComparing = new List<Guid>() { sel[0].IdRecord, sel[1].IdRecord };
          frmDialogRecordComparingList dialog = new frmDialogRecordComparingList(this.Agenda, HistoryList, RecordsForComparing);
          if (dialog.LoadedRecords)
          {
            dialog.ShowDialog();
          }
        }
      }

      #endregion

      #region nastroje

      if (e.Item == bbiZobrazitVyberSloupcu)
      {
        ShowDialogColumns(DialogColumnsPage.PrvkyAgendy);
      }
      if (e.Item == bbiNastrojeSeradit)
      {
        ShowDialogColumns(DialogColumnsPage.Radit);
      }
      if (e.Item == bbiNastrojeFiltr)
      {
        ShowDialogColumns(DialogColumnsPage.Filtrovani);
      }
      if (e.Item == bbiNastrojeVybratVse)
      {
        ListControl.SelectAll();
      }

      #endregion

      #region export

      // The main export button repeats the format stored in its Tag.
      if (e.Item == bbiExportExport && e.Item.Tag is ControlExportType)
      {
        ExportExport((ControlExportType)e.Item.Tag);
      }

      // A successful export from the menu makes that format the main button's default. Example:
      // CSV, whose menu image index is 151, sets the large image to 151 +
      // ExportLargeImageIndexOfset and the Tag to CSV. A failed or cancelled export changes
      // nothing.
      if (e.Item == bbiExportExportCsv && ExportExport(ControlExportType.CSV))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.CSV;
      }
      if (e.Item == bbiExportExportHtml && ExportExport(ControlExportType.HTML))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.HTML;
      }
      if (e.Item == bbiExportExportImg && ExportExport(ControlExportType.IMG))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.IMG;
      }
      if (e.Item == bbiExportExportMht && ExportExport(ControlExportType.MHT))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.MHT;
      }
      if (e.Item == bbiExportExportPdf && ExportExport(ControlExportType.PDF))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.PDF;
      }
      if (e.Item == bbiExportExportRtf && ExportExport(ControlExportType.RTF))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.RTF;
      }
      if (e.Item == bbiExportExportTxt && ExportExport(ControlExportType.TXT))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.TXT;
      }
      if (e.Item == bbiExportExportXls && ExportExport(ControlExportType.XLS))
      {
        bbiExportExport.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportLargeImageIndexOfset;
        bbiExportExport.Tag = ControlExportType.XLS;
      }
      // The main email button repeats the format stored in its Tag. A menu entry replaces that
      // format with its own every time, because ExportEmail always returns true.
      if (e.Item == bbiExportEmail && e.Item.Tag is ControlExportType)
      {
        ExportEmail((ControlExportType)e.Item.Tag);
      }
      if (e.Item == bbiExportEmailCsv && ExportEmail(ControlExportType.CSV))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.CSV;
      }
      if (e.Item == bbiExportEmailImg && ExportEmail(ControlExportType.IMG))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.IMG;
      }
      if (e.Item == bbiExportEmailMht && ExportEmail(ControlExportType.MHT))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.MHT;
      }
      if (e.Item == bbiExportEmailPdf && ExportEmail(ControlExportType.PDF))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.PDF;
      }
      if (e.Item == bbiExportEmailRtf && ExportEmail(ControlExportType.RTF))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.RTF;
      }
      if (e.Item == bbiExportEmailTxt && ExportEmail(ControlExportType.TXT))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.TXT;
      }
      if (e.Item == bbiExportEmailXls && ExportEmail(ControlExportType.XLS))
      {
        bbiExportEmail.LargeImageIndex = e.Item.ImageIndex + ResourceManager.ObjectRM.SmallImages.ExportEmailLargeImageIndexOfset;
        bbiExportEmail.Tag = ControlExportType.XLS;
      }

      #endregion

      #region nastroje

      if (e.Item == bbiNastrojeNajit)
      {
        this.ListSearchManager.SearchRecord();
      }
      if (e.Item == bbiNastrojeNajitDalsi)
      {
        this.ListSearchManager.SearchNextRecord();
      }

      #endregion nastroje

      #region okno

      if(e.Item == bbiDataObnovit)
      {
        ReLoad();
      }
      if (e.Item == bbiOknoZavrit)
      {
        Close();
      }

      #endregion

      #region napoveda

      if (e.Item == bbiMenuNapoveda)
      {
        ShowHelp();
      }

      #endregion
    }

    #endregion

    private void frmList_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

		#region management next events

		/// <summary>
		/// Selects the record an open edit form has moved to, unless this list is hidden.
		/// </summary>
		protected void EditForm_EditFormRecordChanged(frmEdit sender, EditFormRecordChangedEventArgs e)
    {
      if (!Visible)
      {
        return;
      }
      ListControl.SelectRecord(e.Record.IdRecord);
    }

    /// <summary>
    /// Colours history rows. The first row of records gets the current-version colour. A cell whose
    /// value differs from the same column in the next row gets the change colour. Nulls compare as
    /// "NULL", and values are compared by ToString. Example: "B" in row 0 and "A" in row 1 colours
    /// row 0's cell. Negative row handles are skipped.
    /// </summary>
    private void GridViewHistory_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      if (e.RowHandle < 0)
      {
        return;
      }
      GridView view = (GridView)sender;
      ListRecord record = (ListRecord)view.GetRow(e.RowHandle);

      if (records.IndexOf(record) == 0)
      {
        e.Appearance.BackColor = AppManager.ObjectAM.UserConfig.HistoryColorCurrent;
      }

      // The last row has no next row to compare with.
      if (records.IndexOf(record) == records.Count - 1)
      {
        return;
      }

      ListRecord nextRecord = records[records.IndexOf(record) + 1];
      object value = record.GetColValue(e.Column.FieldName);
      object nextValue = nextRecord.GetColValue(e.Column.FieldName);
      value = value == null ? "NULL" : value;
      nextValue = nextValue == null ? "NULL" : nextValue;

      if (value.ToString() != nextValue.ToString())
      {
        e.Appearance.BackColor = AppManager.ObjectAM.UserConfig.HistoryColorChange;
      }
    }

    /// <summary>
    /// Follows edits saved in any edit form. Only edits of the same agenda count, except that a
    /// Zakrok list also reacts to Akce, ZasahJednotky and ZasahSil edits. N reloads and selects the
    /// new record after the load. U reloads. D drops the row locally without reloading and raises
    /// DataChanged.
    /// </summary>
    private void EditRecordExecuted(frmEdit sender, EditRecordExecutedEventArgs e)
    {
      if (Agenda.KodAgenda != e.Agenda.KodAgenda)
      {
        if (Agenda.KodAgenda == KodAgenda.Zakrok && (e.Agenda.KodAgenda == KodAgenda.Akce || e.Agenda.KodAgenda == KodAgenda.ZasahJednotky || e.Agenda.KodAgenda == KodAgenda.ZasahSil))
        {
          // volani zakroku z akce, zasahu a z vazoveho zasahu
        }
        else
        {
          return;
        }
      }
      switch (e.ExecType)
      {
        case ExecRecordType.N:
          ReLoad();
          // Set after ReLoad has started; ThreadLoad reads it when its last batch is in.
          newRecordIdTmp = e.EditRecord.IdRecord;
          break;
        case ExecRecordType.U:
          ReLoad();
          break;
        case ExecRecordType.D:
          // A deleted record that is not in this list changes nothing.
          ListRecord rec = ListControl.GetRecord(e.EditRecord.IdRecord);
          if (rec != null)
          {
            records.Remove(rec);
            bindingSource.ResetBindings(false);
            ThrowDataChangedEvent();
          }
          break;
      }
    }

    #endregion

    #region Grid handlers

    #region filter win

    /// <summary>
    /// The filter editor lists each column under its grid column tooltip, sorted.
    /// </summary>
    private void GridViewPresent_FilterEditorCreated(object sender, FilterControlEventArgs e)
    {
      GridView view = sender as GridView;
      foreach (FilterColumn column in e.FilterControl.FilterColumns)
      {
        column.SetColumnCaption(view.Columns[column.FieldName].ToolTip);
      }
      e.FilterControl.FilterColumns.Sort();
    }

    #endregion

    #endregion

    #region load - thread comunication

    /// <summary>
    /// Runs on the UI thread through Invoke from ThreadLoad. A ProcLoaded of 100 hides the progress
    /// bar.
    /// </summary>
    private void ListDataRangeLoaded(object sender, ListDataRangeLoadedEventArgs e)
    {
      // Kept for RefreshFormItems, which shows this total while DataLoading is true.
      countTotalToLoad = e.CountTotal;
      beiLoader.Visibility = e.ProcLoaded == 100 ? BarItemVisibility.Never : BarItemVisibility.Always;
      beiLoader.EditValue = e.ProcLoaded;
      if (MdiParent != null)
      {
        ((frmMain)MdiParent).StatusBarRefresh();
      }
      else
      {
        rsbStatusBar.Refresh();
      }

      // When CountRest reaches 0, the load is complete: listeners are notified, the caption gets
      // the history description, and the state saved by ReLoad is restored.
      if (e.CountRest == 0)
      {
        if (ListRecordPositionChanded != null)
        {
          ListRecordPositionChanded.Invoke(this);
        }
        SetFormCaption();
        ListControl.StateRestore();
      }
    }

    /// <summary>
    /// Used to post SelectRecord from the loader thread through BeginInvoke.
    /// </summary>
    private delegate void SelectDelegate();

    #endregion
  }
}
