/*
 * Shows a read-only grid of message items (HlaseniHlaseniPolozka rows) and lets the user add and
 * remove them. The host passes its list in through OnDataChange, which sets the DataSource
 * property; the first access to BindingSource creates the binding source and binds the grid. Add
 * opens a reusable multi-select list form whose columns come from LoadItems. Its transfer event
 * fetches the picked items through MzdovaSlozkaClient, skips duplicates and appends the rest.
 * Remove and the transfer both report changes through ThrowDataChangeEvent, and RefreshButtons
 * keeps the bar buttons in step with EditAble and the grid selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BindingSource = System.Windows.Forms.BindingSource;


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaHlaseniPolozkaControl : EmbeddedControl
    {
        #region global Objects

        /// <summary>
        /// Backing field for ListForm. It stays null until the first Add, and after that the one
        /// instance is reused.
        /// </summary>
        private frmList listForm = null;
        /// <summary>
        /// Backing field for BindingSource. It stays null until the first read of that property,
        /// which also binds gcHP.
        /// </summary>
        private BindingSource bindingSource = null;

        #endregion

        #region Properties

        /// <summary>
        /// Backing field for EditAble. It starts false, but the constructor sets EditAble to true
        /// before the control is shown.
        /// </summary>
        private bool editable = false;

        private BindingSource BindingSource
        {
            get
            {
                // The binding source is created lazily, and the grid is bound to it only at that
                // moment. The first access through this property is therefore what connects gcHP
                // to the data.
                if (bindingSource == null)
                {
                    bindingSource = new BindingSource();
                    gcHP.DataSource = bindingSource;
                }
                return bindingSource;
            }
        }

        private List<HlaseniHlaseniPolozka> DataSource
        {
            // The cast holds only while the binding source has been given a List of
            // HlaseniHlaseniPolozka through the setter. Reading it before OnDataChange has run
            // gives null, and the duplicate check in listForm_OnRecordTransfer would then throw.
            get { return (List<HlaseniHlaseniPolozka>)this.BindingSource.DataSource; }
            set
            {
                this.BindingSource.DataSource = value;
                // ResetBindings(false) tells the grid that the list contents changed but its shape
                // did not, so the rows are redrawn from the newly assigned list.
                this.BindingSource.ResetBindings(false);
                this.RefreshButtons();
            }
        }

        private frmList ListForm
        {
            get
            {
                // The selection form is built once and reused for every Add, so the agenda
                // settings and the transfer handler are set up a single time.
                if (listForm == null)
                {
                    DPListAgenda agenda = new DPListAgenda(KodAgenda.None, KodAgenda.MzdSlozkaHlaseniPolozka);
                    // The list agenda uses the same alias string that this control reports through
                    // GetPrvekAlias.
                    agenda.DPAlias = GetPrvekAlias();
                    agenda.ImageIndex = (int)SmallImagesEnum.ObjectBaseExtend;
                    // The list form calls LoadItems to get its column definitions, so LoadItems
                    // runs only after this form exists.
                    agenda.LoadItemsMethod = new LoadItemsDelegate(this.LoadItems);
                    agenda.AgendaInfo = new AgendaInfoStruct
                    {
                        ViewName = "view_PresList_HlaseniHlaseniPolozka",
                        Alias = "BASE",
                        AgendaIdName = "ID_HlaseniPolozka",
                        AgendaHistIdName = "ID_HistHlaseniPolozka"
                    };
                    // The list is filtered to rows with a nonzero Typ and a Klavesa above 3, and
                    // Multi allows several records to be transferred at once.
                    listForm = new frmList(agenda, ListFormShowState.Multi, @"Typ<>0 AND Klavesa > 3 ");
                    listForm.OnRecordTransfer += new RecordTransferEventHandler(listForm_OnRecordTransfer);
                }
                return listForm;
            }
        }
	
	#endregion

        #region constructor & destructor

        /// <summary>
        /// The bar manager takes the shared small image list, so ImageIndex 120 and 121 on the two
        /// buttons in InitializeComponent refer to entries of that list.
        /// </summary>
        public MzdovaSlozkaHlaseniPolozkaControl()
        {
            InitializeComponent();

            barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.barManagerToLocalize = this.barManager;
            
            // The EditAble setter also calls RefreshButtons, so the buttons reflect the editable
            // state from construction onward.
            EditAble = true;
        }

        #endregion

        #region obecne metody + metody objektu

        /// <summary>
        /// Derives button state only from EditAble and the current grid selection. It changes no
        /// data, so every path that alters either of these can call it again.
        /// </summary>
        private void RefreshButtons()
        {
            bbiAdd.Enabled = this.EditAble;
            // Remove is enabled only when editing is allowed and at least one grid row is
            // selected. The selection-changed handler calls this again whenever the selection
            // moves.
            bbiRemove.Enabled = this.EditAble ? gvHP.SelectedRowsCount > 0 : false;
        }

        /// <summary>
        /// Adds nothing by itself; rows arrive only when the selection form raises
        /// OnRecordTransfer, handled by listForm_OnRecordTransfer.
        /// </summary>
        private void Add()
        {
            ListForm.ShowDialog(this);
            // ShowDialog is modal, so this runs only after the selection form has closed.
            ListForm.Focus();
        }

        private void Remove()
        {
            // Worked example: with handles 4, 1 and 2 selected, the sort gives 1, 2, 4, and rows
            // are removed in the order 4, 2, 1. If nothing is selected the loop is skipped, but
            // the bindings are still reset and the change event is still raised.
            int[] rows = gvHP.GetSelectedRows();
            // GetSelectedRows gives no order promise, so the handles are sorted before the reverse
            // pass.
            Array.Sort<Int32>(rows);
            // Rows are removed from the highest handle down, so taking out one row does not shift
            // the handles of the selected rows still waiting to be removed.
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                // Each row is removed by object, looked up from its grid handle, so the binding
                // source finds and removes that same item.
                this.BindingSource.Remove(gvHP.GetRow(rows[i]));
            }
            this.BindingSource.ResetBindings(false);
            RefreshButtons();
            this.ThrowDataChangeEvent();
        }

        /// <summary>
        /// Fills the image combo editors used by the Jazyk, Grafika, Klavesa and Typ columns, so
        /// coded values in those cells appear as repository entries. It runs from the Load handler.
        /// </summary>
        private void InitControls()
        {
            //jazyk
            repJazyk.Items.Clear();
            // Each lookup editor is cleared before it is refilled, so loading the control again
            // does not duplicate its entries.
            repJazyk.Items.AddRange(HlaseniPolozkaRepositories.JazykRepository.Items);

            //grafika
            repGrafika.Items.Clear();
            repGrafika.Items.AddRange(HlaseniPolozkaRepositories.GrafikaRepository.Items);

            //typ
            repTyp.Items.Clear();
            repTyp.Items.AddRange(HlaseniPolozkaRepositories.TypRepository.Items);

            //klavesa
            repKlavesa.Items.Clear();
            repKlavesa.Items.AddRange(HlaseniPolozkaRepositories.KlavesaRepository.Items);

            //typ
            repTyp.Items.Clear();
            repTyp.Items.AddRange(HlaseniPolozkaRepositories.TypRepository.Items);
        }

        private void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The handler checks the clicked item against both buttons because Add and Remove
            // share this one ItemClick handler.
            if (e.Item == bbiAdd)
            {
                Add();
            }
            if (e.Item == bbiRemove)
            {
                Remove();
            }
        }

        /// <summary>
        /// Handles the selection form's transfer. Worked example: the grid holds message H1 under
        /// key 4, and the user picks H1 with key 4 and H1 with key 5. Only the key 5 item is added,
        /// and dataChanged becomes true.
        /// </summary>
        private void listForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            bool dataChanged = false;

            List<Guid> idRecords = e.Records.Select(items => items.IdRecord).ToList();
            // An empty selection returns before the server call. No reset is done and no change
            // event is raised.
            if (idRecords.Count == 0) { return; }
            // All picked ids go to the server in a single call. The rows added are the ones it
            // returns, so their count and order are the server's.
            List<HlaseniHlaseniPolozka> polozky = new MzdovaSlozkaClient().GetPolozkyHlaseni(idRecords);

            foreach (HlaseniHlaseniPolozka record in polozky)
            {
                // DataSource is read on every pass, so records added earlier in this loop also
                // take part in the duplicate check. This stops two identical picks in one transfer
                // from both being added.
                List<HlaseniHlaseniPolozka> DS = this.DataSource;
                // A picked item counts as a duplicate only when both the message record id and the
                // key match an existing row. The same message under another key is added as a new
                // row.
                if (!DS.Exists(item => item.HlaseniItem.IdRecord == record.HlaseniItem.IdRecord && item.HlaseniPolozkaItem.Klavesa == record.HlaseniPolozkaItem.Klavesa))
                {
                    this.BindingSource.Add(record);
                    dataChanged = true;
                }
            }
            // The reset and button refresh run even when every pick was a duplicate.
            this.BindingSource.ResetBindings(false);
            RefreshButtons();
            // The change event fires only when at least one record was really added. A transfer
            // made up only of duplicates leaves the owner unchanged.
            if (dataChanged) { this.ThrowDataChangeEvent(); }
        }

        /// <summary>
        /// The lookup editors are filled on Load rather than in the constructor, after
        /// InitializeComponent has created them.
        /// </summary>
        private void MzdovaSlozkaHlaseniPolozkaControl_Load(object sender, EventArgs e)
        {
            InitControls();
        }

        private void gvHP_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshButtons();
        }

        #endregion

        #region abstract methods of EmbeddedControl

        /// <summary>
        /// The same alias also serves as DPAlias of the list agenda built in ListForm.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpMzdovaSlozkaHlaseniPolozka";
        }

        /// <summary>
        /// The caption is read from the shared object resource manager under a fixed key.
        /// </summary>
        protected override string GetCaption()
        {
            return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_MzdovaSlozka_DpMzdovaSlozkaHlaseniPolozka");
        }

        protected override void OnDataChange()
        {
            // Data is expected to hold a List of HlaseniHlaseniPolozka. Assigning it rebinds the
            // grid and refreshes the buttons through the DataSource setter.
            this.DataSource = (List<HlaseniHlaseniPolozka>)Data;
        }

        /// <summary>
        /// The control keeps no layout: GetLayout returns null, and SetLayout below ignores its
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
        /// EditAble controls only the two bar buttons. The grid view itself is set non-editable in
        /// InitializeComponent, whatever this value is.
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

        #endregion

        #region list items

        /// <summary>
        /// Builds the column set for the selection form from the current user's agenda items, plus
        /// three fixed BASE columns.
        /// </summary>
        private List<AgendaPrvekItem> LoadItems()
        {
            List<AgendaPrvekItem> result = new List<AgendaPrvekItem>();
            CommonClient conn = new CommonClient();
            // The list is fetched per user through AppManager's IdUser, so users can see different
            // column sets.
            List<AgendaPrvekItem> items = conn.GetAgendaPrvekList((int)KodAgenda.MzdSlozkaHlaseniPolozka, AppManager.ObjectAM.IdUser);
            // Only agenda items that are both columns and base items are kept. The three fixed
            // BASE columns are then appended after them.
            result = items.FindAll(item => item.IsColumn == true && item.IsBaseItem == true);
            // The names of the appended columns use the BASE prefix, matching the Alias "BASE" set
            // in the agenda's AgendaInfo.
            result.AddRange(
                new List<AgendaPrvekItem> { 
                    new AgendaPrvekItem("BASE|Klavesa", "BASE", 9, (int)KodAgenda.MzdSlozkaHlaseniPolozka, 100, 135, 100, null, null, null, true, null, true, null),
                    new AgendaPrvekItem("BASE|Popis", "BASE", 9, (int)KodAgenda.MzdSlozkaHlaseniPolozka, 102, 135, 101, null, null, null, true, null, true, null),
                    new AgendaPrvekItem("BASE|Temp", "BASE", 9, (int)KodAgenda.MzdSlozkaHlaseniPolozka, 101, 135, 102, null, null, null, true, null, true, null),
                });
            return result;
        }

        #endregion

        #region kod vygenerovany dizajnerem

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is disposed only on an explicit
            // Dispose, and the base class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MzdovaSlozkaHlaseniPolozkaControl));
            this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcHP = new DevExpress.XtraGrid.GridControl();
            this.gvHP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHlaseni = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoznamka = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJazyk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repJazyk = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colGrafika = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repGrafika = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colKlavesa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repKlavesa = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colPopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTyp = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repSmer = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repJazyk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGrafika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repKlavesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSmer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAdd,
            this.bbiRemove});
            this.barManager.MaxItemId = 2;
            // 
            // bar
            // 
            this.bar.BarName = "Main menu";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar, "bar");
            // 
            // bbiAdd
            // 
            resources.ApplyResources(this.bbiAdd, "bbiAdd");
            this.bbiAdd.Id = 0;
            this.bbiAdd.ImageIndex = 120;
            this.bbiAdd.Name = "bbiAdd";
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // bbiRemove
            // 
            resources.ApplyResources(this.bbiRemove, "bbiRemove");
            this.bbiRemove.Id = 2;
            this.bbiRemove.ImageIndex = 121;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
            // 
            // gcHP
            // 
            resources.ApplyResources(this.gcHP, "gcHP");
            this.gcHP.MainView = this.gvHP;
            this.gcHP.MenuManager = this.barManager;
            this.gcHP.Name = "gcHP";
            this.gcHP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repJazyk,
            this.repGrafika,
            this.repTyp,
            this.repSmer,
            this.repKlavesa});
            this.gcHP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHP,
            this.gridView2});
            // 
            // gvHP
            // 
            this.gvHP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHlaseni,
            this.colPoznamka,
            this.colJazyk,
            this.colGrafika,
            this.colKlavesa,
            this.colPopis,
            this.colTyp});
            this.gvHP.GridControl = this.gcHP;
            this.gvHP.Name = "gvHP";
            this.gvHP.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvHP.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvHP.OptionsBehavior.Editable = false;
            this.gvHP.OptionsSelection.MultiSelect = true;
            this.gvHP.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvHP.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvHP.OptionsView.ShowGroupPanel = false;
            this.gvHP.OptionsView.ShowIndicator = false;
            this.gvHP.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvHP_SelectionChanged);
            // 
            // colHlaseni
            // 
            resources.ApplyResources(this.colHlaseni, "colHlaseni");
            this.colHlaseni.FieldName = "HlaseniItem.Nazev";
            this.colHlaseni.Name = "colHlaseni";
            this.colHlaseni.OptionsColumn.AllowEdit = false;
            this.colHlaseni.OptionsColumn.AllowFocus = false;
            // 
            // colPoznamka
            // 
            resources.ApplyResources(this.colPoznamka, "colPoznamka");
            this.colPoznamka.FieldName = "HlaseniItem.Poznamka";
            this.colPoznamka.Name = "colPoznamka";
            this.colPoznamka.OptionsColumn.AllowEdit = false;
            this.colPoznamka.OptionsColumn.AllowFocus = false;
            // 
            // colJazyk
            // 
            resources.ApplyResources(this.colJazyk, "colJazyk");
            this.colJazyk.ColumnEdit = this.repJazyk;
            this.colJazyk.FieldName = "HlaseniItem.Jazyk";
            this.colJazyk.Name = "colJazyk";
            this.colJazyk.OptionsColumn.AllowEdit = false;
            this.colJazyk.OptionsColumn.AllowFocus = false;
            // 
            // repJazyk
            // 
            resources.ApplyResources(this.repJazyk, "repJazyk");
            this.repJazyk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repJazyk.Buttons")))) });
            this.repJazyk.Name = "repJazyk";
            // 
            // colGrafika
            // 
            resources.ApplyResources(this.colGrafika, "colGrafika");
            this.colGrafika.ColumnEdit = this.repGrafika;
            this.colGrafika.FieldName = "HlaseniItem.Grafika";
            this.colGrafika.Name = "colGrafika";
            this.colGrafika.OptionsColumn.AllowEdit = false;
            this.colGrafika.OptionsColumn.AllowFocus = false;
            // 
            // repGrafika
            // 
            resources.ApplyResources(this.repGrafika, "repGrafika");
            this.repGrafika.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repGrafika.Buttons")))) });
            this.repGrafika.Name = "repGrafika";
            // 
            // colKlavesa
            // 
            resources.ApplyResources(this.colKlavesa, "colKlavesa");
            this.colKlavesa.ColumnEdit = this.repKlavesa;
            this.colKlavesa.FieldName = "HlaseniPolozkaItem.Klavesa";
            this.colKlavesa.Name = "colKlavesa";
            this.colKlavesa.OptionsColumn.AllowEdit = false;
            this.colKlavesa.OptionsColumn.AllowFocus = false;
            // 
            // repKlavesa
            // 
            resources.ApplyResources(this.repKlavesa, "repKlavesa");
            this.repKlavesa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repKlavesa.Buttons")))) });
            this.repKlavesa.Name = "repKlavesa";
            // 
            // colPopis
            // 
            resources.ApplyResources(this.colPopis, "colPopis");
            this.colPopis.FieldName = "HlaseniPolozkaItem.Popis";
            this.colPopis.Name = "colPopis";
            this.colPopis.OptionsColumn.AllowEdit = false;
            this.colPopis.OptionsColumn.AllowFocus = false;
            // 
            // colTyp
            // 
            resources.ApplyResources(this.colTyp, "colTyp");
            this.colTyp.ColumnEdit = this.repTyp;
            this.colTyp.FieldName = "HlaseniPolozkaItem.Temp";
            this.colTyp.Name = "colTyp";
            this.colTyp.OptionsColumn.AllowEdit = false;
            this.colTyp.OptionsColumn.AllowFocus = false;
            // 
            // repTyp
            // 
            resources.ApplyResources(this.repTyp, "repTyp");
            this.repTyp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repTyp.Buttons")))) });
            this.repTyp.Name = "repTyp";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons")))) });
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // repSmer
            // 
            resources.ApplyResources(this.repSmer, "repSmer");
            this.repSmer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repSmer.Buttons")))) });
            this.repSmer.Name = "repSmer";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcHP;
            this.gridView2.Name = "gridView2";
            // 
            // MzdovaSlozkaHlaseniPolozkaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcHP);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MzdovaSlozkaHlaseniPolozkaControl";
            this.Load += new System.EventHandler(this.MzdovaSlozkaHlaseniPolozkaControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repJazyk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGrafika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repKlavesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSmer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region components

        /// <summary>
        /// Container passed to the bar manager's constructor and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private BarManagerEnable barManager;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Grid whose DataSource is set only by the BindingSource property getter, not in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcHP;
        /// <summary>
        /// Main view with multi-select enabled and editing disabled. Its SelectionChanged event
        /// drives RefreshButtons, and Remove reads its selected handles.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvHP;
        /// <summary>
        /// Second view registered in the grid's ViewCollection. It is not the grid's MainView.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Both buttons share the Bar_ItemClick handler, which tells them apart by reference.
        /// </summary>
        private BarButtonItem bbiAdd;
        private BarButtonItem bbiRemove;
        private DevExpress.XtraGrid.Columns.GridColumn colHlaseni;
        private DevExpress.XtraGrid.Columns.GridColumn colKlavesa;
        private DevExpress.XtraGrid.Columns.GridColumn colTyp;

        #endregion
        private DevExpress.XtraGrid.Columns.GridColumn colJazyk;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repJazyk;
        private DevExpress.XtraGrid.Columns.GridColumn colGrafika;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPoznamka;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repGrafika;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repTyp;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repSmer;
        /// <summary>
        /// Filled from KlavesaRepository in InitControls and used as the editor for the Klavesa
        /// column.
        /// </summary>
        private RepositoryItemImageComboBox repKlavesa;
        private DevExpress.XtraGrid.Columns.GridColumn colPopis;

    }
}
