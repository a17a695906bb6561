/*
 * Shows a template's items (PolozkaSablony) in a DevExpress grid sorted by Poradi and lets the
 * user add, remove, reorder and open them. The list arrives through OnDataChange, which hands the
 * base-class Data list to DataSource. A lazily created BindingSource wraps that list and feeds the
 * grid. Each toolbar action changes the same list in place, then calls ResetBindings,
 * RefreshButtons and ThrowDataChangeEvent. Poradi is kept as a 1-based run: added items take the
 * new count, removal shifts later items down, and Up/Down swap an item with its neighbour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Embedded editor for a template's item list, placed on a frmEdit whose EditRecord is the
    /// owning template.
    /// </summary>
    public class SablonaPolozkaSablonyControl: EmbeddedControl
    {
        /// <summary>
        /// Created by the BindingSource property on first read. RefreshButtons, Remove and Up read
        /// this field directly, so they assume the property has already run.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        /// <summary>
        /// Backing value for EditAble; RefreshButtons enables the toolbar from it.
        /// </summary>
        private bool editable;
        #region Public
        protected override Type Type
        {
            get { return typeof(SablonaPolozkaSablonyControl); }
        }

        /// <summary>
        /// Creates the binding source on first access and binds the grid to it at that moment, so
        /// the grid is bound once and later list swaps only change BindingSource.DataSource.
        /// </summary>
        private BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    bindingSource = new BindingSource();
                    gridPS.DataSource = bindingSource;
                }

                return bindingSource;
            }
        }
        /// <summary>
        /// ResetBindings(false) makes the grid reread values without rereading the schema;
        /// RefreshButtons then matches the buttons to the new rows.
        /// </summary>
        private List<PolozkaSablony> DataSource
        {
            get { return ((List<PolozkaSablony>)BindingSource.DataSource); }
            set
            {
                BindingSource.DataSource = value;
                BindingSource.ResetBindings(false);
                RefreshButtons();
            }
        }

        private frmList listForm;
        /// <summary>
        /// Keeps the picker dialog so ListForm_OnRecordTransfer can load records through its
        /// Agenda.
        /// </summary>
        private frmList ListForm
        {
            get { return listForm; }
            set { listForm = value; }
        }
        #endregion
        /// <summary>
        /// Setting EditAble last runs RefreshButtons only after InitializeComponent has built the
        /// bar items and grid.
        /// </summary>
        public SablonaPolozkaSablonyControl()
        {
            InitializeComponent();

            this.gridViewPS.DoubleClick += new EventHandler(gridViewMS_DoubleClick);

            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.barManagerToLocalize = this.barManager;
            this.EditAble = true;
        }

        /// <summary>
        /// Poradi is nullable, so a null order makes both comparisons false and disables Up and
        /// Down. Example with three rows: focus on Poradi 1 gives Down off (1 &gt; 1 fails) and Up
        /// on (1 &lt; 3); focus on Poradi 3 gives Down on and Up off.
        /// </summary>
        private void RefreshButtons()
        {
            bbiAdd.Enabled = EditAble;
            bbiRemove.Enabled = (EditAble ? (this.gridViewPS.SelectedRowsCount > 0) : false);
            if (EditAble)
            {
                PolozkaSablony record = (PolozkaSablony)this.gridViewPS.GetFocusedRow();
                if (record != null)
                {
                    bbiDown.Enabled = (record.Poradi > 1 && record.Poradi != null);
                    bbiUp.Enabled = (record.Poradi < bindingSource.Count && record.Poradi != null);
                    bbiRemove.Enabled = true;
                    bbiOpen.Enabled = true; 
                }
            }
            else
            {
                bbiDown.Enabled = false;
                bbiUp.Enabled = false;
            }

        }

        /// <summary>
        /// Requires the parent form to be a frmEdit; the filter offers only items of this template
        /// or items with no template. Picked records come back through the modal dialog's
        /// OnRecordTransfer event.
        /// </summary>
        private void Add()
        {
            string filter = string.Format("(ID_SablonaKalendare = '{0}') OR (ID_SablonaKalendare is NULL)", ((frmEdit)ParentForm).EditRecord.IdRecord);
            ListForm = new frmList(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.PolozkaSablony), ListFormShowState.Modal, filter);
            ListForm.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);
            ListForm.ShowDialog(this);
            ListForm.Focus();
        }

        /// <summary>
        /// Handles are read again after each removal because removing a row shifts the handles. The
        /// loop ends when the selection is empty.
        /// </summary>
        private void Remove()
        {
            int[] selectedRows = this.gridViewPS.GetSelectedRows();
            while (selectedRows.Length > 0)
            {
                int row = selectedRows[0];
                PolozkaSablony polZaz = (PolozkaSablony)gridViewPS.GetRow(row);
                if (polZaz != null)
                {
                    //Posune poradi u zaznamu za vymazanym zaznamem
                    int puvodniPoradi = polZaz.Poradi ?? 0;
                    // Runs in ascending order so that a shifted record is not matched a second
                    // time. Example: Poradi 1–4 and removing 2: nove=3 turns 3 into 2, then nove=4
                    // turns 4 into 3, leaving 1–3.
                    for (int nove = puvodniPoradi + 1; nove <= bindingSource.Count; nove++)
                    {
                        foreach (PolozkaSablony zaz in (List<PolozkaSablony>)Data)
                        {
                            if (zaz.Poradi == nove)
                            {
                                zaz.Poradi = zaz.Poradi - 1;
                            }
                        }
                    }
                }

                // The view is sorted by Poradi, so the view row handle is converted to the list
                // index before removing.
                BindingSource.RemoveAt(gridViewPS.GetDataSourceRowIndex(row));
                selectedRows = gridViewPS.GetSelectedRows();
            }
            BindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Lowers the focused item's Poradi by one and raises the item that held that value, which
        /// swaps them. Example: focus at 3 means the item at 2 becomes 3 and the focused item
        /// becomes 2. The ascending sort then shows it one row higher.
        /// </summary>
        private void Down()
        {
            PolozkaSablony t_zaz = (PolozkaSablony)gridViewPS.GetFocusedRow();
            if (t_zaz != null)
            {
                int puvodni = t_zaz.Poradi ?? 0;
                if (puvodni > 1)
                {
                    // break stops after the first match, so one neighbour moves even if two share
                    // a value.
                    foreach (PolozkaSablony zaz in (List<PolozkaSablony>)Data)
                    {
                        if (zaz.Poradi == puvodni - 1)
                        {
                            zaz.Poradi = zaz.Poradi + 1;
                            break;
                        }
                    }
                    t_zaz.Poradi = t_zaz.Poradi - 1;
                    BindingSource.ResetBindings(false);
                    RefreshButtons();
                    ThrowDataChangeEvent();
                }
            }
        }
        /// <summary>
        /// Mirror of Down: raises the focused Poradi by one, capped by the row count, and lowers
        /// the item at puvodni+1.
        /// </summary>
        private void Up()
        {
            PolozkaSablony t_zaz = (PolozkaSablony)gridViewPS.GetFocusedRow(); ;
            if (t_zaz != null)
            {
                int puvodni = t_zaz.Poradi ?? 0;
                if (puvodni < bindingSource.Count)
                {
                    foreach (PolozkaSablony zaz in (List<PolozkaSablony>)Data)
                    {
                        if (zaz.Poradi == puvodni + 1)
                        {
                            zaz.Poradi = zaz.Poradi - 1;
                            break;
                        }
                    }
                    t_zaz.Poradi = t_zaz.Poradi + 1;
                    BindingSource.ResetBindings(false);
                    RefreshButtons();
                    ThrowDataChangeEvent();
                }
            }
        }

        /// <summary>
        /// Opens the focused record modally by IdRecord. Saved changes return through
        /// resultForm_EditFormRecordChanged.
        /// </summary>
        private void OpenRecord()
        {
            PolozkaSablony record = (PolozkaSablony)this.gridViewPS.GetFocusedRow();
            if (record != null)
            {
                frmEdit resultForm = null;
                resultForm = CreateEditForm();
                resultForm.Show(EditFormShowState.Modal, record.IdRecord);
            }
        }
        /// <summary>
        /// Uses the agenda's own edit form when GetFormEdit returns one; otherwise it builds a
        /// generic frmEdit for the same agenda.
        /// </summary>
        private frmEdit CreateEditForm()
        {
            Agenda ag = new AgendaPolozkaSablony();
            frmEdit form = ag.GetFormEdit(ag, null);
            if (form == null)
            {
                form = new frmEdit(ag, null);
            }
            form.EditFormRecordChanged += new EditFormRecordChangedEventHandler(resultForm_EditFormRecordChanged);
            return form;
        }
        /// <summary>
        /// Replaces each list entry with the same IdRecord by the returned object, so the grid
        /// shows the edited values. Unlike the toolbar actions, this raises no data-change event.
        /// </summary>
        private void resultForm_EditFormRecordChanged(BRILAVIO.BriroVio.Client.GlobalWin.frmEdit sender, EditFormRecordChangedEventArgs e)
        {
            PolozkaSablony record = (PolozkaSablony)e.Record;

            List<PolozkaSablony> records = (List<PolozkaSablony>)Data;
            for (int i = 0; i < records.Count; i++)
            {
                if (records[i].IdRecord == record.IdRecord)
                {
                    records[i] = record;
                }
            }
            BindingSource.ResetBindings(false);
            RefreshButtons();
        }


        /// <summary>
        /// Every bar button shares this handler; the button clicked is found by comparing the item.
        /// </summary>
        private void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == bbiAdd)
            {
                Add();
            }
            if (e.Item == bbiRemove)
            {
                Remove();
            }
            if (e.Item == bbiUp)
            {
                Up();
            }
            if (e.Item == bbiDown)
            {
                Down();
            }
            if (e.Item == bbiOpen)
            {
                OpenRecord();
            }
        }

        private void gridViewMS_DoubleClick(object sender, EventArgs e)
        {
            OpenRecord();
        }

        /// <summary>
        /// Focus changes alter which item Up, Down and Open act on, so the buttons are refreshed
        /// here.
        /// </summary>
        private void gridViewMS_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// IDs already in the list are dropped first; if none are left, nothing changes. A load
        /// failure is rethrown to the caller.
        /// </summary>
        private void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            List<Guid> records = ClearRecordsToAdd(e.Records);
            if (records.Count == 0)
                return;

            Exception exception = null;
            List<EditRecord> loadedRecords = null;
            if (ListForm.Agenda.LoadEditRecords(records, out loadedRecords, out exception) == false)
            {
                throw exception;
            }

            foreach (EditRecord record in loadedRecords)
            {
                PolozkaSablony t_record = (PolozkaSablony)record;
                BindingSource.Add(t_record);
                // Poradi is assigned after Add so that Count includes the new item. Example: three
                // existing items plus two added gives Poradi 4 and 5.
                t_record.Poradi = BindingSource.Count;
            }
            BindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Keeps the incoming IDs whose IdRecord is not already in DataSource, comparing each
        /// against the whole list.
        /// </summary>
        private List<Guid> ClearRecordsToAdd(List<ListRecord> records)
        {
            List<Guid> newRecords = new List<Guid>();
            bool found = false;
            foreach (ListRecord record in records)
            {
                found = false;
                foreach (PolozkaSablony controlRecord in DataSource)
                {
                    if (controlRecord.IdRecord == record.IdRecord)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    newRecords.Add(record.IdRecord);
                }
            }
            return newRecords;
        }
        #region Protected and private
        protected override string GetPrvekAlias()
        {
            return "DpSablonaPolozkaSablony";
        }

        /// <summary>
        /// Looks up a localized caption by a key built from the alias and falls back to the bare
        /// alias when the resource is missing.
        /// </summary>
        protected override string GetCaption()
        {
            string caption = string.Format("AgendaItemPrvek_SablonaKalendare_{0}", GetPrvekAlias());
            caption = ResourceManager.ObjectRM.GetString(caption);
            if (caption == null)
            {
                caption = GetPrvekAlias();
            }
            return caption;
        }

        /// <summary>
        /// Assigning through the DataSource setter rebinds the grid and refreshes the buttons in
        /// one step.
        /// </summary>
        protected override void OnDataChange()
        {
            DataSource = (List<PolozkaSablony>)Data;
        }

        /// <summary>
        /// No layout is saved or restored: GetLayout returns null and SetLayout ignores its
        /// argument.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }



        /// <summary>
        /// The setter re-runs RefreshButtons, so switching edit mode updates the toolbar right
        /// away.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
                RefreshButtons();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarButtonItem bbiAdd;
        private DevExpress.XtraBars.BarButtonItem bbiRemove;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinPoradi;

        /// <summary>
        /// The view is read-only and multi-select, with filtering, grouping and user sorting off.
        /// Rows are fixed in ascending Poradi order, which is what Up and Down rely on for their
        /// visual effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemove = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDown = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.spinPoradi = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridPS = new DevExpress.XtraGrid.GridControl();
            this.gridViewPS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoradi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoradiDne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypSmeny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMzdovaSlozka = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPoradi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPS)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAdd,
            this.bbiRemove,
            this.bbiUp,
            this.bbiDown,
            this.bbiOpen});
            this.barManager.MaxItemId = 8;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.spinPoradi});
            // 
            // bar
            // 
            this.bar.BarName = "Main menu";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiOpen, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiUp, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiDown, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Main menu";
            // 
            // bbiAdd
            // 
            this.bbiAdd.Caption = "Přidat";
            this.bbiAdd.Id = 0;
            this.bbiAdd.ImageIndex = 120;
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRemove
            // 
            this.bbiRemove.Caption = "Odebrat";
            this.bbiRemove.Id = 1;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "Otevřít";
            this.bbiOpen.Id = 7;
            this.bbiOpen.ImageIndex = 2;
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiUp
            // 
            this.bbiUp.Caption = "Dolů";
            this.bbiUp.Id = 2;
            this.bbiUp.ImageIndex = 130;
            this.bbiUp.Name = "bbiUp";
            this.bbiUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiDown
            // 
            this.bbiDown.Caption = "Nahoru";
            this.bbiDown.Id = 3;
            this.bbiDown.ImageIndex = 129;
            this.bbiDown.Name = "bbiDown";
            this.bbiDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // spinPoradi
            // 
            this.spinPoradi.AutoHeight = false;
            this.spinPoradi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPoradi.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinPoradi.IsFloatValue = false;
            this.spinPoradi.Mask.EditMask = "N00";
            this.spinPoradi.Name = "spinPoradi";
            // 
            // gridPS
            // 
            this.gridPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPS.Location = new System.Drawing.Point(0, 24);
            this.gridPS.MainView = this.gridViewPS;
            this.gridPS.Name = "gridPS";
            this.gridPS.Size = new System.Drawing.Size(698, 345);
            this.gridPS.TabIndex = 4;
            this.gridPS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPS});
            // 
            // gridViewPS
            // 
            this.gridViewPS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMS,
            this.colPoradi,
            this.colPoradiDne,
            this.colTypSmeny,
            this.colMzdovaSlozka});
            this.gridViewPS.GridControl = this.gridPS;
            this.gridViewPS.Name = "gridViewPS";
            this.gridViewPS.OptionsBehavior.Editable = false;
            this.gridViewPS.OptionsCustomization.AllowFilter = false;
            this.gridViewPS.OptionsCustomization.AllowGroup = false;
            this.gridViewPS.OptionsCustomization.AllowSort = false;
            this.gridViewPS.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewPS.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPS.OptionsSelection.MultiSelect = true;
            this.gridViewPS.OptionsView.ShowGroupPanel = false;
            this.gridViewPS.OptionsView.ShowIndicator = false;
            this.gridViewPS.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPoradi, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewPS.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMS_FocusedRowChanged);
            // 
            // colMS
            // 
            this.colMS.Caption = "Položka šablony";
            this.colMS.FieldName = "Nazev";
            this.colMS.Name = "colMS";
            this.colMS.Visible = true;
            this.colMS.VisibleIndex = 0;
            // 
            // colPoradi
            // 
            this.colPoradi.Caption = "Pořadí";
            this.colPoradi.FieldName = "Poradi";
            this.colPoradi.Name = "colPoradi";
            this.colPoradi.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colPoradi.Visible = true;
            this.colPoradi.VisibleIndex = 1;
            // 
            // colPoradiDne
            // 
            this.colPoradiDne.Caption = "Pořadí dne";
            this.colPoradiDne.FieldName = "PoradiDne";
            this.colPoradiDne.Name = "colPoradiDne";
            this.colPoradiDne.Visible = true;
            this.colPoradiDne.VisibleIndex = 2;
            // 
            // colTypSmeny
            // 
            this.colTypSmeny.Caption = "Typ Směny";
            this.colTypSmeny.FieldName = "DpTypSmeny.Nazev";
            this.colTypSmeny.Name = "colTypSmeny";
            this.colTypSmeny.Visible = true;
            this.colTypSmeny.VisibleIndex = 3;
            // 
            // colMzdovaSlozka
            // 
            this.colMzdovaSlozka.Caption = "Mzdová složka";
            this.colMzdovaSlozka.FieldName = "DpMzdovaSlozka.Nazev";
            this.colMzdovaSlozka.Name = "colMzdovaSlozka";
            this.colMzdovaSlozka.Visible = true;
            this.colMzdovaSlozka.VisibleIndex = 4;
            // 
            // SablonaPolozkaSablonyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridPS);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SablonaPolozkaSablonyControl";
            this.Size = new System.Drawing.Size(698, 369);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPoradi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPS)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraGrid.GridControl gridPS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPS;
        private DevExpress.XtraGrid.Columns.GridColumn colPS;
        private DevExpress.XtraGrid.Columns.GridColumn colPoradi;
        private BarButtonItem bbiUp;
        private BarButtonItem bbiDown;
        private GridColumn colPoradiDne;
        private BarButtonItem bbiOpen;
        private GridColumn colMS;
        private GridColumn colTypSmeny;
        private GridColumn colMzdovaSlozka;
        #endregion
    }
}
