/*
 * Shows a read-only grid of PruchodPravoItem rows, each pairing an object (IdObjekt with its state
 * and type) with an area (IdOblast with its state and type), and lets the user add, remove and
 * review them through the bar and the row popup menu. Adding goes through a modal
 * frmDialogPravoPruchod whose result rows are merged into DataSource. Removal is offered only
 * while every selected row is non-inherited. Combo repositories are built lazily and attached to
 * the columns on Load, and the object and area combos are filled from the bound rows so IDs
 * display as names. Both item-level changes and add or remove operations raise DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

using RepositoryItemImageComboBox = BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Uživateslký control umožňující zadávat prováděcí podmínky
    /// </summary>
    public partial class PruchodPravoControl : UserControl, Controls.DevExpr.Interface.IEditAble
    {
        /// <summary>
        /// Příznak umožňující editaci dat controlu.
        /// </summary>
        private Boolean editable = false;

        /// <summary>
        /// Datový zdroj controlu.
        /// </summary>
        private List<PruchodPravoItem> dataSource = null;

        /// <summary>
        /// Datový zdroj skupiny serverů, kde byly prováděcí podmínky v HW zapsány.
        /// </summary>
        private List<PruchodPravoSkupinaSnimacuHwStrukturaItem> skupinaSnimacuHwStrukturaData = null;

        /// <summary>
        /// Typ práva control.
        /// </summary>
        private PruchodPravoTyp typ = PruchodPravoTyp.Podmineny;        

         /// <summary>
        /// Typ zadávaného objektu
        /// </summary>
        private PruchodPravoTypObjekt typObjekt = PruchodPravoTypObjekt.Vse_HwStruktura;

        /// <summary>
        /// Repositář pro provední podmínky / práva.
        /// </summary>
        private RepositoryItemImageComboBox rpsImageBoxPravo = null;

        /// <summary>
        /// Repositář pro typ objektu.
        /// </summary>
        private RepositoryItemImageComboBox rpsTypObjekt = null;

        /// <summary>
        /// Repositář pro typ oblasti.
        /// </summary>
        private RepositoryItemImageComboBox rpsTypOblast = null;

        /// <summary>
        /// Repositář pro výběr objektů.
        /// </summary>
        private RepositoryItemImageComboBox rpsObjekt = null;

        /// <summary>
        /// Repositář pro výběr oblasti.
        /// </summary>
        private RepositoryItemImageComboBox rpsOblast = null;

        /// <summary>
        /// Mapa vazeb typu objektu a položku comboboxu.
        /// </summary>
        private Dictionary<PruchodPravoTypObjekt, ImageComboBoxItem> typObjektItems = null;

        /// <summary>
        /// Dialog pro editaci.
        /// </summary>
        private frmDialogPravoPruchod dialogEdit = null;

        /// <summary>
        /// Událost při změně dat controlu.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Příznak umožňující editaci dat controlu.
        /// </summary>
        public Boolean EditAble
        {
            get
            {
                return this.editable;
            }
            set
            {
                // Returning early when the value is unchanged keeps the bar from being re-enabled
                // needlessly; the constructor relies on the initial false so that setting true
                // actually runs the body.
                if(value == this.editable)
                    return;

                this.editable = value;

                this.barManager.SetEnabledRecord(value);
                // Comes after the bar-wide call so that, whatever value was set, bbiReal's own
                // record flag ends up true and the result view stays reachable on a read-only
                // control.
                this.bbiReal.SetEnabledRecord(true);
            }
        }

        /// <summary>
        /// Rodičovský edit záznam
        /// </summary>
        public EditRecord ParentRecord { get; set; }

        /// <summary>
        /// Datový zdroj controlu.
        /// </summary>
        public List<PruchodPravoItem> DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // Re-assigning the same list does nothing: no combos are rebuilt and no item is
                // subscribed twice to ChangedData.
                if(object.ReferenceEquals(this.dataSource, value) == true)
                    return;

                this.dataSource = value;

                // The combos are cleared so they hold only entries for the new list; a null value
                // leaves both empty and unbinds the grid.
                this.RpsObjekt.Items.Clear();
                this.RpsOblast.Items.Clear();

                if(value != null)
                {
                    foreach(var item in value)
                    {
                        item.ChangedData += this.PruchodPravoItem_ChangedData;
                        
                        // AddComboItem skips values already present, so several rows sharing one
                        // IdObjekt produce a single combo entry used to display that ID as its
                        // name.
                        this.AddComboItem(this.RpsObjekt, new ImageComboBoxItem(item.NazevObjekt, item.IdObjekt, item.ImageIndexObjekt));
                        this.AddComboItem(this.RpsOblast, new ImageComboBoxItem(item.NazevOblast, item.IdOblast, item.ImageIndexOblast));
                    }
                }

                // The grid is bound only after the combos are filled, so the first paint can
                // already resolve IDs to names.
                this.gdcPravoPruchod.DataSource = value;

                this.RefreshButtons();
            }
        }

        /// <summary>
        /// Datový zdroj skupiny serverů, kde byly prováděcí podmínky v HW zapsány.
        /// </summary>
        private List<PruchodPravoSkupinaSnimacuHwStrukturaItem> SkupinaSnimacuHwStrukturaData
        {
            get
            {
                // Fetched once from the server on first use; if the call returns null, the next
                // access fetches again.
                if(object.ReferenceEquals(this.skupinaSnimacuHwStrukturaData, null) == true)
                    this.skupinaSnimacuHwStrukturaData = new PruchodPravoClient().GetSkupinaSnimacuHwStruktura();

                return this.skupinaSnimacuHwStrukturaData;
            }
        }

        /// <summary>
        /// Typ práva control.
        /// </summary>
        public PruchodPravoTyp Typ
        {
            get
            {
                return typ;
            }
            set
            {
                // The field starts as Podmineny and the constructor assigns Podmineny, so this
                // returns early then and the caption from resources stays until Typ actually
                // changes.
                if(this.typ == value)
                    return;

                this.typ = value;
                this.bbiReal.Caption = this.Typ == PruchodPravoTyp.Podmineny ? ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_RealCaptionConditionGates") :
                                                                           ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_RealCaptionRealGates");
            }
        }

        /// <summary>
        /// Typ zadávaného objektu
        /// </summary>
        public PruchodPravoTypObjekt TypObjekt
        {
            get
            {
                return typObjekt;
            }
            set
            {
                // No change check here; the value is read when DialogEdit is first created and on
                // every cell draw, so a later change affects drawing but not an already created
                // dialog.
                typObjekt = value;
            }
        }

        /// <summary>
        /// Control pro editaci.
        /// </summary>
        public Control UserControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Dialog pro editaci.
        /// </summary>
        private frmDialogPravoPruchod DialogEdit
        {
            get
            {
                // The dialog is created once and reused, so Typ, idRecord and TypObjekt are
                // captured at first access; the parent form must be a frmEdit, or the cast throws.
                if(object.ReferenceEquals(this.dialogEdit, null) == true)
                {
                    Guid? idRecord = null;

                    // idRecord is passed only when the parent record's IdAgenda differs from the
                    // hash code of default(KodAgenda); otherwise the dialog receives null.
                    if(((frmEdit)this.ParentForm).EditRecord.IdAgenda != (default(KodAgenda).GetHashCode()))
                        idRecord = ((frmEdit)this.ParentForm).EditRecord.IdRecord;

                    this.dialogEdit = new frmDialogPravoPruchod(this.Typ, idRecord, this.TypObjekt);
                }

                return this.dialogEdit;
            }
        }

        /// <summary>
        /// Repositář pro práva.
        /// </summary>
        private RepositoryItemImageComboBox RpsImageBoxPravo
        {
            get
            {
                if(object.ReferenceEquals(this.rpsImageBoxPravo, null) == true)
                {
                    // Shared by both state columns (colStavObjekt and colStavOblast) once Load
                    // assigns it.
                    this.rpsImageBoxPravo = new RepositoryItemImageComboBox();

                    rpsImageBoxPravo.AutoHeight = false;
                    rpsImageBoxPravo.CycleOnDblClick = false;
                    // A single click steps through the four values 0 to 3, each shown by the
                    // RightImages image with the same index; the dropdown and its buttons are
                    // removed so cycling is the only way to pick.
                    rpsImageBoxPravo.CycleOnSingleClick = true;
                    rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    rpsImageBoxPravo.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem("_",0,0),
                    new ImageComboBoxItem("_",1,1),
                    new ImageComboBoxItem("_",2,2),
                    new ImageComboBoxItem("_",3,3)});
                    rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    rpsImageBoxPravo.SmallImages = ResourceManager.ObjectRM.RightImages;
                    rpsImageBoxPravo.Buttons.Clear();
                }

                return rpsImageBoxPravo;
            }
        }
       
        /// <summary>
        /// Repositář pro typ objektu.
        /// </summary>
        private RepositoryItemImageComboBox RpsTypObjekt
        {
            get
            {
                if(object.ReferenceEquals(this.rpsTypObjekt, null) == true)
                {
                    this.rpsTypObjekt = new RepositoryItemImageComboBox();

                    AgendaOsoba osoby = (AgendaOsoba)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Workers);
                    AgendaVozidlo vozidla = (AgendaVozidlo)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Cars);

                    // The order matters: Localize sets descriptions by index and expects the
                    // all-objects entry first.
                    this.rpsTypObjekt.Items.AddRange(new ImageComboBoxItem[] {
                     new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse"),PruchodPravoTypObjekt.Vse_HwStruktura,59),
                     new ImageComboBoxItem(osoby.PresentCaption,PruchodPravoTypObjekt.Osoby,osoby.ImageIndex),
                     new ImageComboBoxItem(vozidla.PresentCaption,PruchodPravoTypObjekt.Vozidla,vozidla.ImageIndex)});

                    // For Soucasny the all-objects entry is removed, leaving two items; this
                    // decision is made once, so Typ must be set before Load first creates the
                    // repository.
                    if(this.Typ == PruchodPravoTyp.Soucasny)
                        this.rpsTypObjekt.Items.RemoveAt(0);

                    this.rpsTypObjekt.SmallImages = ResourceManager.ObjectRM.SmallImages;
                }

                return rpsTypObjekt;
            }
        }
        
        /// <summary>
        /// Repositář pro typ oblasti.
        /// </summary>
        private RepositoryItemImageComboBox RpsTypOblast
        {
            get
            {
                if(object.ReferenceEquals(this.rpsTypOblast, null) == true)
                {
                    this.rpsTypOblast = new RepositoryItemImageComboBox();

                    AgendaHwStruktura dotyky = (AgendaHwStruktura)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura);
                    AgendaSkupinaSnimacu snimace = (AgendaSkupinaSnimacu)ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SnimaceSkupiny);

                    this.rpsTypOblast.Items.AddRange(new ImageComboBoxItem[] {
                     new ImageComboBoxItem(dotyky.PresentCaption,PruchodPravoTypOblast.HwStruktura,dotyky.ImageIndex),
                     new ImageComboBoxItem(snimace.PresentCaption,PruchodPravoTypOblast.SkupinaSnimacu,snimace.ImageIndex)});

                    rpsTypOblast.SmallImages = ResourceManager.ObjectRM.SmallImages;
                }

                return rpsTypOblast;
            }
        }

        /// <summary>
        /// Repositář pro výběr objektů.
        /// </summary>
        private RepositoryItemImageComboBox RpsObjekt
        {
            get
            {
                if(object.ReferenceEquals(this.rpsObjekt, null) == true)
                {
                    this.rpsObjekt = new RepositoryItemImageComboBox();
                    // Starts empty; entries come only from DataSource and RowsAdd through
                    // AddComboItem.
                    this.rpsObjekt.SmallImages = ResourceManager.ObjectRM.SmallImages;
                }

                return this.rpsObjekt;
            }
        }

        /// <summary>
        /// Repositář pro výběr oblasti.
        /// </summary>
        private RepositoryItemImageComboBox RpsOblast
        {
            get
            {
                if(object.ReferenceEquals(this.rpsOblast, null) == true)
                {
                    this.rpsOblast = new RepositoryItemImageComboBox();
                    // Starts empty and is filled the same way as RpsObjekt, with the area IDs and
                    // names.
                    this.rpsOblast.SmallImages = ResourceManager.ObjectRM.SmallImages;
                }

                return this.rpsOblast;
            }
        }

        /// <summary>
        /// Mapa vazeb typu objektu a položku comboboxu.
        /// </summary>
        private Dictionary<PruchodPravoTypObjekt, ImageComboBoxItem> TypObjektItems
        {
            get
            {
                if(this.typObjektItems == null)
                {
                    this.typObjektItems = new Dictionary<PruchodPravoTypObjekt, ImageComboBoxItem>();

                    // Built from RpsTypObjekt's items, so for Soucasny there is no Vse_HwStruktura
                    // key; the values are distinct enum members, so Add does not meet a duplicate
                    // key.
                    foreach(ImageComboBoxItem item in this.RpsTypObjekt.Items)
                    {
                        this.typObjektItems.Add((PruchodPravoTypObjekt)item.Value,item);
                    }
                }

                return this.typObjektItems;
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public PruchodPravoControl()
        {
            InitializeComponent();

            // Both buttons are hidden at system level; bbiRealObjekt and bbiRealOblast stay in the
            // popup menu but are not shown.
            this.bbiRealObjekt.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.bbiRealOblast.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.Typ = PruchodPravoTyp.Podmineny;
            this.TypObjekt = PruchodPravoTypObjekt.Vse_HwStruktura;
            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            // Runs the EditAble setter, because the field starts false, and so applies the enabled
            // state to the bar once.
            this.EditAble = true;
        }

        /// <summary>
        /// lokalizuj
        /// </summary>
        private void Localize()
        {
            // The item count tells which set was built: three items include the all-objects entry,
            // two mean Typ was Soucasny when the repository was created.
            if(this.RpsTypObjekt.Items.Count == 3)
            {
                this.RpsTypObjekt.Items[0].Description = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse");
                this.RpsTypObjekt.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Workers).PresentCaption;
                this.RpsTypObjekt.Items[2].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Cars).PresentCaption;
            }
            else if(this.RpsTypObjekt.Items.Count == 2)
            {
                this.RpsTypObjekt.Items[0].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Workers).PresentCaption;
                this.RpsTypObjekt.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Cars).PresentCaption;
            }
            
            // Area types are always two items, HwStruktura first and SnimaceSkupiny second,
            // matching RpsTypOblast.
            this.RpsTypOblast.Items[0].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura).PresentCaption;
            this.RpsTypOblast.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SnimaceSkupiny).PresentCaption;
        }

        /// <summary>
        /// Do Comboboxu přidá položku.
        /// </summary>
        /// <param name="repositiory"></param>
        /// <param name="item"></param>
        private void AddComboItem(DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositiory,ImageComboBoxItem item)
        {
            // A linear scan, so filling a list of n rows costs about n squared comparisons.
            foreach(ImageComboBoxItem comboItem in repositiory.Items)
            {
                // Values are compared by their ToString text rather than by Equals, so two values
                // with equal text count as duplicates even if their types differ.
                if(comboItem.Value.ToString() == item.Value.ToString())
                    return;
            }

            // přidej položku
            repositiory.Items.Add(item);
        }

        /// <summary>
        /// Obnovuj enabled property buttonů.
        /// </summary>
        private void RefreshButtons()
        {
            // The remove button follows the selection; RowsToRemove decides its state.
            this.bbiRemove.SetEnabledSystem(this.RowsToRemove());
        }
                
        /// <summary>
        /// Existují řádky pro odstranění?
        /// </summary>
        /// <returns></returns>
        private bool RowsToRemove()
        {
            int[] rows = this.gdvPravoPruchod.GetSelectedRows();

            // An empty selection disables removal.
            if(rows.Length == 0)
                return false;

            foreach(int i in rows)
            {
                PruchodPravoItem row = (PruchodPravoItem)this.gdvPravoPruchod.GetRow(i);

                // One inherited row in the selection blocks removal of the whole selection; for
                // example rows 0 and 2 selected with row 2 inherited returns false.
                if(row.Inherited == true)
                    return false;
            }
            return true; 
      }
               
        /// <summary>
        /// Odstraní vybrané řádky.
        /// </summary>
        private void RowsRemove()
        {
            // ulož řádky
            int[] rows = this.gdvPravoPruchod.GetSelectedRows();
            // The row objects are collected first because row handles shift as soon as rows leave
            // the list, whereas objects stay valid for List.Remove.
            List<PruchodPravoItem> items = new List<PruchodPravoItem>();

            foreach(Int32 row in rows)
            {
                items.Add((PruchodPravoItem)this.gdvPravoPruchod.GetRow(row));
            }

            // odslekceuj
            this.gdvPravoPruchod.ClearSelection();

            // enumeruj
            foreach(var row in items)
            {
                // Removes from the same list the grid is bound to, so the grid only shows it after
                // RefreshData below.
                this.DataSource.Remove(row);
            }

            // refreshuj
            this.gdvPravoPruchod.RefreshData();
            // The selection was cleared above, so this disables the remove button.
            this.RefreshButtons();

            // datachange
            this.RaiseDataChangedEvent();
        }

        /// <summary>
        /// Přidá řádky (pokud již existují, jsou aktualizovány).
        /// </summary>
        private void RowsAdd(List<PruchodPravoItem> items)
        {
            // DataSource must already be set; the Where call on a null list throws.
            List<PruchodPravoItem> deleteRows = null;

            foreach(var item in items)
            {
                // Only non-inherited rows with the same IdObjekt and IdOblast count as a match;
                // inherited rows are never updated here.
                deleteRows = this.DataSource.Where(currentItem => ((currentItem.IdObjekt == item.IdObjekt) && ( currentItem.IdOblast == item.IdOblast)
                    && (currentItem.Inherited == false))).Select(currentItem => currentItem).ToList();

                // With exactly one match, its states and TypObjekt are updated in place (TypOblast
                // is not copied); for example an existing own row A-X with a new A-X row updates
                // the existing one, while an inherited A-X row leads to a second A-X row being
                // appended.
                if(deleteRows.Count == 1)
                {
                    deleteRows[0].StavObjekt = item.StavObjekt;
                    deleteRows[0].StavOblast = item.StavOblast;
                    deleteRows[0].TypObjekt = item.TypObjekt;
                }
                else
                {
                    // With no match, or with more than one, the dialog's item object itself is
                    // appended, and the combos get its names so the new IDs display.
                    this.DataSource.Add(item);

                    this.AddComboItem(this.RpsObjekt, new ImageComboBoxItem(item.NazevObjekt, item.IdObjekt, item.ImageIndexObjekt));
                    this.AddComboItem(this.RpsOblast, new ImageComboBoxItem(item.NazevOblast, item.IdOblast, item.ImageIndexOblast));
                }
            }

            // DataChanged is raised once per call, even when items is empty or only updates
            // happened.
            this.gdvPravoPruchod.RefreshData();
            this.RefreshButtons();

            // datachange
            this.RaiseDataChangedEvent();
        }

        /// <summary>
        /// Vyber data changed.
        /// </summary>
        private void RaiseDataChangedEvent()
        {
            // The null check avoids a NullReferenceException when nobody is subscribed.
            if(this.DataChanged != null)
                this.DataChanged(this,new EventArgs());
        }

        #region Events

        /// <summary>
        /// Inicializace comboboxy a controlu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PruchodPravoControl_Load(object sender, EventArgs e)
        {
            // editační controly atributů
            this.colStavObjekt.ColumnEdit = this.colStavOblast.ColumnEdit = this.RpsImageBoxPravo;
            // Reading the properties here creates the repositories lazily, so Typ must already be
            // final for RpsTypObjekt to hold the right items.
            this.colNazevObjekt.ColumnEdit = this.RpsObjekt;
            this.colNazevOblast.ColumnEdit = this.RpsOblast;
            this.colTypObjekt.ColumnEdit = this.RpsTypObjekt;
            this.colTypOblast.ColumnEdit = this.RpsTypOblast;

            // Runs after the repositories exist, because Localize indexes into their items.
            this.Localize();
        }

        /// <summary>
        /// Change datasource of controller.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PruchodPravoItem_ChangedData(BaseObject sender,BaseObjectPropertyChangedEventArgs e)
        {
            // Item-level edits are reported with this control as sender, the same as add and
            // remove.
            if(this.DataChanged != null)
                this.DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// Presentace popup menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdvPravoPruchod_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {           
            // zobrazit menu v tabulce prvého přístupu
            if(((DevExpress.XtraGrid.Views.Grid.GridView)sender).CalcHitInfo(e.Point).InRow)
            {
                // Shown only when the right-click lands on a row, at the current mouse position
                // rather than at e.Point.
                this.ppmPruchod.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Obnovuj buttony.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdvPravoPruchod_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection changes re-evaluate whether removal is allowed.
            this.RefreshButtons();
        }

        /// <summary>
        /// Dle stavu nalinkované položky zvol barvu aktivního editoru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdvPravoPruchod_ShownEditor(object sender, EventArgs e)
        {
            // Greys the editor of an inherited row to match the designer's format condition, which
            // paints rows whose Inherited equals true in Gainsboro.
            if(((PruchodPravoItem)this.gdvPravoPruchod.GetFocusedRow()).Inherited) this.gdvPravoPruchod.ActiveEditor.ForeColor = Color.Gainsboro;
        }

        /// <summary>
        /// Vykreslovaní buňky v sloupci názvu objektu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdvPravoPruchod_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Podmínka: Vykreslovat obrazek v sloupečku názvu podmínky
            if(this.TypObjekt != PruchodPravoTypObjekt.Vse_HwStruktura)
                return;

            // Podmínka: Sloupec s názvem objektu
            if(e.Column != this.colNazevObjekt)
                return;

            // Výsledek = Sestav sadu ikon
            PruchodPravoItem item = (PruchodPravoItem)this.gdvPravoPruchod.GetRow(e.RowHandle);
            // Only reached when TypObjekt is Vse_HwStruktura; a TypObjektPodmineni with no entry
            // in TypObjektItems throws KeyNotFoundException.
            ImageComboBoxItem itemPodmineni = this.TypObjektItems[item.TypObjektPodmineni];

            // SmallImages must be an ImageCollection here, or the cast throws; ImageIndexObjekt
            // must be a valid index into it.
            Image icon1 = ((DevExpress.Utils.ImageCollection)ResourceManager.ObjectRM.SmallImages).Images[item.ImageIndexObjekt];
            Image icon2 = ((DevExpress.Utils.ImageCollection)ResourceManager.ObjectRM.SmallImages).Images[itemPodmineni.ImageIndex];

            // The cell text gets the condition type's description in parentheses, for example
            // "Name (Workers caption)".
            string name = string.Format("{0} ({1})",e.DisplayText,itemPodmineni.Description);

            // Výsledky = Vylij pozadí buňky standartním způsobem
            e.Graphics.FillRectangle(e.Appearance.GetBackBrush(e.Cache),e.Bounds);

            // Výsledek = Nakresli ikony
            e.Graphics.DrawImage(icon1,e.Bounds.X,e.Bounds.Y,icon1.Width,icon1.Height);
            // Icons are laid out at fixed offsets: with Bounds.X 100 the first icon is drawn at
            // 100, the second at 116 and the text below at 135.
            e.Graphics.DrawImage(icon2,(e.Bounds.X + 16),e.Bounds.Y,icon2.Width,icon2.Height);

            // Výsledek = Vykresli text řádku
            e.Graphics.DrawString(name,e.Appearance.Font,e.Appearance.GetForeBrush(e.Cache),new Point(e.Bounds.X + 35,e.Bounds.Y));

            // Stav = Bunka nastavena
            e.Handled = true;
        }

        /// <summary>
        /// Obsluha událostí click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bar_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // přidej
            if(object.ReferenceEquals(e.Item, this.bbiAdd) == true)
            {
                // Reuses the single dialog instance; rows are merged only when the user confirms
                // with OK.
                if(this.DialogEdit.ShowDialog(this.FindForm()) == DialogResult.OK)
                    this.RowsAdd(this.DialogEdit.GetResultRows());
            }

            // odstrani
            if(object.ReferenceEquals(e.Item, this.bbiRemove) == true)
                this.RowsRemove();

            // prezentace skutecnoti
            if(object.ReferenceEquals(e.Item, this.bbiReal) == true)
            {
                // Accessing DialogEdit here creates the dialog if Add was never used; thanks to
                // the && the server group data is fetched only when the dialog has edit data.
                if(this.DialogEdit.EditDataSource != null && this.SkupinaSnimacuHwStrukturaData != null)
                {
                    // Without a ParentRecord the result dialog receives an empty description.
                    new frmDialogPravoPruchodResult(this.DataSource, this.DialogEdit.EditDataSource,
                                                    this.SkupinaSnimacuHwStrukturaData,this.Typ,
                                                        this.ParentRecord == null ? string.Empty : this.ParentRecord.GetDescription()).ShowDialog(this.FindForm());
                }
            }
        }
        #endregion
    }
}
