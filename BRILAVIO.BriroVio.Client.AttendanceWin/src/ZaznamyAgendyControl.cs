/*
 * Shows the records of another agenda that are linked to the edited record, bound to the base
 * control's Data list. Add, Remove and Open act on that list. Subclasses supply the agenda, the
 * list filter, the columns and the caption keys. They also map between a linked row and its agenda
 * record through NovyRadek and ZaznamRadku. Add opens a modal agenda list, and
 * ListForm_OnRecordTransfer appends rows for records that are not linked yet. Add and Remove then
 * rebind the grid and call ThrowDataChangeEvent, and OnDataChange rebinds when Data is replaced.
 */
using System;
using System.Collections;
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
    /// Záznamy jiné agendy připojené k záznamu (seznam balíku): přidání výběrem ze seznamu agendy, odebrání, otevření.
    /// Potomek určuje alias balíku, agendu, sloupce a řádek balíku pro vybraný záznam.
    /// </summary>
    public class ZaznamyAgendyControl : EmbeddedControl
    {
        private System.ComponentModel.IContainer components;
        private GlobalWin.Controls.BarManagerEnable barManager;
        private Bar bar;
        private BarButtonItem bbiAdd;
        private BarButtonItem bbiRemove;
        private BarButtonItem bbiOpen;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl grid;
        /// <summary>
        /// Protected so that subclasses can reach the grid view.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private BindingSource bindingSource = new BindingSource();
        private bool editable;
        /// <summary>
        /// Kept in a field because ListForm_OnRecordTransfer loads the picked records through
        /// listForm.Agenda.
        /// </summary>
        private frmList listForm;

        /// <summary>
        /// Sloupce is virtual and read here, in the base constructor. Overrides therefore must not
        /// depend on state that a subclass constructor sets.
        /// </summary>
        public ZaznamyAgendyControl()
        {
            InitializeComponent();
            grid.DataSource = bindingSource;
            foreach (KeyValuePair<string, string> sloupec in Sloupce)
            {
                GridColumn column = gridView.Columns.AddField(sloupec.Key);
                // Looks up the caption text by the resource key; when GetString returns null, the
                // key itself becomes the caption.
                column.Caption = ResourceManager.ObjectRM.GetString(sloupec.Value) ?? sloupec.Value;
                column.Visible = true;
            }
            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.EditAble = true;
        }

        #region Potomek
        protected override Type Type { get { return typeof(ZaznamyAgendyControl); } }

        protected override string GetPrvekAlias() { return string.Empty; }

        /// <summary>Agenda, jejíž záznamy se připojují.</summary>
        protected virtual KodAgenda AgendaZaznamu { get { return default(KodAgenda); } }

        /// <summary>Agenda nadřazeného záznamu (klíč titulku AgendaItemPrvek_{agenda}_{alias}).</summary>
        protected virtual string AgendaRodice { get { return string.Empty; } }

        /// <summary>Sloupce tabulky: pole řádku balíku a klíč textu titulku.</summary>
        protected virtual Dictionary<string, string> Sloupce { get { return new Dictionary<string, string>(); } }

        /// <summary>Podmínka výběru v seznamu agendy (null: všechny záznamy).</summary>
        protected virtual string Filtr { get { return null; } }

        /// <summary>Řádek balíku pro vybraný záznam agendy.</summary>
        protected virtual object NovyRadek(EditRecord record) { return record; }

        /// <summary>Záznam agendy řádku balíku.</summary>
        protected virtual EditRecord ZaznamRadku(object radek) { return (EditRecord)radek; }

        /// <summary>Klíč textu hlášení, že vybraný záznam už připojen je (null: přeskočí se mlčky).</summary>
        protected virtual string HlaseniJizPripojen { get { return null; } }

        /// <summary>Klíč textu otázky před odebráním řádku (null: odebere se bez otázky).</summary>
        protected virtual string OtazkaOdebrat { get { return null; } }
        #endregion

        /// <summary>
        /// Data must be an IList for Add and Remove to work; the cast throws on any other type.
        /// </summary>
        private IList Radky { get { return (IList)Data; } }

        private void RefreshButtons()
        {
            bbiAdd.Enabled = EditAble;
            bbiRemove.Enabled = EditAble && gridView.GetFocusedRow() != null;
            // Open needs only a focused row, so it stays enabled when editing is off.
            bbiOpen.Enabled = gridView.GetFocusedRow() != null;
        }

        private void Add()
        {
            // Filtr narrows the agenda list; the base returns null.
            listForm = new frmList(GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(AgendaZaznamu), ListFormShowState.Modal, Filtr);
            listForm.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);
            listForm.ShowDialog(this);
        }

        /// <summary>
        /// A record counts as found if its ID was already queued or any existing row maps to it
        /// through ZaznamRadku. Only a match with an existing row sets pripojen. With rows A and B
        /// and a selection A, C, C, only C is loaded, and pripojen is true because of A.
        /// </summary>
        private void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
        {
            List<Guid> ids = new List<Guid>();
            bool pripojen = false;
            foreach (ListRecord record in e.Records)
            {
                bool found = ids.Contains(record.IdRecord);
                foreach (object radek in Radky)
                {
                    if (ZaznamRadku(radek).IdRecord == record.IdRecord)
                        found = pripojen = true;
                }
                if (!found)
                    ids.Add(record.IdRecord);
            }
            // The warning is shown once for the whole selection, and only for subclasses that give
            // a message key; the new records are still added after it.
            if (pripojen && HlaseniJizPripojen != null)
                DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(HlaseniJizPripojen), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (ids.Count == 0)
                return;

            List<EditRecord> loadedRecords;
            Exception exception;
            // A failed load is rethrown and no rows are added.
            if (listForm.Agenda.LoadEditRecords(ids, out loadedRecords, out exception) == false)
                throw exception;
            foreach (EditRecord record in loadedRecords)
            {
                // NovyRadek wraps each loaded record in the row type that Data holds; the base
                // adds the record itself.
                Radky.Add(NovyRadek(record));
            }
            bindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowDataChangeEvent();
        }

        private void Remove()
        {
            object radek = gridView.GetFocusedRow();
            if (radek == null)
                return;
            // The Yes/No question defaults to No; anything but Yes keeps the row. Subclasses
            // without OtazkaOdebrat remove the row without asking.
            if (OtazkaOdebrat != null && DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString(OtazkaOdebrat), ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            Radky.Remove(radek);
            bindingSource.ResetBindings(false);
            RefreshButtons();
            ThrowDataChangeEvent();
        }

        private void OpenRecord()
        {
            object radek = gridView.GetFocusedRow();
            if (radek == null)
                return;
            Agenda agenda = GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(AgendaZaznamu);
            // Uses the agenda's own edit form when GetFormEdit returns one, otherwise a plain
            // frmEdit, and opens the record behind the focused row modally.
            frmEdit form = agenda.GetFormEdit(agenda, null) ?? new frmEdit(agenda, null);
            form.Show(EditFormShowState.Modal, ZaznamRadku(radek).IdRecord);
        }

        private void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == bbiAdd) Add();
            if (e.Item == bbiRemove) Remove();
            if (e.Item == bbiOpen) OpenRecord();
        }

        protected override string GetCaption()
        {
            // For OsobaMistniKalendarControl the key is AgendaItemPrvek_Osoba_DpOsobaKalendar; if
            // no text exists, the alias itself is the caption.
            return ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", AgendaRodice, GetPrvekAlias())) ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // Called when Data changes; rebinding here keeps the grid and the Radky list pointing
            // at the same collection.
            bindingSource.DataSource = Data;
            bindingSource.ResetBindings(false);
            RefreshButtons();
        }

        public override FormLayoutDefinition GetLayout() { return null; }

        public override void SetLayout(FormLayoutDefinition layoutDefinition) { }

        /// <summary>
        /// Affects only the Add and Remove buttons; the grid itself is always read-only.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                RefreshButtons();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed bar with Add, Remove and Open and a read-only grid view. Focus changes
        /// refresh the buttons, and a double-click opens the focused record.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new GlobalWin.Controls.BarManagerEnable(this.components);
            this.bar = new Bar();
            this.bbiAdd = new BarButtonItem();
            this.bbiRemove = new BarButtonItem();
            this.bbiOpen = new BarButtonItem();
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
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new Bar[] { this.bar });
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] { this.bbiAdd, this.bbiRemove, this.bbiOpen });
            this.barManager.MaxItemId = 3;
            this.bar.BarName = "Main menu";
            this.bar.DockStyle = BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bbiAdd, "", true, true, true, 0, null, BarItemPaintStyle.Standard),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bbiRemove, BarItemPaintStyle.Standard),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.bbiOpen, "", true, true, true, 0, null, BarItemPaintStyle.Standard)});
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
            this.bbiOpen.Caption = "Otevřít";
            this.bbiOpen.Id = 2;
            this.bbiOpen.ImageIndex = 2;
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.ItemClick += new ItemClickEventHandler(this.Bar_ItemClick);
            this.grid.Dock = DockStyle.Fill;
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.grid;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.FocusedRowChanged += delegate { RefreshButtons(); };
            this.gridView.DoubleClick += delegate { OpenRecord(); };
            this.Controls.Add(this.grid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ZaznamyAgendyControl";
            this.Size = new System.Drawing.Size(698, 369);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Místní kalendáře osoby (balík DpOsobaKalendar).
    /// </summary>
    public class OsobaMistniKalendarControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpOsobaKalendar"; }
        protected override string AgendaRodice { get { return "Osoba"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.MistniKalendar; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "MistniKalendar.Nazev", "AgendaItemPrvek_MistniKalendar_Nazev" } }; } }
        /// <summary>
        /// Rows are new OsobaMistniKalendar objects holding the picked calendar, and ZaznamRadku
        /// reads the same property back for duplicate checks and Open.
        /// </summary>
        protected override object NovyRadek(EditRecord record) { return new OsobaMistniKalendar { MistniKalendar = (MistniKalendar)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((OsobaMistniKalendar)radek).MistniKalendar; }
    }

    /// <summary>
    /// Šablony kalendáře osoby (balík DpOsobaSablonaKalendare).
    /// </summary>
    public class OsobaSablonaKalendareControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpOsobaSablonaKalendare"; }
        protected override string AgendaRodice { get { return "Osoba"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.SablonaKalendare; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "SablonaKalendare.Nazev", "AgendaItemPrvek_SablonaKalendare_Nazev" } }; } }
        protected override object NovyRadek(EditRecord record) { return new OsobaSablonaKalendare { SablonaKalendare = (SablonaKalendare)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((OsobaSablonaKalendare)radek).SablonaKalendare; }
    }

    /// <summary>
    /// Modely pracovní doby osoby (balík DpOsobaModelPracovniDoby).
    /// </summary>
    public class OsobaModelControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpOsobaModelPracovniDoby"; }
        protected override string AgendaRodice { get { return "Osoba"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.ModelPracovniDoby; } }
        /// <summary>
        /// The column binds to the row's Model.Nazev, the property that NovyRadek fills.
        /// </summary>
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "Model.Nazev", "AgendaItemPrvek_ModelPracovniDoby_Nazev" } }; } }
        protected override object NovyRadek(EditRecord record) { return new OsobaModelPracovniDoby { Model = (ModelPracovniDoby)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((OsobaModelPracovniDoby)radek).Model; }
    }

    /// <summary>
    /// Plánované směny šablony kalendáře (balík DpSablonaPlanovanaSmena): směny této šablony nebo bez šablony.
    /// </summary>
    public class SablonaPlanovanaSmenaControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpSablonaPlanovanaSmena"; }
        protected override string AgendaRodice { get { return "SablonaKalendare"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.PlanovanaSmena; } }
        /// <summary>
        /// Limits the list to shifts of the edited template or without a template. It reads the
        /// record ID from ParentForm, so this control must be hosted in a frmEdit.
        /// </summary>
        protected override string Filtr
        {
            get { return string.Format("(ID_SablonaKalendare = '{0}') OR (ID_SablonaKalendare is NULL)", ((frmEdit)ParentForm).EditRecord.IdRecord); }
        }
        protected override Dictionary<string, string> Sloupce
        {
            get
            {
                // There are no NovyRadek or ZaznamRadku overrides, so rows are the agenda records
                // themselves and these fields are read directly from them.
                return new Dictionary<string, string> { { "Zacatek", "AgendaItemPrvek_PlanovanaSmena_Zacatek" }, { "Konec", "AgendaItemPrvek_PlanovanaSmena_Konec" },
                    { "DPTypSmeny.Nazev", "AgendaItemPrvek_PlanovanaSmena_DPTypSmeny" } };
            }
        }
    }

    /// <summary>
    /// Směny modelu pracovní doby (balík DpModelSmena).
    /// </summary>
    public class ModelSmenaControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpModelSmena"; }
        protected override string AgendaRodice { get { return "ModelPracovniDoby"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.Smena; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "Smena.Nazev", "AgendaItemPrvek_Smena_Nazev" } }; } }
        /// <summary>
        /// Removing a shift from the model asks first.
        /// </summary>
        protected override string OtazkaOdebrat { get { return "Attendance_ModelSmenaOdebratQuestion"; } }
        protected override object NovyRadek(EditRecord record) { return new ModelSmena { Smena = (Smena)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((ModelSmena)radek).Smena; }
    }

    /// <summary>
    /// Mzdové složky modelu pracovní doby (balík DpModelMzdovaSlozka).
    /// </summary>
    public class ModelMzdovaSlozkaControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpModelMzdovaSlozka"; }
        protected override string AgendaRodice { get { return "ModelPracovniDoby"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.MzdovaSlozka; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "MzdovaSlozka.Nazev", "AgendaItemPrvek_MzdovaSlozka_Nazev" } }; } }
        /// <summary>
        /// Picking a component that is already linked shows this warning; the other picked
        /// components are still added.
        /// </summary>
        protected override string HlaseniJizPripojen { get { return "Attendance_ModelMzdovaSozka_AlreadyAdded"; } }
        protected override string OtazkaOdebrat { get { return "Attendance_ModelMzdovaSlozkaOdebratQuestion"; } }
        protected override object NovyRadek(EditRecord record) { return new DataPropojeniMzdovaSlozka { MzdovaSlozka = (MzdovaSlozka)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((DataPropojeniMzdovaSlozka)radek).MzdovaSlozka; }
    }

    /// <summary>
    /// Mzdové složky směny (balík DpSmenaMzdovaSlozka).
    /// </summary>
    public class SmenaMzdovaSlozkaControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpSmenaMzdovaSlozka"; }
        protected override string AgendaRodice { get { return "Smena"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.MzdovaSlozka; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "MzdovaSlozka.Nazev", "AgendaItemPrvek_MzdovaSlozka_Nazev" } }; } }
        /// <summary>
        /// Same row type as ModelMzdovaSlozkaControl, but with no warning for components that are
        /// already linked and no question before removal.
        /// </summary>
        protected override object NovyRadek(EditRecord record) { return new DataPropojeniMzdovaSlozka { MzdovaSlozka = (MzdovaSlozka)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((DataPropojeniMzdovaSlozka)radek).MzdovaSlozka; }
    }

    /// <summary>
    /// Modely pracovní doby, ve kterých je směna (balík DpModelPracovniDoby).
    /// </summary>
    public class SmenaModelControl : ZaznamyAgendyControl
    {
        protected override string GetPrvekAlias() { return "DpModelPracovniDoby"; }
        protected override string AgendaRodice { get { return "Smena"; } }
        protected override KodAgenda AgendaZaznamu { get { return KodAgenda.ModelPracovniDoby; } }
        protected override Dictionary<string, string> Sloupce { get { return new Dictionary<string, string> { { "Model.Nazev", "AgendaItemPrvek_ModelPracovniDoby_Nazev" } }; } }
        /// <summary>
        /// Rows are SmenaModel objects holding the picked work-time model.
        /// </summary>
        protected override object NovyRadek(EditRecord record) { return new SmenaModel { Model = (ModelPracovniDoby)record }; }
        protected override EditRecord ZaznamRadku(object radek) { return ((SmenaModel)radek).Model; }
    }
}
