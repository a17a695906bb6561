/*
 * Shows PristupPravoItem records as a parent–child tree, keyed by IdRecord and linked by IdParent,
 * and lets the user edit rights in place. The host sets DataSource before Page_Load, which
 * configures the command column and the columns and then binds the list. A change from a Vstup,
 * Vystup or Pristup cell template and a confirmed row edit both end in OnDataChanged.
 * OnDataChanged first pushes the changed item's settings down its subtree through SetChildItems,
 * then raises DataChanged carrying that item. Row edits also set the item's Direct flags for each
 * field the user actually changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;

using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoObjektStromCtrl : System.Web.UI.UserControl, IEditAble
    {
        private bool editable;
        private Unit width;
        PristupPravoObjekt objektPravo;
        public static string PathOfASCXToLoad { get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoObjektStromCtrl.ascx"; } }

        public bool ReBindAgain { get; set; }

        private string validationGroupName;
        private bool req;
        private string aliasColumn;

        protected ASPxTreeList treePravoPristup;

        /// <summary>
        /// When true, every column is first hidden, and only Nazev, Vstup, Vystup, Pristup and
        /// RezimOtisku are shown again; any other column, such as CONTROLS, Dochazka or PlatiOd,
        /// stays hidden, which also hides the edit button.
        /// </summary>
        public bool ShowOnlyPrava { get; set; }

        public bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }
        public Unit Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Raised only after the changed item's subtree has been updated, with this control as
        /// sender and the changed item in the args.
        /// </summary>
        public event EventHandler<PristupPravoItemDataChangeArgs> DataChanged;       

        public bool Required
        {
            get { return req; }
            set { req = value; }
        }

        public Control UserControl
        {
            get { return this; }
        }
              
        public object EditValue
        {
            get { return this.DataSource; }
            set
            {
                // The cast throws for any other list type; null leaves DataSource null.
                DataSource = (List<PristupPravoItem>)value;
            }
        }

        public string AliasColumn
        {
            get { return aliasColumn; }
            set { aliasColumn = value; }
        }
        
        public string ValidationGroupName
        {
            get { return validationGroupName; }
            set { validationGroupName = value; }
        }
      
        public bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// The tree binds to this list, the cell templates receive it, and GetChildItems scans it,
        /// so it must be non-null by the time a change arrives.
        /// </summary>
        public List<PristupPravoItem> DataSource { get; set; }

        public TreeListSettingsPager SettingsPager
        {
            get { return treePravoPristup.SettingsPager; }
        }

        /// <summary>
        /// Runs on every request, so columns and templates are rebuilt from the current DataSource
        /// and flags before binding.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CreateControl();
            this.treePravoPristup.DataSource = DataSource;
            this.treePravoPristup.DataBind();
        }

        public override void DataBind()
        {
            // Rebinds only the tree, against the DataSource it was last given in Page_Load.
            this.treePravoPristup.DataBind();
        }

        private void CreateControl()
        {    
            this.SetTreeViewProperties();
        }

        /// <summary>
        /// Needs a command column named CONTROLS; its edit button is visible only when EditAble is
        /// true.
        /// </summary>
        private void SetTreeViewProperties()
        {
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).EditButton.Visible = this.EditAble;
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).ButtonType = ButtonType.Image;
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).EditButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace);
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).UpdateButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace_potvrdit);
            ((TreeListCommandColumn)this.treePravoPristup.Columns["CONTROLS"]).CancelButton.Image.Url = WebResourceManager.GetIconWithRelativeUrl(WebResourceManager.Icons.Editace_zrusit);
            this.treePravoPristup.Styles.CommandButton.Cursor = "pointer";
            this.treePravoPristup.SettingsBehavior.DisablePartialUpdate = true;
            // Together with ShowAllNodes below, the whole tree is expanded and shown on one page
            // on every load, overriding a pager mode set earlier through SettingsPager.
            this.treePravoPristup.SettingsBehavior.AutoExpandAllNodes = true;

            //Bez stránkování
            this.treePravoPristup.SettingsPager.Mode = TreeListPagerMode.ShowAllNodes;

            this.CreateColumns();
        }

        private void CreateColumns()
        {
            // An item whose IdParent equals another item's IdRecord is shown under it; IdRecord is
            // also the key that NodeUpdated reads from e.Keys.
            this.treePravoPristup.KeyFieldName = "IdRecord";
            this.treePravoPristup.ParentFieldName = "IdParent";
           
            foreach (TreeListColumn c in this.treePravoPristup.Columns)
            {
                // Sets the default visibility for every column, the command column included; the
                // cases below force their columns visible either way.
                c.Visible = !this.ShowOnlyPrava;
                if (c is TreeListDataColumn)
                {
                    LocalizeColumn(c);
                    TreeListDataColumn dColumn = (TreeListDataColumn)c;

                    switch (c.Name)
                    {
                        //Nazev je jen pro čtení
                        case "Nazev":
                            dColumn.DataCellTemplate = new TreeCellPravoPristupTemplate(dColumn.Name);
                            dColumn.EditCellTemplate = dColumn.DataCellTemplate;
                            dColumn.ReadOnly = true;
                            c.Visible = true;
                            break;
                        case "Vstup":
                        // The three columns share one set-up: centred cells, a 50-pixel width, and
                        // a separate template instance per column holding DataSource and EditAble,
                        // each subscribed so that its changes reach OnDataChanged.
                        case "Vystup":  //Vstup a výstup je mergováno do jedné komponenty.
                        case "Pristup":
                            c.Visible = true;
                            dColumn.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                            dColumn.CellStyle.VerticalAlign = VerticalAlign.Middle;
                            dColumn.EditCellStyle.HorizontalAlign = dColumn.CellStyle.HorizontalAlign;
                            dColumn.EditCellStyle.VerticalAlign = dColumn.CellStyle.VerticalAlign;
                            dColumn.DataCellTemplate = new TreeCellPravoPristupDefiniceTemplate(dColumn.Name, DataSource, this.EditAble);
                            ((TreeCellPravoPristupDefiniceTemplate)dColumn.DataCellTemplate).DataChanged += PristupPravoObjektStromCtrl_DataChanged;
                            dColumn.EditCellTemplate = dColumn.DataCellTemplate;
                            dColumn.Width = Unit.Pixel(50);
                            break;
                        case "RezimOtisku":
                            c.Visible = true;
                            // The labels come from resource keys _0 to _3 and the values are the
                            // four PristupPravoRezim members; Clear keeps the list at exactly
                            // these four.
                            List<ListEditItem> items = new List<ListEditItem>{
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_0"), PristupPravoRezim.DlePasmaCtecky),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_1"), PristupPravoRezim.IdentifikatorAndOtisk),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_2"), PristupPravoRezim.PouzeOtisk),
								new ListEditItem(WebResourceManager.GetString("Access_PristupPravoRezim_3"), PristupPravoRezim.IdentifikatorOrOtisk)
							};
                            ((TreeListComboBoxColumn)dColumn).PropertiesComboBox.Items.Clear();
                            ((TreeListComboBoxColumn)dColumn).PropertiesComboBox.Items.AddRange(items);
                            break;

                    }
                }

            }
        }

        private void LocalizeColumn(TreeListColumn col)
        {
            // Names without a case keep their existing caption.
            switch (col.Name)
            {
                case "Nazev":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColNazev");
                    break;
                case "Vstup":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColVstup");
                    break;
                case "Vystup":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColVystup");
                    break;
                case "Pristup":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPristup");
                    break;
                case "Dochazka":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColDochazka");
                    break;
                case "Vyroba":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColVyroba");
                    break;
                case "ModPristupu":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColModPristup");
                    break;
                case "PlatiOd":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostOd");
                    break;
                case "PlatiDo":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostDo");
                    break;
                case "RezimOtisku":
                    col.Caption = WebResourceManager.GetString("WebAccess_Pristup_ColRezim");
                    break;
  
            }
        }

        /// <summary>
        /// Recursively hands the parent's settings to each direct child; the descent continues
        /// below a child only when its SetByParent returns true. For example, with A over B over C,
        /// a change to A calls B.SetByParent(A), and only if that returns true does it call
        /// C.SetByParent(B).
        /// </summary>
        private void SetChildItems(PristupPravoItem ppItem)
        {
            List<PristupPravoItem> ppiChilds = GetChildItems(ppItem);
            foreach (PristupPravoItem pp in ppiChilds)
            {
                if (pp.SetByParent(ppItem))
                    this.SetChildItems(pp);
            }
        }

        private List<PristupPravoItem> GetChildItems(PristupPravoItem ppItem)
        {
            // Linear scan of the whole DataSource in list order; it returns direct children only,
            // and an empty list for a leaf.
            List<PristupPravoItem> rItems = new List<PristupPravoItem>();
            foreach (PristupPravoItem item in this.DataSource)
            {
                if (item.IdParent == ppItem.IdRecord)
                {
                    rItems.Add(item);
                }

            }
            return rItems;
        }

        void PristupPravoObjektStromCtrl_DataChanged(object sender, PristupPravoItemDataChangeArgs e)
        {
            this.OnDataChanged(sender, e);
        }

        /// <summary>
        /// Propagation runs before the event is raised, so subscribers see the descendants already
        /// updated; the original sender is replaced by this control.
        /// </summary>
        private void OnDataChanged(object sender, PristupPravoItemDataChangeArgs e)
        {
            this.SetChildItems(e.Item);
          
            if (this.DataChanged != null)
            {
                DataChanged(this, e);
            }
        }

        /// <summary>
        /// The update exception is marked as handled; the new values are copied onto the bound item
        /// with the matching IdRecord, and the first match ends the search.
        /// </summary>
        protected void treePravoPristup_NodeUpdated(object sender, DevExpress.Web.Data.ASPxDataUpdatedEventArgs e)
        {
            e.ExceptionHandled = true;

            ICollection<TreeListNode> nodes = treePravoPristup.GetAllNodes();

            foreach (TreeListNode node in nodes)
            {
                PristupPravoItem item = (PristupPravoItem)node.DataItem;
                if (item.IdRecord == (Guid)e.Keys["IdRecord"])
                {
                    PristupPravoItem updatedItem =  (PristupPravoItem) node.DataItem; 

                    updatedItem.PlatnostOd = (DateTime?)e.NewValues["PlatnostOd"];
                    // Each Direct flag is set only when the new value differs from the old one and
                    // is never cleared here. For example, if the user changes only Rezim, only
                    // DirectRezim becomes true.
                    if (!object.Equals(e.NewValues["PlatnostOd"], e.OldValues["PlatnostOd"]))
                        updatedItem.DirectPlatnostOd = true;
                    updatedItem.PlatnostDo = (DateTime?)e.NewValues["PlatnostDo"];
                    if (!object.Equals(e.NewValues["PlatnostDo"], e.OldValues["PlatnostDo"]))
                        updatedItem.DirectPlatnostDo = true;
                    // ModPristup is unboxed to a non-nullable enum, so NewValues must hold a value
                    // for it.
                    updatedItem.ModPristup = (ModPristup)e.NewValues["ModPristup"];
                    if (!object.Equals(e.NewValues["ModPristup"], e.OldValues["ModPristup"]))
                        updatedItem.DirectModPristup = true;
                    updatedItem.Rezim = (PristupPravoRezim?)e.NewValues["Rezim"];
                    if (!object.Equals(e.NewValues["Rezim"], e.OldValues["Rezim"]))
                        updatedItem.DirectRezim = true;

                    // Passing the updated item makes OnDataChanged push its new values down to its
                    // children before the event is raised.
                    OnDataChanged(this, new PristupPravoItemDataChangeArgs(updatedItem));
                    break;
                }
            }
        }

        /// <summary>
        /// Each TransferEdit whose Init is wired here gets a KodAgenda list holding only
        /// ModPristup.
        /// </summary>
        protected void transferModPristup_Init(object sender, EventArgs e)
        {
            ((TransferEdit)sender).KodAgenda = new List<KodAgenda>() { KodAgenda.ModPristup };
        }

    }

    /// <summary>
    /// Event data for DataChanged; Item is fixed at construction and is the item whose change
    /// triggered the subtree update.
    /// </summary>
    public class PristupPravoItemDataChangeArgs:EventArgs
    {
        public PristupPravoItem Item { get; private set; }
        public PristupPravoItemDataChangeArgs(PristupPravoItem item)
        {
            this.Item = item;
        }
    }
}
