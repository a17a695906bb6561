/*
 * Shows access rights for groups and agendas: a tree lists the group and agenda items from
 * DataSource, and the focused tree node decides which right items and element items fill the two
 * grids. Option templates in the grids and the tree's right-click menu change the Direct values of
 * items. The control then pulls dependent rights along and recomputes each parent's three-state
 * ResultState: an agenda from its rights and elements, a group from its agendas. Every change
 * rebinds the grids and raises DataChanged. DataSource is shared by all methods and has to be set,
 * for example through EditValue, before Page_Load binds it.
 */
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxGridView;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxClasses;
using Unit = System.Web.UI.WebControls.Unit;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPravoShowCtrl : System.Web.UI.UserControl, IEditAble
    {
        public bool ShowOnlyPrava { get; set; }

        #region Public Events.
        /// <summary>
        /// Raised after a change made through the grids or the popup menu; the sender handed to
        /// subscribers is always this control, not the template or menu.
        /// </summary>
        public event EventHandler DataChanged;
        #endregion

        #region Databind PristupObjektuPrava
        /// <summary>
        /// Columns, templates and handlers are set up again on every request before binding,
        /// because template instances and their event subscriptions are not kept between requests.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
            DataBind();
        }


        /// <summary>
        /// The tree is bound first because DataBindGrids reads the tree's focused node.
        /// </summary>
        public override void DataBind()
        {
            DataBindTreeAgenda();
            DataBindGrids();
        }

        protected void DataBindTreeAgenda()
        {
            // Only group and agenda items go into the tree; rights and elements are shown in the
            // grids. ExpandAll keeps every level open after each bind.
            treeAgenda.DataSource = DataSource.Where(item => item.IsSkupina || item.IsAgenda).ToList();
            treeAgenda.DataBind();
            treeAgenda.ExpandAll();
        }

        protected void DataBindGrids()
        {
            AgendaPravoItem parentItem = null;
            // With no focused node, or a node without a data item, the method returns and the
            // grids are left as they were.
            if (treeAgenda.FocusedNode != null)
            {
                parentItem = (AgendaPravoItem)treeAgenda.FocusedNode.DataItem;
            }

            if (parentItem == null)
            {
                return;
            }

            // Both grids take the direct children of the focused item, matched by ParentField
            // equal to its KeyField: rights go to gridPravoAgenda and elements go to
            // gridPravoSloupec.
            gridPravoAgenda.DataSource = DataSource.Where(item => item.IsPravo && item.ParentField == parentItem.KeyField).ToList();
            gridPravoAgenda.DataBind();

            gridPravoSloupec.DataSource = DataSource.Where(item => item.IsPrvek && item.ParentField == parentItem.KeyField).ToList();
            gridPravoSloupec.DataBind();
        }
        #endregion

        #region DataSource Changed
        /// <summary>
        /// Must run before binding so the column templates and handlers exist when the rows are
        /// created.
        /// </summary>
        private void CreateControl()
        {
            SetTreeViewProperties();
            SetGridAgendyProperties();
            SetGridPrvkyProperties();
        }       

        private void SetGridPrvkyProperties()
        {
            // Captions come from resource keys built as prefix plus column name, e.g. column
            // VisibleResult reads WebCore_AgendaPravoCtrl_PVisibleResult. The foreach cast expects
            // every column to be a GridViewDataColumn.
            foreach (GridViewDataColumn col in gridPravoSloupec.Columns)
            {
                col.Caption = WebResourceManager.GetString("WebCore_AgendaPravoCtrl_P" + col.Name);
                switch (col.Name)
                {
                    case "KeyField":
                        col.DataItemTemplate = new GridColAgendaPravoKeyFieldTemplate();
                        break;
                    // Both flag columns share one option template type, which is given its column
                    // name and the current EditAble. Changes in element rows go to
                    // AgendaPravoShowCtrl_DataChanged, which only recomputes states and does no
                    // dependency handling.
                    case "EditableResult":
                    case "VisibleResult":
                        col.Width = Unit.Pixel(50);
                        col.DataItemTemplate = new GridColAgendaPravoOptionTemplate(col.Name, this.EditAble);
                        col.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                        col.CellStyle.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
                        col.EditCellStyle.HorizontalAlign = col.CellStyle.HorizontalAlign;
                        col.EditCellStyle.VerticalAlign = col.CellStyle.VerticalAlign;
                        ((GridColAgendaPravoOptionTemplate)col.DataItemTemplate).DataChanged += 
                            new EventHandler<AgendaPravoItemDataChangeArgs>(AgendaPravoShowCtrl_DataChanged);

                        break;
                }
            }
        }

        private void SetGridAgendyProperties()
        {

            foreach (GridViewDataColumn col in gridPravoAgenda.Columns)
            {
                // Same caption scheme with the prefix A, e.g.
                // WebCore_AgendaPravoCtrl_AOptionResult.
                col.Caption = WebResourceManager.GetString("WebCore_AgendaPravoCtrl_A" + col.Name);

                switch (col.Name)
                {
                    case "KeyField":
                        col.DataItemTemplate = new GridColAgendaPravoKeyFieldTemplate();
                        break;
                    // Changes in right rows go to PristupPravoObjektStromCtrl_DataChanged, which
                    // pushes dependencies between rights before it recomputes states.
                    case "OptionResult":
                        col.Width = Unit.Pixel(50);
                        col.DataItemTemplate = new GridColAgendaPravoOptionTemplate(col.Name, this.EditAble);
                        col.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                        col.CellStyle.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
                        col.EditCellStyle.HorizontalAlign = col.CellStyle.HorizontalAlign;
                        col.EditCellStyle.VerticalAlign = col.CellStyle.VerticalAlign;
                        ((GridColAgendaPravoOptionTemplate)col.DataItemTemplate).DataChanged += 
                            new EventHandler<AgendaPravoItemDataChangeArgs>(PristupPravoObjektStromCtrl_DataChanged);

                        break;
                }
            }
        }

        private void SetTreeViewProperties()
        {
            // The context menu opens on a right-click over the client element with this ID.
            popupMenu.PopupElementID = "treeAgendaPopUper";
            popupMenu.PopupAction = PopupAction.RightMouseClick;
            treeAgenda.Settings.ShowColumnHeaders = false;
            // The row handler adds each row's icon; the first tree column gets the custom cell
            // template.
            treeAgenda.HtmlRowPrepared += treeAgenda_HtmlRowPrepared;
            ((TreeListDataColumn)treeAgenda.Columns[0]).DataCellTemplate = new TreeCellAgendaPravoTemplate();

            string[] popUpText = { "WebBase_ObjektPravoControl_MIP_Add",
                                     "WebBase_ObjektPravoControl_MIP_Del",
                                     "WebBase_ObjektPravoControl_MIP_Role" };

            // The three menu items are captioned by position, so the menu needs at least three
            // items in the order of these keys.
            for (int i = 0; i < 3; i++)
            {
                popupMenu.Items[i].Text = WebResourceManager.GetString(popUpText[i]);
            }
        }
        #endregion

        #region ASCX Properties        
        static public string PathOfASCXToLoad
        {
            // Resource name of the markup: the full type name followed by .ascx.
            get { return typeof(AgendaPravoShowCtrl).FullName + ".ascx"; }
        }

        private string validationGroupName;
        public string ValidationGroupName { get { return validationGroupName; } set { validationGroupName = value; } }

        private bool editable;
        public bool EditAble { get { return editable; } set { editable = value; } }

        private Unit width;
        public Unit Width { get { return width; } set { width = value; } }

        #endregion

        #region IEditAble
        private void LocalizeColumn(TreeListColumn col)
        {
            switch (col.Name)
            {
                case "KeyField":
                    col.Caption = WebResourceManager.GetString("WebCore_PravoAgenda_Agendy");
                    break;
            }
        }
        #endregion

        #region IEditAble Members

        private bool req;
        public bool Required { get { return req; } set { req = value; } }

        public System.Web.UI.Control UserControl { get { return this; } }

        /// <summary>
        /// Getting returns the live list, so changes made by the control are visible to the caller.
        /// Setting casts the object, so any value other than a List&lt;AgendaPravoItem&gt; or null
        /// throws InvalidCastException.
        /// </summary>
        public object EditValue
        {
            get
            {
                return DataSource;
            }
            set
            {
                DataSource = (List<AgendaPravoItem>)value;
            }
        }

        private string aliasColumn;
        public string AliasColumn { get { return aliasColumn; } set { aliasColumn = value; } }

        /// <summary>
        /// Always passes; Required is stored but not checked here.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }
        #endregion

        #region Public Property
        public List<AgendaPravoItem> DataSource
        {
            get;
            set;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Práva zděděná z rolí uživatele: prvky dostanou zděděnou viditelnost a editovatelnost,
        /// práva zděděnou volbu; stavy agend a skupin se pak přepočtou.
        /// </summary>
        public void SetPravoAgendaInherit(List<AgendaPravoItem> dataForInherit)
        {
            // Each inherited item is matched to a single item in DataSource with the same
            // IdAgenda: elements by IdPrvek, rights by IdPravoTyp. When zero or several items
            // match, it is skipped. The source item's Direct values become the target's Inherit
            // values.
            foreach (AgendaPravoItem prvek in dataForInherit)
            {
                List<AgendaPravoItem> items = DataSource.Where(item => item.IdAgenda == prvek.IdAgenda
                    && ((prvek.IsPrvek && item.IsPrvek && item.IdPrvek == prvek.IdPrvek)
                     || (prvek.IsPravo && item.IsPravo && item.IdPravoTyp == prvek.IdPravoTyp))).ToList();
                if (items.Count != 1)
                {
                    continue;
                }
                AgendaPravoItem findItem = items[0];
                if (prvek.IsPrvek)
                {
                    findItem.VisibleInherit = prvek.VisibleDirect;
                    findItem.EditableInherit = prvek.EditableDirect;
                }
                else
                {
                    findItem.OptionInherit = prvek.OptionDirect;
                }
            }

            // Agendas are recomputed from their children before groups, because a group's state is
            // derived from the agenda states set here.
            foreach (AgendaPravoItem agenda in DataSource.Where(item => item.IsAgenda).ToList())
            {
                SetResultStateAgenda((int)agenda.IdAgenda);
            }
            SetResultStateSkupina();
        }
        #endregion

        #region Private Method

        /// <summary>
        /// For a right whose OptionResult is neither 0 nor 2 and which has a Zavislost, copies its
        /// OptionDirect to each right whose IdPravoTyp appears in GetZavislost, within the same
        /// agenda and excluding itself. An ID that matches zero or several items is skipped.
        /// </summary>
        private void SetDependenceUp(AgendaPravoItem item)
        {
            if (!item.IsPravo)
            {
                return;
            }

            if (item.OptionResult == 0 || item.OptionResult == 2)
            {
                return; //nasetovany state
            }

            if (!item.Zavislost.HasValue)
            {
                return;
            }

            List<int> zavislost = item.GetZavislost();

            foreach (int iID in zavislost)
            {
                List<AgendaPravoItem> items = DataSource.Where(findItem => findItem.IdPravoTyp == iID
                                                      && findItem.IdAgenda == item.IdAgenda
                                                      && findItem.KeyField != item.KeyField).ToList();

                if (items.Count == 1)
                {
                    items[0].OptionDirect = item.OptionDirect;
                }
            }
            DataBindGrids();//muze zmenit stav vnitrnich polozek ve formulari ale ne polozku drevaze
        }

        /// <summary>
        /// Reverse direction. Unless OptionResult is 1, every other right in the same agenda that
        /// lists this right's IdPravoTyp among its dependencies and has OptionDirect true takes
        /// this right's OptionDirect. Rights whose OptionDirect is false or null are left alone.
        /// Example: B depends on A and B is true; A changes to false with OptionResult not 1, so B
        /// becomes false.
        /// </summary>
        private void SetDependenceDown(AgendaPravoItem item)
        {
            if (!item.IsPravo)
            {
                return;
            }

            if (item.OptionResult == 1)
            {
                return; //nasetovany state
            }
            List<int> zavislost = null;
            List<AgendaPravoItem> downItems = DataSource.Where(findItem => findItem.IsPravo
                                                    && findItem.IdAgenda == item.IdAgenda
                                                    && findItem.KeyField != item.KeyField).ToList();
            foreach (AgendaPravoItem downItem in downItems)
            {
                zavislost = downItem.GetZavislost();
                // A null dependency list means the right depends on nothing, so it is skipped.
                if (zavislost != null)
                {
                    if (zavislost.Contains((int)item.IdPravoTyp))
                    {
                        if (downItem.OptionDirect == true)
                        {
                            downItem.OptionDirect = item.OptionDirect;
                        }
                    }
                }
            }
            DataBindGrids();
        }

        /// <summary>
        /// Up before down; each of the two rebinds the grids.
        /// </summary>
        private void SetAgendaItems(AgendaPravoItem item)
        {
            SetDependenceUp(item);
            SetDependenceDown(item);
        }

        /// <summary>
        /// A right or element recomputes its agenda, and an agenda item recomputes its group. The
        /// group above a changed right or element is not recomputed here.
        /// </summary>
        private void SetSloupecItems(AgendaPravoItem item)
        {
            if (item.IsPrvek || item.IsPravo)
            {
                SetResultStateAgenda((int)item.IdAgenda);
            }

            if (item.IsAgenda)
            {
                SetResultStateSkupina(item.IdSkupina);
            }
        }

        private void SetResultStateAgenda(int idAgenda)
        {
            // GetItemAgenda returns null unless exactly one agenda item has this ID, so the agenda
            // item must exist once in DataSource.
            AgendaPravoItem parentItem = GetItemAgenda(idAgenda);
            List<AgendaPravoItem> childItems = DataSource.Where(childItem => (childItem.IsPrvek || childItem.IsPravo)
                                                              && childItem.IdAgenda == parentItem.IdAgenda).ToList();

            SetResultState(parentItem, childItems);
        }

        private AgendaPravoItem GetItemAgenda(int idAgenda)
        {
            AgendaPravoItem item = null;

            List<AgendaPravoItem> items = DataSource.Where(findItem => findItem.IsAgenda
                                                         && findItem.IdAgenda == idAgenda).ToList();
            if (items.Count == 1)
            {
                item = items[0];
            }
            return item;
        }

        /// <summary>
        /// Three-state roll-up: any null child gives null, no true child gives false, all children
        /// true gives true, and a mix gives null. count0 counts children whose ResultState is true.
        /// Example: children true, true, false give count0 2 and countNull 0, so null. An empty
        /// child list gives false.
        /// </summary>
        private void SetResultState(AgendaPravoItem parentItem, List<AgendaPravoItem> childItems)
        {
            int count0 = 0;
            int countNull = 0;

            foreach (AgendaPravoItem childItem in childItems)
            {
                if (childItem.ResultState == true)
                {
                    count0++;
                }

                if (childItem.ResultState == null)
                {
                    countNull++;
                }
            }

            if (countNull > 0) //aspon jedno podrizene je nastavene na action
            {
                parentItem.ResultState = null;
            }
            else if (count0 == 0) //vsechna podrizena jsou nastavena na disable
            {
                parentItem.ResultState = false;
            }
            else if (count0 == childItems.Count) //vsechna podrizena jsou nastavena na enable
            {
                parentItem.ResultState = true;
            }
            else
            {
                parentItem.ResultState = null; //je nastaven state enable i disable takze null
            }

            // The grids are rebound after every recompute, so SetPravoAgendaInherit rebinds once
            // per agenda and once per group.
            DataBindGrids();
        }

        /// <summary>
        /// Recomputes every group. Call it only after the agenda states are current.
        /// </summary>
        private void SetResultStateSkupina()
        {
            List<AgendaPravoItem> skupinaItem = DataSource.Where(childItem => childItem.IsSkupina).ToList();
            foreach (AgendaPravoItem item in skupinaItem)
            {
                SetResultStateSkupina(item.IdSkupina);
            }
        }

        private void SetResultStateSkupina(int idSkupina)
        {
            AgendaPravoItem parentItem = GetItemSkupina(idSkupina);
            List<AgendaPravoItem> childItems = DataSource.Where(childItem => childItem.IsAgenda
                                                             && childItem.IdSkupina == parentItem.IdSkupina).ToList();
            SetResultState(parentItem, childItems);
        }

        private AgendaPravoItem GetItemSkupina(int idSkupina)
        {
            AgendaPravoItem item = null;

            List<AgendaPravoItem> items = DataSource.Where(findItem => findItem.IsSkupina
                                                         && findItem.IdSkupina == idSkupina).ToList();
            if (items.Count == 1)
            {
                item = items[0];
            }
            return item;
        }

        /// <summary>
        /// Sets OptionDirect of every right and both Direct flags of every element in the agenda to
        /// option, null included, then recomputes the agenda's state.
        /// </summary>
        private void SetOptionAgenda(int idAgenda, bool? option)
        {
            List<AgendaPravoItem> allItems = DataSource.Where(item => (item.IsPravo || item.IsPrvek) 
                                                                      && item.IdAgenda == idAgenda).ToList();
            foreach (var item in allItems)
            {
                if (item.IsPravo)
                {
                    item.OptionDirect = option;
                }

                if (item.IsPrvek)
                {
                    item.VisibleDirect = item.EditableDirect = option;
                }
            }

            SetResultStateAgenda(idAgenda);
        }

        private void SetOptionSkupina(int idSkupina, bool? option)
        {
            // The group item must exist, because GetItemSkupina returns null unless exactly one
            // group has this ID.
            GetItemSkupina(idSkupina).ResultState = option;
            List<AgendaPravoItem> allItems = DataSource.Where(item => item.IsAgenda && item.IdSkupina == idSkupina).ToList();

            foreach (var item in allItems)
            {
                SetOptionAgenda((int)item.IdAgenda, option);
            }

            // Recomputing from the agendas replaces the value assigned to the group at the start
            // with the derived one.
            SetResultStateSkupina(idSkupina);
        }
        #endregion

        #region Events Grids

        /// <summary>
        /// Only data rows get an icon. It is inserted as the first control of the cell at the row's
        /// level index, ahead of the template content.
        /// </summary>
        void treeAgenda_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
        {
            if (e.RowKind == TreeListRowKind.Data)
            {
                AgendaPravoItem item = (AgendaPravoItem)treeAgenda.FindNodeByKeyValue(e.NodeKey).DataItem;
                if (item != null)
                {
                    ASPxImage img = new ASPxImage()
                    {
                        ID = "img",
                        ImageUrl = WebResourceManager.GetIconWithRelativeUrl(item.ImageIndex),
                        CssClass = "treeEdtImg"
                    };
                    e.Row.Cells[e.Level].Controls.AddAt(0, img);
                }
            }
        }

        /// <summary>
        /// A right changed in its grid: dependencies are handled first, then the state of its
        /// agenda is recomputed, and subscribers are notified last.
        /// </summary>
        private void PristupPravoObjektStromCtrl_DataChanged(object sender, AgendaPravoItemDataChangeArgs e)
        {
            SetAgendaItems(e.Item);
            SetSloupecItems(e.Item);
            OnDataChanged(sender, e);
        }

        /// <summary>
        /// An element changed: there are no dependencies to handle, only its agenda's state.
        /// </summary>
        private void AgendaPravoShowCtrl_DataChanged(object sender, AgendaPravoItemDataChangeArgs e)
        {
            SetSloupecItems(e.Item);
            OnDataChanged(this, e);
        }

        private void OnDataChanged(object sender, EventArgs item)
        {
            if (DataChanged != null)
            {
                DataChanged(this, item);
            }
        }
        #endregion

        /// <summary>
        /// Only rebinds the grids, which picks up the node now focused in the tree.
        /// </summary>
        protected void btnAPPB_Click(object sender, EventArgs e)
        {
            DataBindGrids();
        }

        protected void popupMenu_ItemClick(object source, MenuItemEventArgs e)
        {
            // Menu item names map to the option: MIP_DLEROLI to null, MIP_PRIDAT to true, and any
            // other name to false.
            bool? option = null;
            switch (e.Item.Name)
            {
                case "MIP_DLEROLI":
                    option = null;
                    break;

                case "MIP_PRIDAT":
                    option = true;
                    break;

                default:
                    option = false;
                    break;
            }

            AgendaPravoItem item = null;
            if (treeAgenda.FocusedNode != null)
            {
                item = (AgendaPravoItem)treeAgenda.FocusedNode.DataItem;
            }

            if (item == null)
            {
                return;
            }

            // For an agenda, its group is recomputed as well; SetOptionSkupina does that itself
            // for a group. Other item kinds change nothing but still raise DataChanged.
            if (item.IsAgenda)
            {
                SetOptionAgenda((int)item.IdAgenda, option);                
                SetResultStateSkupina(item.IdSkupina);
            }

            if (item.IsSkupina)
            {
                SetOptionSkupina(item.IdSkupina, option);
            }

            OnDataChanged(source, e);
            DataBindGrids();
        }
    }
}
