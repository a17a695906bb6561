/*
 * User control that shows the hardware access rights list as a tree, where each node's three
 * option values can be viewed or changed through cell templates. Every load rebuilds the option
 * columns, wires each column template's change event and binds the tree to DataSource. When a
 * template reports a changed item, the control pushes the change down to descendant items in the
 * same list, then raises DataChanged for the hosting page. It also implements IEditAble: EditValue
 * is mapped to DataSource, and validation always succeeds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxClasses;
using System.Collections.Generic;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public partial class PristupPravoHwStromCtrl : System.Web.UI.UserControl, IEditAble
    {
        #region Var

        private bool editable;
        /// <summary>
        /// The order of this list sets the column order (VisibleIndex 0, 1, 2). Each name also
        /// serves as the template's type key and as a case in the LocalizeColumn switch.
        /// </summary>
        private List<string> pristupPravoHwTypes = new List<string>() 
        { 
            "OptionWatchData",
            "OptionEditAccess",
            "OptionDirectControl"
        };

        #endregion
        #region Events

        /// <summary>
        /// Backing delegate for DataChanged. The explicit add and remove accessors combine handlers
        /// into this field and remove them from it.
        /// </summary>
        private EventHandler dataChanged;
        
        /// <summary>
        /// událost je voláná po provedení změn v datech, na kterých je založen
        /// grid pro zobrazení 
        /// </summary>
        public event EventHandler DataChanged
        {
            add { dataChanged = (EventHandler)Delegate.Combine(dataChanged, value); }
            remove { dataChanged = (EventHandler)Delegate.Remove(dataChanged, value); }
        }
               
        #endregion
        /// <summary>
        /// Zdroj dat pro zobrazení ve stromu
        /// </summary>
        public List<PristupPravoHwItem> DataSource { get; set; }

        /// <summary>
        /// parametry stránkování stromu
        /// </summary>
        public TreeListSettingsPager SettingsPager
        {
            get { return this.treePravoPristup.SettingsPager; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
            // CreateControl runs first, so the columns and their templates exist before binding.
            this.treePravoPristup.DataSource = DataSource;
            this.treePravoPristup.DataBind();
        }

        /// <summary>
        /// Lets the hosting page rebind the tree to the current DataSource, for example after the
        /// list has been reloaded and reassigned.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            this.treePravoPristup.DataSource = DataSource;
            this.treePravoPristup.DataBind();
        }

        private void CreateControl()
        {
            SetTreeViewProperties();
        }

        private void SetTreeViewProperties()
        {
            treePravoPristup.SettingsBehavior.DisablePartialUpdate = true;
            treePravoPristup.SettingsBehavior.AutoExpandAllNodes = true;
            treePravoPristup.SettingsPager.Mode = TreeListPagerMode.ShowPager;
            
            CreateColumns();
        }

        private void CreateColumns()
        {
            // These two fields make the tree hierarchical: an item whose IdParent equals another
            // item's IdRecord is shown under that item.
            treePravoPristup.KeyFieldName = "IdRecord";
            treePravoPristup.ParentFieldName = "IdParent";
            // Every column after the first is removed, so the generated option columns are not
            // duplicated when this runs again on each load. The first column is kept.
            while (treePravoPristup.Columns.Count > 1)
            {
                treePravoPristup.Columns.RemoveAt(1);
            }
            foreach (string pppType in pristupPravoHwTypes)
            {
                TreeListDataColumn col = new TreeListDataColumn();
                LocalizeColumn(col, pppType);
                // The prefix is added to names that already begin with Option. For example,
                // OptionWatchData gives the field OptionOptionWatchData and the column name
                // colDirectOptionOptionWatchData.
                col.FieldName = string.Format("Option{0}", pppType.ToString());
                col.Name = string.Format("colDirect{0}", col.FieldName);
                col.VisibleIndex = pristupPravoHwTypes.IndexOf(pppType);
                col.Width = Unit.Pixel(50);
                col.AllowSort = DefaultBoolean.False;
                col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                col.CellStyle.VerticalAlign = VerticalAlign.Middle;
                col.EditCellStyle.HorizontalAlign = col.CellStyle.HorizontalAlign;
                col.EditCellStyle.VerticalAlign = col.CellStyle.VerticalAlign;
                // The template receives DataSource and EditAble as they are when this line runs,
                // so a later assignment is not passed on by this control. The same template
                // instance serves both data cells and edit cells.
                col.DataCellTemplate = new TreeCellPristupPravoHwDefiniceTemplate(pppType,this.DataSource, this.EditAble);
                ((TreeCellPristupPravoHwDefiniceTemplate)col.DataCellTemplate).DataChanged += new EventHandler<PristupPravoHwItemDataChangeArgs>(PristupPravoObjektStromCtrl_DataChanged);
                col.EditCellTemplate = col.DataCellTemplate;
                treePravoPristup.Columns.Add(col);
            }
            foreach (TreeListColumn tmpCol in treePravoPristup.Columns)
            {
                if (tmpCol is TreeListDataColumn)
                {
                    TreeListDataColumn col = (TreeListDataColumn)tmpCol;
                    // Only a column named Nazev is configured here. The generated columns are
                    // named colDirect…, so this can match only a column already present in the
                    // tree.
                    switch (tmpCol.Name)
                    {
                        case "Nazev":
                            col.DataCellTemplate = new TreeCellPristupPravoHwTemplate(col.Name);
                            col.EditCellTemplate = col.DataCellTemplate;
                            col.ReadOnly = true;
                            tmpCol.Visible = true;
                            tmpCol.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_ColNazev");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Any other name leaves the caption unset; only the three list values are handled.
        /// </summary>
        private void LocalizeColumn(TreeListColumn col, string colName)
        {
            switch (colName)
            {
                case "OptionWatchData":
                    col.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_OptionWatchData");
                    break;
                case "OptionEditAccess":
                    col.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_OptionEditAccess");
                    break;
                case "OptionDirectControl":
                    col.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_OptionDirectControl");
                    break;
            }
        }

        #region Interface úchyty
        public static string PathOfASCXToLoad
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoHwStromCtrl.ascx"; }
        }
        #endregion
        #region IEditAble Members

        public string ValidationGroupName
        {
            get;
            set;
        }

        public bool EditAble
        {
            get { return this.editable; }
            set
            {
                this.editable = value;
            }
        }

        private System.Web.UI.WebControls.Unit width;
        public Unit Width
        {
            get { return this.width; }
            set
            {
                this.width = value;
            }
        }

        private bool req;
        public bool Required
        {
            get { return this.req; }
            set { this.req = value; }
        }

        public Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Setting a value that is not a List&lt;PristupPravoHwItem&gt; throws
        /// InvalidCastException; null clears DataSource.
        /// </summary>
        public object EditValue
        {
            get { return this.DataSource; }
            set { this.DataSource = (List<PristupPravoHwItem>)value; }
        }
        
        private string aliasColumn=null;
        public string AliasColumn
        {
            get{return this.aliasColumn;}
            set{this.aliasColumn=value;}
        }
        #endregion
        #region Overrides and virtual methods

        public bool ValidateControl()
        {
            return true;
        }

        /// <summary>
        /// Walks descendants depth first. Each child's SetByParent receives the parent, and the
        /// walk goes below that child only if the call returns true. Example: A has children B and
        /// C, and B has child D. Changing A updates B and C, and D is visited only if
        /// B.SetByParent(A) returned true.
        /// </summary>
        private void SetChildItems(PristupPravoHwItem ppItem)
        {
            List<PristupPravoHwItem> childs = GetChildItems(ppItem);
            foreach (var child in childs)
            {
                if (child.SetByParent(ppItem))
                {
                    SetChildItems(child);
                }
            }
        }

        /// <summary>
        /// Scans the whole list on every call, so a full propagation costs one scan per visited
        /// item. Items with a null IdParent are skipped.
        /// </summary>
        private List<PristupPravoHwItem> GetChildItems(PristupPravoHwItem ppItem)
        {
            List<PristupPravoHwItem> childs = new List<PristupPravoHwItem>();
            foreach (var item in this.DataSource)
            {
                if (item.IdParent != null && item.IdParent == ppItem.IdRecord)
                {
                    childs.Add(item);
                }
            }
            return childs;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Children are updated before DataChanged is raised, so the host page saves the list with
        /// the propagated values. The template's sender and arguments are passed on unchanged.
        /// </summary>
        private void PristupPravoObjektStromCtrl_DataChanged(object sender, PristupPravoHwItemDataChangeArgs e)
        {
            SetChildItems(e.Item);
            OnDataChanged(sender, e);
        }
        #endregion
        #region Event helpers

        /// <summary>
        /// Nothing happens when no handler is attached.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (dataChanged != null)
                dataChanged(sender, e);
        }
        #endregion
    }
}
