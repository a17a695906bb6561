/*
 * Edits object access rights in two tabs: a tree of ObjektPravoItem records with one image-cycling
 * column per right type, and a grid of ObjektPravoPodminkaItem conditions whose text is edited in
 * a FilterControl. Assigning DataSource binds both views, subscribes to each item's ChangedData
 * and raises DataChanged whenever a right or a condition changes. The option columns, context menu
 * and image editors are built lazily from objektPravoTypes, then attached and captioned in the
 * Load handler, so their order and captions follow that list. Focus in the condition grid drives
 * the filter editor: moving focus loads the row's condition into fctFilter, and editing the filter
 * writes it back into the focused item.
 */
namespace BRILAVIO.BriroVio.Client.BaseWin
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Data;
    using DevExpress.XtraTreeList.Nodes;
    using BRILAVIO.BriroVio.Client.Base;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;


    public partial class ObjektPravoControl : UserControl
    {
        /// <summary>
        /// Re-entry guard for ObjektPravoItem_ChangedData: while true, change notifications raised
        /// during downward propagation are ignored, so one edit causes one propagation pass and one
        /// DataChanged.
        /// </summary>
        bool groupEdit = false;
        /// <summary>
        /// Data record of the tree node under the cursor when the context menu last opened;
        /// assigned in popupMenuObjekty_Popup.
        /// </summary>
        ObjektPravoItem pumLastItem;

        /// <summary>
        /// The order of this list sets the order of the menu entries and the VisibleIndex of the
        /// option columns. All comes first and gets no column.
        /// </summary>
        private List<ObjektPravoType> objektPravoTypes = new List<ObjektPravoType>
        {
            ObjektPravoType.All,
            ObjektPravoType.Show,
            ObjektPravoType.New,
            ObjektPravoType.Edit,
            ObjektPravoType.Delete,
            ObjektPravoType.EditStructure,
            ObjektPravoType.EditAccess,
            ObjektPravoType.WatchData
        };
        /// <summary>
        /// Lazily created menu parts; the matching properties build them on first read and register
        /// their items with barManager.
        /// </summary>
        private PopupMenu popupMenuObjekty;
        private BarSubItem popupMenuItemAdd;
        private BarSubItem popupMenuItemRemove;
        private ObjektPravo dataSource;
        private bool editable;
        /// <summary>
        /// Backing delegates for the DataChanged and RealOptionsButtonClick events, invoked by
        /// ThrowDataChangedEvent and bbiRealOptions_ItemClick.
        /// </summary>
        private EventHandler dataChanged;
        private EventHandler realOptionsButtonClick;
        /// <summary>
        /// Option columns, one per entry of objektPravoTypes except All, created once and attached
        /// to the views in the Load handler.
        /// </summary>
        private List<TreeListColumn> optionTreeColumns;
        private List<GridColumn> optionGridColumns;
        private PravoObjektType pravoObjektType;
        /// <summary>
        /// Grid controls that are never placed on the form; they serve only as the field source for
        /// fctFilter, one per PravoObjektType value, each built on first use.
        /// </summary>
        private GridControl filterSourceControlOsoba;
        private GridControl filterSourceControlVozidlo;
        private BindingSource bindingSourceFilter;
        private RepositoryItemImageComboBox rpsImageBoxPravoTree;
        private RepositoryItemImageComboBox rpsImageBoxPravoGrid;

        public event EventHandler DataChanged
        {
            // Synchronized makes add and remove lock on the control instance, so two subscriptions
            // made at the same time cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dataChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dataChanged -= value;
            }
        }

        public event EventHandler RealOptionsButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.realOptionsButtonClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.realOptionsButtonClick -= value;
            }
        }

        /// <summary>
        /// Submenu built on first read: one BarButtonObjektPravoItem per entry of objektPravoTypes,
        /// in list order, each registered in barManager.Items and wired to PopupMenuItem_ItemClick.
        /// Localize and PopupMenuObjekty both read it, and whichever runs first builds it.
        /// </summary>
        private BarSubItem PopupMenuItemAdd
        {
            get
            {
                if (this.popupMenuItemAdd == null)
                {
                    this.popupMenuItemAdd = new BarSubItem();
                    this.popupMenuItemAdd.Id = this.barManager.GetNewItemId();
                    this.barManager.Items.AddRange(new BarItem[] { this.popupMenuItemAdd });
                    
                    BarButtonObjektPravoItem item;

                    foreach (ObjektPravoType objektPravoType in this.objektPravoTypes)
                    {
                        // Each button carries its right type, which Localize later uses to look up
                        // its caption.
                        item = new BarButtonObjektPravoItem(objektPravoType, ObjektPravoOperation.Add);
                        item.Id = this.barManager.GetNewItemId();
                        item.ItemClick += new ItemClickEventHandler(this.PopupMenuItem_ItemClick);

                        this.barManager.Items.Add(item);

                        // BeginGroup on Show puts a separator between the All entry
                        // and the individual rights. Ids come from GetNewItemId so they do not
                        // collide with the designer's item ids.
                        this.popupMenuItemAdd.AddItem(item).BeginGroup = objektPravoType == ObjektPravoType.Show;
                    }
                }
                return this.popupMenuItemAdd;
            }
        }

        /// <summary>
        /// Built the same way as PopupMenuItemAdd with its own eight buttons, so the two submenus
        /// never share BarItem instances.
        /// </summary>
        private BarSubItem PopupMenuItemRemove
        {
            get
            {
                if (this.popupMenuItemRemove == null)
                {
                    this.popupMenuItemRemove = new BarSubItem();
                    this.popupMenuItemRemove.Id = this.barManager.GetNewItemId();
                    this.barManager.Items.AddRange(new BarItem[] { this.popupMenuItemRemove });
                    
                    BarButtonObjektPravoItem item;

                    foreach (ObjektPravoType objektPravoType in this.objektPravoTypes)
                    {
                        item = new BarButtonObjektPravoItem(objektPravoType, ObjektPravoOperation.Add);
                        item.Id = this.barManager.GetNewItemId();
                        item.ItemClick += new ItemClickEventHandler(this.PopupMenuItem_ItemClick);

                        this.barManager.Items.Add(item);

                        this.popupMenuItemRemove.AddItem(item).BeginGroup = objektPravoType == ObjektPravoType.Show;
                    }
                }
                return this.popupMenuItemRemove;
            }
        }

        /// <summary>
        /// Context menu for the tree, created on the first right-click over a node; reading
        /// PopupMenuItemAdd and PopupMenuItemRemove here forces both submenus to exist before they
        /// are linked.
        /// </summary>
        private PopupMenu PopupMenuObjekty
        {
            get
            {
                if (this.popupMenuObjekty == null)
                {
                    this.popupMenuObjekty = new PopupMenu();
                    this.popupMenuObjekty.Manager = this.barManager;
                    // The Popup handler records which tree record the menu was opened on.
                    this.popupMenuObjekty.Popup += new EventHandler(this.popupMenuObjekty_Popup);
                    this.popupMenuObjekty.LinksPersistInfo.AddRange(
                        new LinkPersistInfo[] 
                        { 
                            new LinkPersistInfo(this.PopupMenuItemAdd),
                            new LinkPersistInfo(this.PopupMenuItemRemove)
                        }
                    );
                }
                return this.popupMenuObjekty;
            }
        }

        /// <summary>
        /// Shared in-place editor for every tree option column. Values 0 to 3 each show the
        /// RightImages image with the same index; with CycleOnSingleClick and no drop-down, a click
        /// steps to the next value in the item list instead of opening a list.
        /// </summary>
        private RepositoryItemImageComboBox RpsImageBoxPravoTree
        {
            get
            {
                if (this.rpsImageBoxPravoTree == null)
                {
                    this.rpsImageBoxPravoTree = new RepositoryItemImageComboBox();
                    this.rpsImageBoxPravoTree.AutoHeight = false;
                    this.rpsImageBoxPravoTree.CycleOnDblClick = false;
                    this.rpsImageBoxPravoTree.CycleOnSingleClick = true;
                    this.rpsImageBoxPravoTree.GlyphAlignment = HorzAlignment.Center;
                    this.rpsImageBoxPravoTree.Items.AddRange(
                        new ImageComboBoxItem[] 
                        {
                            new ImageComboBoxItem("_", 0, 0),
                            new ImageComboBoxItem("_", 1, 1),
                            new ImageComboBoxItem("_", 2, 2),
                            new ImageComboBoxItem("_", 3, 3)
                        }
                    );

                    this.rpsImageBoxPravoTree.ShowDropDown = ShowDropDown.Never;
                    this.rpsImageBoxPravoTree.SmallImages = ResourceManager.ObjectRM.RightImages;
                    // Clearing Buttons removes the drop-down button, so the cell shows only the
                    // glyph.
                    this.rpsImageBoxPravoTree.Buttons.Clear();
                    this.rpsImageBoxPravoTree.EditValueChanged += new EventHandler(this.rpsImageBoxPravo_EditValueChanged);
                }
                return this.rpsImageBoxPravoTree;
            }
        }

        /// <summary>
        /// Grid counterpart of RpsImageBoxPravoTree with only two values, false and true, shown as
        /// images 0 and 1; the grid option columns hold Boolean values while the tree columns hold
        /// integers.
        /// </summary>
        private RepositoryItemImageComboBox RpsImageBoxPravoGrid
        {
            get
            {
                if (this.rpsImageBoxPravoGrid == null)
                {
                    this.rpsImageBoxPravoGrid = new RepositoryItemImageComboBox();
                    this.rpsImageBoxPravoGrid.AutoHeight = false;
                    this.rpsImageBoxPravoGrid.CycleOnDblClick = false;
                    this.rpsImageBoxPravoGrid.CycleOnSingleClick = true;
                    this.rpsImageBoxPravoGrid.GlyphAlignment = HorzAlignment.Center;
                    this.rpsImageBoxPravoGrid.Items.AddRange(
                        new ImageComboBoxItem[] 
                        {
                             new ImageComboBoxItem("_", false, 0),
                             new ImageComboBoxItem("_", true, 1)
                        }
                    );
                    this.rpsImageBoxPravoGrid.ShowDropDown = ShowDropDown.Never;
                    this.rpsImageBoxPravoGrid.SmallImages = ResourceManager.ObjectRM.RightImages;
                    this.rpsImageBoxPravoGrid.Buttons.Clear();
                    // Both editors share one handler, which posts the value into whichever view is
                    // editing.
                    this.rpsImageBoxPravoGrid.EditValueChanged += new EventHandler(this.rpsImageBoxPravo_EditValueChanged);
                }
                return this.rpsImageBoxPravoGrid;
            }
        }

        /// <summary>
        /// Builds seven columns on first read, skipping All. Each column keeps its ObjektPravoType
        /// in Tag; Localize reads it for the caption, and trlPravoObjekt_ShownEditor reads it from
        /// the focused column to look up the parent's option.
        /// </summary>
        private List<TreeListColumn> OptionTreeColumns
        {
            get
            {
                if (this.optionTreeColumns == null)
                {
                    this.optionTreeColumns = new List<TreeListColumn>();
                    TreeListColumn c = null;

                    foreach (ObjektPravoType objektPravoType in this.objektPravoTypes)
                    {
                        if (objektPravoType != ObjektPravoType.All)
                        {
                            c = new TreeListColumn();
                            c.ColumnEdit = this.RpsImageBoxPravoTree;
                            c.FieldName = string.Format("Option{0}", objektPravoType.ToString());
                            c.Name = string.Format("colDirect{0}", c.FieldName);
                            // Integer matches the 0 to 3 values offered by RpsImageBoxPravoTree.
                            c.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
                            // The index comes from objektPravoTypes, so All's index 0 is
                            // skipped and the options take 1 to 7, next to the Nazev column.
                            // FieldName follows "Option" + enum name, for example
                            // "OptionShow".
                            c.VisibleIndex = this.objektPravoTypes.IndexOf(objektPravoType);
                            c.Width = 50;
                            c.OptionsColumn.AllowSort = false;
                            c.Tag = objektPravoType;

                            this.optionTreeColumns.Add(c);
                        }
                    }
                }
                return this.optionTreeColumns;
            }
        }

        /// <summary>
        /// Same layout as OptionTreeColumns for the condition grid: columns named
        /// colFilterOptionShow and so on, Boolean, at VisibleIndex 1 to 7 after colPodminka.
        /// </summary>
        private List<GridColumn> OptionGridColumns
        {
            get
            {
                if (this.optionGridColumns == null)
                {
                    this.optionGridColumns = new List<GridColumn>();
                    GridColumn c = null;

                    foreach (ObjektPravoType objektPravoType in this.objektPravoTypes)
                    {
                        if (objektPravoType != ObjektPravoType.All)
                        {
                            c = new GridColumn();
                            c.ColumnEdit = this.RpsImageBoxPravoGrid;
                            c.FieldName = string.Format("Option{0}", objektPravoType.ToString());
                            c.Name = string.Format("colFilter{0}", c.FieldName);
                            c.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                            c.VisibleIndex = this.objektPravoTypes.IndexOf(objektPravoType);
                            c.Width = 50;
                            c.OptionsColumn.AllowSort = DefaultBoolean.False;
                            c.Tag = (ObjektPravoType)objektPravoType;

                            this.optionGridColumns.Add(c);
                        }
                    }
                }
                return this.optionGridColumns;
            }
        }


        /// <summary>
        /// Turns editing on or off for both views and the filter editor together; assigning the
        /// current value does nothing. RefreshControlFilter also sets fctFilter.Enabled from grid
        /// focus, so whichever of the two runs later decides its state.
        /// </summary>
        public bool EditAble
        {
            get
            {
                return this.editable;
            }
            set
            {
                if (value == this.editable)
                {
                    return;
                }

                this.editable = value;

                this.trlPravoObjektDirect.OptionsBehavior.Editable = value;
                this.gdvPravoObjektFilter.OptionsBehavior.Editable = value;
        
                this.fctFilter.Enabled = value;
            }
        }

        /// <summary>
        /// Setting a new object subscribes to ChangedData on every direct and filter item, rebinds
        /// the tree and the grid, and then syncs node names, toolbar state and the filter text.
        /// </summary>
        public ObjektPravo DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                // Assigning the object already held returns before any rebinding or subscription,
                // so handlers are not attached to its items a second time.
                if (this.dataSource == value)
                {
                    return;
                }

                this.dataSource = value;

                foreach (ObjektPravoItem o in value.DirectOptions)
                {
                    // Direct items go to ObjektPravoItem_ChangedData, which propagates down the
                    // tree; condition items only raise DataChanged.
                    o.ChangedData += new BaseObjectPropertyChangeEvent(this.ObjektPravoItem_ChangedData);
                }

                foreach (ObjektPravoPodminkaItem o in value.FilterOptions)
                {
                    o.ChangedData += new BaseObjectPropertyChangeEvent(this.ObjektPravoPodminkaItem_ChangedData);
                }

                this.trlPravoObjektDirect.DataMember = null;
                this.trlPravoObjektDirect.DataSource = value.DirectOptions;
                // ForceInitialize builds the nodes at once, so ExpandAll and the FindNodeByKeyID
                // calls in SetNodeText can find them.
                this.trlPravoObjektDirect.ForceInitialize();
                this.trlPravoObjektDirect.ExpandAll();

                this.gdcPravoObjektFilter.DataMember = null;
                // Reading BindingSourceFilter creates it on first use and attaches it to the grid,
                // so the grid is bound through it rather than directly to FilterOptions.
                this.BindingSourceFilter.DataSource = value.FilterOptions;
                this.BindingSourceFilter.ResetBindings(false);

                // SetNodeText has to run after the tree is bound. It writes each item's Nazev
                // into that item's node by IdRecord.
                SetNodeText();

                // With the new rows bound, these refresh the toolbar state and load the focused
                // row's condition into fctFilter, or an empty string when no row is focused.
                RefreshControlFilter();
                RefreshFilterCondition();
            }
        }

        /// <summary>
        /// Writes each direct option's Nazev into its tree node, located by IdRecord, which is the
        /// tree's key field; does nothing before a DataSource is set.
        /// </summary>
        private void SetNodeText()
        {
            if (this.DataSource == null)
            {
                return;
            }

            TreeListNode tln = null;
            foreach (ObjektPravoItem directOption in this.DataSource.DirectOptions)
            {
                tln = this.trlPravoObjektDirect.FindNodeByKeyID(directOption.IdRecord);
                tln.SetValue("Nazev", directOption.Nazev);
            }
        }

        /// <summary>
        /// Selects which hidden grid supplies fctFilter's fields; a change is applied at once if
        /// the control has been created, otherwise in the Load handler.
        /// </summary>
        public PravoObjektType PravoObjektType
        {
            get
            {
                return this.pravoObjektType;
            }
            set
            {
                if (this.pravoObjektType == value)
                {
                    return;
                }

                this.pravoObjektType = value;

                SetFilterSourceControl();
            }
        }

        /// <summary>
        /// Builds a GridControl whose view only describes columns, so fctFilter can offer them as
        /// filter fields. Columns come from the items of the Personal agenda that are columns,
        /// shown in the present list and have no UserColumnDefinition.
        /// </summary>
        private GridControl FilterSourceControlOsoba
        {
            get
            {
                if (this.filterSourceControlOsoba == null)
                {
                    this.filterSourceControlOsoba = new GridControl();
                    GridView gridView = new GridView();
                    
                    this.filterSourceControlOsoba.ViewCollection.Clear();
                    this.filterSourceControlOsoba.ViewCollection.Add(gridView);
                    this.filterSourceControlOsoba.MainView = gridView;

                    List<AgendaPrvekItem> items = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Personal).GetItems(false);

                    if (items != null)
                    {
                        items = items.Where
                        (foundItem => foundItem.IsColumn && foundItem.ShowInPresentList == true && foundItem.UserColumnDefinition == null).ToList();
                    }

                    ListControlGridColumn c;
                    foreach (AgendaPrvekItem item in items)
                    {
                        // Each column copies caption, tooltip, order, sort, filter, grouping and
                        // display format from its agenda item and is made read-only.
                        c = new ListControlGridColumn(item);
                        c.Name = item.Alias;
                        c.Caption = item.GetCaption();
                        c.ToolTip = item.GetToolTip();
                        c.VisibleIndex = item.VisibleIndex;
                        c.SortIndex = item.SortIndex;
                        c.SortOrder = (ColumnSortOrder)item.SortOrder;
                        c.FieldName = item.Alias;
                        c.UnboundType = (DevExpress.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
                        c.OptionsColumn.AllowSort = item.AllowSort() ? DefaultBoolean.True : DefaultBoolean.False;
                        c.OptionsColumn.AllowIncrementalSearch = item.AllowFilter();
                        c.OptionsFilter.AllowAutoFilter = item.AllowFilter();
                        c.OptionsFilter.AllowFilter = item.AllowFilter();
                        c.OptionsColumn.AllowEdit = false;
                        c.OptionsColumn.ReadOnly = true;
                        c.OptionsColumn.AllowGroup = item.AllowGroup() ? DefaultBoolean.True : DefaultBoolean.False;
                        c.ColumnEdit = item.ColumnEdit();
                        if (item.Format() != null)
                        {
                            c.DisplayFormat.FormatString = item.Format().FormatString;
                            c.DisplayFormat.FormatType = item.Format().FormatType;
                        }

                        gridView.Columns.Add(c);
                    }                  
                }

                return this.filterSourceControlOsoba;
            }
        }

        /// <summary>
        /// Same construction as FilterSourceControlOsoba, but reading the items of the Vozidla
        /// agenda.
        /// </summary>
        private GridControl FilterSourceControlVozidlo
        {
            get
            {
                if (this.filterSourceControlVozidlo == null)
                {
                    this.filterSourceControlVozidlo = new GridControl();
                    GridView gridView = new GridView();
                    
                    this.filterSourceControlVozidlo.ViewCollection.Clear();
                    this.filterSourceControlVozidlo.ViewCollection.Add(gridView);
                    this.filterSourceControlVozidlo.MainView = gridView;

                    List<AgendaPrvekItem> items = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidla).GetItems(false);

                    if (items != null)
                    {
                        items = items.Where
                        (foundItem => foundItem.IsColumn && foundItem.ShowInPresentList == true && foundItem.UserColumnDefinition == null).ToList();
                    }

                    ListControlGridColumn c;
                    foreach (AgendaPrvekItem item in items)
                    {
                        c = new ListControlGridColumn(item);
                        c.Name = item.Alias;
                        c.Caption = item.GetCaption();
                        c.ToolTip = item.GetToolTip();
                        c.VisibleIndex = item.VisibleIndex;
                        c.SortIndex = item.SortIndex;
                        c.SortOrder = (ColumnSortOrder)item.SortOrder;
                        c.FieldName = item.Alias;
                        c.UnboundType = (DevExpress.Data.UnboundColumnType)TypeConvert.GridTypes[item.Type.Value];
                        c.OptionsColumn.AllowSort = item.AllowSort() ? DefaultBoolean.True : DefaultBoolean.False;
                        c.OptionsColumn.AllowIncrementalSearch = item.AllowFilter();
                        c.OptionsFilter.AllowAutoFilter = item.AllowFilter();
                        c.OptionsFilter.AllowFilter = item.AllowFilter();
                        c.OptionsColumn.AllowEdit = false;
                        c.OptionsColumn.ReadOnly = true;
                        c.OptionsColumn.AllowGroup = item.AllowGroup() ? DefaultBoolean.True : DefaultBoolean.False;
                        c.ColumnEdit = item.ColumnEdit();
                        if (item.Format() != null)
                        {
                            c.DisplayFormat.FormatString = item.Format().FormatString;
                            c.DisplayFormat.FormatType = item.Format().FormatType;
                        }

                        gridView.Columns.Add(c);
                    }                  
                }

                return this.filterSourceControlVozidlo;
            }
        }

        /// <summary>
        /// Created on first read and bound to gdcPravoObjektFilter at that moment, so any code path
        /// that touches it, including the DataSource setter and the toolbar handlers, leaves the
        /// grid wired to it.
        /// </summary>
        public BindingSource BindingSourceFilter
        {
            get
            {
                if (this.bindingSourceFilter == null)
                {
                    this.bindingSourceFilter = new BindingSource();
                    this.gdcPravoObjektFilter.DataSource = this.bindingSourceFilter;
                }
                return this.bindingSourceFilter;
            }
        }

        /// <summary>
        /// After the designer layout, sets the tree up as a self-referencing list: IdRecord is the
        /// key, IdParent points to the parent, and records whose IdParent matches RootValue null
        /// become roots.
        /// </summary>
        public ObjektPravoControl()
        {
            this.InitializeComponent();

            this.trlPravoObjektDirect.SelectImageList = ResourceManager.ObjectRM.SmallImages;
            this.trlPravoObjektDirect.KeyFieldName = "IdRecord";
            this.trlPravoObjektDirect.ParentFieldName = "IdParent";
            this.trlPravoObjektDirect.RootValue = null;

            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            
            // The editable field starts false, so this assignment passes the setter's equality
            // check and turns on editing in the tree, the grid and the filter editor.
            this.EditAble = true;
        }

        /// <summary>
        /// Raises DataChanged with empty EventArgs when at least one handler is attached.
        /// </summary>
        private void ThrowDataChangedEvent()
        {
            if (this.dataChanged != null)
            {
                this.dataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sets captions from ResourceManager.ObjectRM. Each right type uses the key
        /// Base_ObjektPravoControl_PopupMenuItem_ followed by its enum name, for example
        /// Base_ObjektPravoControl_PopupMenuItem_Show for Show; when GetString returns null the
        /// enum name itself is shown. One key labels the menu buttons and both option columns of
        /// that type. Reading the lazy properties here builds the menus and columns if they do not
        /// exist yet.
        /// </summary>
        private void Localize()
        {
            this.PopupMenuItemAdd.Caption = ResourceManager.ObjectRM.GetString("Base_ObjektPravoControl_PopupMenuItem_Add");
            this.PopupMenuItemRemove.Caption = ResourceManager.ObjectRM.GetString("Base_ObjektPravoControl_PopupMenuItem_Remove");

            BarButtonObjektPravoItem item = null;
            string name = null;
            // Only links whose item is a BarButtonObjektPravoItem are captioned; any other link
            // keeps its caption.
            foreach (BarItemLink link in this.PopupMenuItemAdd.ItemLinks)
            {
                if (link.Item is BarButtonObjektPravoItem)
                {
                    item = (BarButtonObjektPravoItem)link.Item;
                    name = string.Format("Base_ObjektPravoControl_PopupMenuItem_{0}", item.ObjektPravoType.ToString());
                    name = ResourceManager.ObjectRM.GetString(name);
                    if (name == null)
                    {
                        item.Caption = item.ObjektPravoType.ToString();
                    }
                    else
                    {
                        item.Caption = name;
                    }
                }
            }

            foreach (BarItemLink link in this.PopupMenuItemRemove.ItemLinks)
            {
                if (link.Item is BarButtonObjektPravoItem)
                {
                    item = (BarButtonObjektPravoItem)link.Item;
                    name = string.Format("Base_ObjektPravoControl_PopupMenuItem_{0}", item.ObjektPravoType.ToString());
                    name = ResourceManager.ObjectRM.GetString(name);
                    if (name == null)
                    {
                        item.Caption = item.ObjektPravoType.ToString();
                    }
                    else
                    {
                        item.Caption = name;
                    }
                }
            }

            // Columns carry their right type in Tag, set when OptionTreeColumns built them.
            foreach (TreeListColumn c in this.OptionTreeColumns)
            {
                name = string.Format("Base_ObjektPravoControl_PopupMenuItem_{0}", ((ObjektPravoType)c.Tag).ToString());
                name = ResourceManager.ObjectRM.GetString(name);
                if (name == null)
                {
                    c.Caption = ((ObjektPravoType)c.Tag).ToString();
                }
                else
                {
                    c.Caption = name;
                }
            }

            foreach (GridColumn c in this.OptionGridColumns)
            {
                name = string.Format("Base_ObjektPravoControl_PopupMenuItem_{0}", ((ObjektPravoType)c.Tag).ToString());
                name = ResourceManager.ObjectRM.GetString(name);
                if (name == null)
                {
                    c.Caption = ((ObjektPravoType)c.Tag).ToString();
                }
                else
                {
                    c.Caption = name;
                }
            }
        }

        /// <summary>
        /// Shows or hides the top bar holding bbiRealOptions, which the designer leaves hidden; its
        /// click is passed on as RealOptionsButtonClick.
        /// </summary>
        public void SetRealPravoButtonVisibility(bool visible)
        {
            this.bar.Visible = visible;   
        }

        /// <summary>
        /// Pushes a node's rights down the tree: each child applies SetByParent with the parent's
        /// record, and only when that returns true does the walk go on into that child's own
        /// children. Where SetByParent returns false, the descendants of that child are not
        /// visited.
        /// </summary>
        private void SetPravoNode(TreeListNode node)
        {
            ObjektPravoItem nodeValue = (ObjektPravoItem)this.trlPravoObjektDirect.GetDataRecordByNode(node);
            ObjektPravoItem subNodeValue = null;

            foreach (TreeListNode subNode in node.Nodes)
            {
                subNodeValue = (ObjektPravoItem)this.trlPravoObjektDirect.GetDataRecordByNode(subNode);
                if (subNodeValue.SetByParent(nodeValue))
                { 
                    SetPravoNode(subNode);
                }
            }
        }

        /// <summary>
        /// Maps a right type to the matching option value of an item. All and any unlisted
        /// type return -1.
        /// </summary>
        private int GetOptionValue(ObjektPravoItem item, ObjektPravoType objektPravoType)
        {
            int result = -1;

            switch (objektPravoType)
            {
                case ObjektPravoType.Show :
                    result = item.OptionShow;
                    break;
                case ObjektPravoType.New:
                    result = item.OptionNew;
                    break;
                case ObjektPravoType.Edit:
                    result = item.OptionEdit;
                    break;
                case ObjektPravoType.Delete:
                    result = item.OptionDelete;
                    break;
                case ObjektPravoType.EditStructure:
                    result = item.OptionEditStructure;
                    break;
                case ObjektPravoType.EditAccess:
                    result = item.OptionEditAccess;
                    break;
                case ObjektPravoType.WatchData:
                    result = item.OptionWatchData;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Assigns the matching hidden grid to fctFilter.SourceControl. It does nothing until the
        /// control has been created, and PravoObjektType values other than Osoba and Vozidlo leave
        /// the current source unchanged.
        /// </summary>
        private void SetFilterSourceControl()
        {
            if (!this.Created)
            {
                return;
            }

            switch (this.PravoObjektType)
            {
                case PravoObjektType.Osoba:
                    this.fctFilter.SourceControl = this.FilterSourceControlOsoba;
                    break;
                case PravoObjektType.Vozidlo:
                    this.fctFilter.SourceControl = this.FilterSourceControlVozidlo;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables the condition toolbar from the grid state. New needs fewer than 10 rows; Copy
        /// needs that and a focused row; Delete and the filter editor need a focused row. For
        /// example, with 10 rows and one focused, New and Copy are off while Delete and fctFilter
        /// stay on; with 3 rows and none focused, only New is on.
        /// </summary>
        private void RefreshControlFilter()
        {
            // A negative handle means no data row is focused, as in an empty grid.
            bool controlsEnabled = this.gdvPravoObjektFilter.FocusedRowHandle >= 0;

            this.bbiNew.Enabled = this.gdvPravoObjektFilter.RowCount < 10;
            this.bbiCopy.Enabled = this.gdvPravoObjektFilter.RowCount < 10 && controlsEnabled;
            this.bbiDel.Enabled = controlsEnabled;
            this.fctFilter.Enabled = controlsEnabled;
        }

        /// <summary>
        /// Copies the filter editor's text into the focused condition item, then ResetBindings
        /// repaints the grid so colPodminka shows the new text; with no focused row the edit is not
        /// stored anywhere.
        /// </summary>
        private void RefreshGridCondition()
        {
            if (this.gdvPravoObjektFilter.FocusedRowHandle < 0)
            {
                return;
            }

            ((ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow()).Podminka = this.fctFilter.FilterString;

            this.BindingSourceFilter.ResetBindings(false);
        }

        /// <summary>
        /// Reverse direction of RefreshGridCondition: loads the focused item's Podminka into
        /// fctFilter, or clears the editor when no row is focused.
        /// </summary>
        private void RefreshFilterCondition()
        {
            if (this.gdvPravoObjektFilter.FocusedRowHandle < 0)
            {
                this.fctFilter.FilterString = string.Empty;
                return;
            }

            this.fctFilter.FilterString = ((ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow()).Podminka;            
        }

        /// <summary>
        /// Attaches the option columns once. Before the first Load the tree has only colNazev, and
        /// 1 is less than 7 + 1; after the seven options are added it has 8 columns, so a later
        /// Load skips this block. The grid check works the same way with colPodminka.
        /// </summary>
        private void ObjektPravoControl_Load(object sender, EventArgs e)
        {
            if (this.trlPravoObjektDirect.Columns.Count < this.OptionTreeColumns.Count + 1)
            {
                foreach (TreeListColumn c in this.OptionTreeColumns)
                {
                    this.trlPravoObjektDirect.Columns.AddRange(new TreeListColumn[] { c });
                }
            }

            if (this.gdvPravoObjektFilter.Columns.Count < this.OptionGridColumns.Count + 1)
            {
                foreach (GridColumn c in this.OptionGridColumns)
                {
                    this.gdvPravoObjektFilter.Columns.AddRange(new GridColumn[] { c });
                }
            }

            // Captions are set after the columns are attached, and the filter source comes last
            // because SetFilterSourceControl does nothing until the control is created.
            this.Localize();     
       
            this.SetFilterSourceControl();
        }

        /// <summary>
        /// Forwards the toolbar click to RealOptionsButtonClick subscribers, passing the original
        /// ItemClickEventArgs.
        /// </summary>
        private void bbiRealOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.realOptionsButtonClick != null)
            {
                this.realOptionsButtonClick(this, e);
            }
        }

        /// <summary>
        /// PostEditor commits the edited value to the bound item at once, so a single click that
        /// cycles the image updates the record without waiting for focus to leave the cell. It is
        /// called on both views because the handler does not tell which editor fired.
        /// </summary>
        private void rpsImageBoxPravo_EditValueChanged(object sender, EventArgs e)
        {
            this.trlPravoObjektDirect.PostEditor();
            this.gdvPravoObjektFilter.PostEditor();
        }

        private void PopupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Converts the current mouse position to tree coordinates, finds the node there and keeps
        /// its data record in pumLastItem.
        /// </summary>
        private void popupMenuObjekty_Popup(object sender, EventArgs e)
        {
            TreeListHitInfo hitInfo = this.trlPravoObjektDirect.CalcHitInfo(this.trlPravoObjektDirect.PointToClient(MousePosition));
            this.pumLastItem = (ObjektPravoItem)this.trlPravoObjektDirect.GetDataRecordByNode(hitInfo.Node);
        }

        /// <summary>
        /// Opens the context menu only while editing is enabled, for the right button, and when the
        /// click lands on a node; clicks on empty space do nothing.
        /// </summary>
        private void trlPravoObjekt_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.editable)
            {
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                return;
            }


            if (((TreeList)sender).CalcHitInfo(e.Location).Node != null)
            {
                this.PopupMenuObjekty.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Trims the choices of the editor just opened on a tree option cell. Root nodes lose the
        /// entries at positions 2 and 3, leaving values 0 and 1, because the second RemoveAt runs
        /// on the already shortened list. Child nodes lose one entry, chosen from the parent's
        /// option for this column's right type.
        /// </summary>
        private void trlPravoObjekt_ShownEditor(object sender, EventArgs e)
        {
            TreeListNode focusedNode = this.trlPravoObjektDirect.FocusedNode;
            ObjektPravoItem item = this.trlPravoObjektDirect.GetNodeRecord<ObjektPravoItem>(focusedNode);
            ImageComboBoxEdit cbx = ((ImageComboBoxEdit)((TreeList)sender).ActiveEditor);

            if (this.trlPravoObjektDirect.FocusedNode.ParentNode == null)
            {
                cbx.Properties.Items.RemoveAt(2);
                cbx.Properties.Items.RemoveAt(2);
                return;
            }

            ObjektPravoItem value = this.trlPravoObjektDirect.GetNodeRecord<ObjektPravoItem>(this.trlPravoObjektDirect.FocusedNode.ParentNode);
            // The focused column's Tag gives the right type, and GetOptionValue returns the
            // parent's value for it.
            int valueOption = GetOptionValue(value, (ObjektPravoType)this.trlPravoObjektDirect.FocusedColumn.Tag);
            
            // Values 2 and 3 fold onto 0 and 1. A result of 0 removes position 3 and any other
            // result removes position 2: a parent value of 2 becomes 0 and drops position 3, while
            // a parent value of 3 becomes 1 and drops position 2.
            if (valueOption > 1)
            {
                valueOption = valueOption - 2;
            }

            cbx.Properties.Items.RemoveAt(valueOption == 0 ? 3 : 2);            
        }

        /// <summary>
        /// Runs whenever a direct option changes: propagates the focused node's rights through its
        /// subtree inside BeginUpdate and EndUpdate so the tree repaints once, shows a wait cursor
        /// meanwhile, and then raises DataChanged.
        /// </summary>
        private void ObjektPravoItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            if (this.groupEdit)
            {
                return;
            }

            // Set before propagation, so any ChangedData raised by child items during SetPravoNode
            // returns at the check above instead of starting a nested pass.
            this.groupEdit = true;

            Cursor.Current = Cursors.WaitCursor;
            this.trlPravoObjektDirect.BeginUpdate();

            SetPravoNode(this.trlPravoObjektDirect.FocusedNode);
            this.trlPravoObjektDirect.EndUpdate();
            this.groupEdit = false;

            this.ThrowDataChangedEvent();           
        }

        /// <summary>
        /// Adds an empty condition with a fresh Guid and focuses it. The row handle is looked up
        /// from the item's index in the binding source, since grid handles and list positions need
        /// not match.
        /// </summary>
        private void bbiNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            ObjektPravoPodminkaItem item = new ObjektPravoPodminkaItem(Guid.NewGuid());
            item.Podminka = string.Empty;

            // ResetBindings(false) makes the grid reload the list, so the new row has a handle
            // before it is focused.
            this.BindingSourceFilter.Add(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.gdvPravoObjektFilter.SetFocusedRecordHandle(this.gdvPravoObjektFilter.GetRowHandle(this.BindingSourceFilter.IndexOf(item)));
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Adds a copy of the focused condition made by CopyNew and focuses the copy;
        /// RefreshControlFilter keeps bbiCopy disabled while no row is focused.
        /// </summary>
        private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ObjektPravoPodminkaItem source = (ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow();
            ObjektPravoPodminkaItem item = source.CopyNew();

            this.BindingSourceFilter.Add(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.gdvPravoObjektFilter.SetFocusedRecordHandle(this.gdvPravoObjektFilter.GetRowHandle(this.BindingSourceFilter.IndexOf(item)));
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Removes the focused condition from the binding source, and through it from the bound
        /// list, then refreshes the toolbar for whatever row is focused afterwards.
        /// </summary>
        private void bbiDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            ObjektPravoPodminkaItem item = (ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow();
            this.BindingSourceFilter.Remove(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Same steps as bbiNew_ItemClick, wired as a plain click handler.
        /// </summary>
        private void sbtNew_Click(object sender, EventArgs e)
        {
            ObjektPravoPodminkaItem item = new ObjektPravoPodminkaItem(Guid.NewGuid());
            item.Podminka = string.Empty;

            this.BindingSourceFilter.Add(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.gdvPravoObjektFilter.SetFocusedRecordHandle(this.gdvPravoObjektFilter.GetRowHandle(this.BindingSourceFilter.IndexOf(item)));
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Same steps as bbiCopy_ItemClick, wired as a plain click handler.
        /// </summary>
        private void sbtCopy_Click(object sender, EventArgs e)
        {
            ObjektPravoPodminkaItem source = (ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow();
            ObjektPravoPodminkaItem item = source.CopyNew();

            this.BindingSourceFilter.Add(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.gdvPravoObjektFilter.SetFocusedRecordHandle(this.gdvPravoObjektFilter.GetRowHandle(this.BindingSourceFilter.IndexOf(item)));
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Same steps as bbiDel_ItemClick, wired as a plain click handler.
        /// </summary>
        private void sbtDelete_Click(object sender, EventArgs e)
        {
            ObjektPravoPodminkaItem item = (ObjektPravoPodminkaItem)this.gdvPravoObjektFilter.GetFocusedRow();
            this.BindingSourceFilter.Remove(item);
            this.BindingSourceFilter.ResetBindings(false);
            this.RefreshControlFilter();

            this.ThrowDataChangedEvent();
        }

        /// <summary>
        /// Each focus change updates the toolbar and loads the new row's condition into the filter
        /// editor.
        /// </summary>
        private void gdvPravoObjektFilter_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.RefreshControlFilter();
            this.RefreshFilterCondition();
        }

        /// <summary>
        /// Each edit in the filter editor is stored into the focused condition at once.
        /// </summary>
        private void fctFilter_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            this.RefreshGridCondition();
        }

        private void pnlFilterOptions_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Condition items have no tree below them, so a change only raises DataChanged.
        /// </summary>
        private void ObjektPravoPodminkaItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.ThrowDataChangedEvent();
        }
    }
}
