/*
 * Edits the list of wage components that a summing component adds up, as a grid with Add and
 * Remove buttons. EditValue hands in and returns one shared list of MzdovaSlozkaSouctovaItem rows.
 * The setter loads the missing component records and binds the list to the grid. Add opens a modal
 * agenda list, and listForm_OnRecordTransfer turns the picked records into new rows. It skips
 * records that are already present and summing components with a longer period than
 * MaxSledovatSoucty. Every change rebinds the grid, refreshes the buttons and calls
 * ThrowPropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Složky, které součtová složka sčítá (přičítá či odečítá, s koeficienty času, dnů a peněz): přidání výběrem
    /// ze seznamu mzdových složek, odebrání. Součtovou složku s delším obdobím, než je MaxSledovatSoucty, nepřidá.
    /// </summary>
    public class MzdovaSlozkaSouctovaItemsControl : SpecialControl
    {
        private System.ComponentModel.IContainer components;
        private GlobalWin.Controls.BarManagerEnable barManager;
        private Bar bar;
        private BarButtonItem bbiAdd;
        private BarButtonItem bbiRemove;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private readonly BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// EditValue returns this same list object, so rows added, removed or edited in the grid
        /// show up in whatever the caller read from EditValue.
        /// </summary>
        private List<MzdovaSlozkaSouctovaItem> items = new List<MzdovaSlozkaSouctovaItem>();
        private bool editable;
        /// <summary>
        /// Kept in a field because listForm_OnRecordTransfer reads listForm.Agenda to load the
        /// records the modal list transfers.
        /// </summary>
        private frmList listForm;

        /// <summary>
        /// Nejdelší období sledování součtu, které smí mít přidávaná součtová složka (období této složky).
        /// </summary>
        public TypSledovatSoucty MaxSledovatSoucty { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because the EditAble setter uses gridView and both
        /// buttons; EditAble is set through the property so the buttons get their initial state.
        /// </summary>
        public MzdovaSlozkaSouctovaItemsControl()
        {
            InitializeComponent();
            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.grid.DataSource = bindingSource;
            this.MaxSledovatSoucty = TypSledovatSoucty.Rok;
            this.EditAble = true;
        }

        public override object EditValue
        {
            get { return items; }
            set
            {
                // Anything that is not a List<MzdovaSlozkaSouctovaItem>, null included, becomes a
                // new empty list.
                items = value as List<MzdovaSlozkaSouctovaItem> ?? new List<MzdovaSlozkaSouctovaItem>();
                // název složky řádku se načte ze služby
                List<Guid> ids = new List<Guid>();
                foreach (MzdovaSlozkaSouctovaItem item in items)
                {
                    if (item.MzdovaSlozka == null)
                        ids.Add(item.MzdovaSlozkaID);
                }
                // One LoadEditRecords call covers every row without a loaded MzdovaSlozka. If the
                // load returns false, those rows keep MzdovaSlozka null and the exception is not
                // used.
                if (ids.Count > 0)
                {
                    List<EditRecord> records;
                    Exception exception;
                    if (new AgendaMzdovaSlozka().LoadEditRecords(ids, out records, out exception))
                    {
                        foreach (MzdovaSlozkaSouctovaItem item in items)
                        {
                            foreach (EditRecord record in records)
                            {
                                // Matching is by ID over all loaded records, so each row costs a
                                // scan of the records list.
                                if (record.IdRecord == item.MzdovaSlozkaID)
                                    item.MzdovaSlozka = (MzdovaSlozka)record;
                            }
                        }
                    }
                }
                // Rebinding is needed even for the same list object; ResetBindings makes the grid
                // re-read rows that were added or replaced.
                bindingSource.DataSource = items;
                bindingSource.ResetBindings(false);
                RefreshButtons();
            }
        }

        /// <summary>
        /// Also switches cell editing in the grid itself. Sloupec keeps the name column read-only
        /// either way.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                gridView.OptionsBehavior.Editable = value;
                RefreshButtons();
            }
        }

        public override FormLayoutDefinition GetLayout() { return null; }

        public override void SetLayout(FormLayoutDefinition layoutDefinition) { }

        private void RefreshButtons()
        {
            bbiAdd.Enabled = editable;
            // Remove needs both edit rights and a focused row; an empty grid leaves it disabled.
            bbiRemove.Enabled = editable && gridView.GetFocusedRow() != null;
        }

        private void Add()
        {
            listForm = new frmList(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.MzdovaSlozka), ListFormShowState.Modal, (string)null);
            listForm.OnRecordTransfer += new RecordTransferEventHandler(listForm_OnRecordTransfer);
            listForm.ShowDialog(this);
        }

        /// <summary>
        /// Drops IDs that repeat within the selection or already have a row. If the list picks A,
        /// A, B while A already has a row, only B is loaded.
        /// </summary>
        private void listForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            List<Guid> ids = new List<Guid>();
            foreach (ListRecord record in e.Records)
            {
                if (!ids.Contains(record.IdRecord) && !items.Exists(i => i.MzdovaSlozkaID == record.IdRecord))
                    ids.Add(record.IdRecord);
            }
            if (ids.Count == 0)
                return;

            List<EditRecord> records;
            Exception exception;
            // A failed load is rethrown to the caller of the event handler; no rows are added.
            if (listForm.Agenda.LoadEditRecords(ids, out records, out exception) == false)
                throw exception;
            foreach (EditRecord record in records)
            {
                MzdovaSlozka slozka = (MzdovaSlozka)record;
                MzdovaSlozkaSouctova souctova = slozka.SettingObject as MzdovaSlozkaSouctova;
                // Only summing components with a set period are checked. The enum values are
                // compared, so with the default Rok any period above it is rejected with a message
                // and the loop moves to the next record.
                if (slozka.Typ == TypSlozky.Souctova && souctova != null && souctova.TypSledovatSoucty != null && souctova.TypSledovatSoucty.Value > MaxSledovatSoucty)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError"),
                        ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    continue;
                }
                // The last constructor argument is the current count plus one, e.g. 4 when three
                // rows exist; the other arguments are fixed defaults for a new row.
                MzdovaSlozkaSouctovaItem item = new MzdovaSlozkaSouctovaItem(slozka.IdRecord, true, 1, 1, 1, false, items.Count + 1);
                item.MzdovaSlozka = slozka;
                items.Add(item);
            }
            bindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowPropertyChangedEvent();
        }

        /// <summary>
        /// After removal, Poradi is renumbered 1..n in list order, so removing the second of three
        /// rows leaves Poradi 1 and 2.
        /// </summary>
        private void Remove()
        {
            MzdovaSlozkaSouctovaItem item = gridView.GetFocusedRow() as MzdovaSlozkaSouctovaItem;
            if (item == null)
                return;
            items.Remove(item);
            for (int i = 0; i < items.Count; i++)
                items[i].Poradi = i + 1;
            bindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowPropertyChangedEvent();
        }

        /// <summary>
        /// Both buttons share this handler and are told apart by the clicked item.
        /// </summary>
        private void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == bbiAdd) Add();
            if (e.Item == bbiRemove) Remove();
        }

        /// <summary>
        /// components owns the bar manager created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a visible column at the end of the current column list. Its name is "col" plus the
        /// field name without dots, e.g. colMzdovaSlozkaNazev. Only the MzdovaSlozka.Nazev column
        /// is read-only.
        /// </summary>
        private GridColumn Sloupec(string fieldName, string popis)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Caption = popis;
            column.Name = "col" + fieldName.Replace(".", "");
            column.Visible = true;
            column.VisibleIndex = gridView.Columns.Count;
            column.OptionsColumn.AllowEdit = fieldName != "MzdovaSlozka.Nazev";
            gridView.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Builds a fixed bar with Add and Remove and the six columns. Focus changes refresh the
        /// buttons, and every cell edit calls ThrowPropertyChangedEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new Bar();
            this.bbiAdd = new BarButtonItem();
            this.bbiRemove = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new Bar[] { this.bar });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.bbiAdd, this.bbiRemove });
            this.barManager.MaxItemId = 2;
            this.bar.BarName = "Main menu";
            this.bar.DockStyle = BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bbiAdd, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bbiRemove, BarItemPaintStyle.CaptionGlyph)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Main menu";
            this.bbiAdd.Caption = "Přidat";
            this.bbiAdd.Id = 0;
            this.bbiAdd.ImageIndex = 120;
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.ItemClick += new ItemClickEventHandler(this.Bar_ItemClick);
            this.bbiRemove.Caption = "Odebrat";
            this.bbiRemove.Id = 1;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.ItemClick += new ItemClickEventHandler(this.Bar_ItemClick);
            this.grid.Dock = DockStyle.Fill;
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.grid;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            Sloupec("MzdovaSlozka.Nazev", "Mzdová složka");
            Sloupec("Pricitat", "Přičítat");
            Sloupec("KoefCas", "Koeficient času");
            Sloupec("KoefDny", "Koeficient dnů");
            Sloupec("KoefPenize", "Koeficient peněz");
            Sloupec("Vyskyt", "Výskyt");
            this.gridView.FocusedRowChanged += delegate { RefreshButtons(); };
            this.gridView.CellValueChanged += delegate { ThrowPropertyChangedEvent(); };
            this.Controls.Add(this.grid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MzdovaSlozkaSouctovaItemsControl";
            this.Size = new System.Drawing.Size(500, 160);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
