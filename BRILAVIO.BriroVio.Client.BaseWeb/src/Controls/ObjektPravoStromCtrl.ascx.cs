/*
 * Shows a list of ObjektPravoItem rows in a DevExpress tree list, nested by IdRecord and IdParent,
 * with one templated check column for each right type except All. The columns are rebuilt on each
 * load, and the cell templates receive DataSource and EditAble when they are created, so both must
 * be set before the control loads. When a cell template reports a changed item, the control pushes
 * the change down to the item's descendants and then raises its own DataChanged to the hosting
 * page. The IEditAble members mostly store values, and EditValue maps onto DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxTreeList;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public partial class ObjektPravoStromCtrl : System.Web.UI.UserControl, IEditAble
    {
        private bool editable;
        private Unit width;
        private ObjektPravo objektPravo;
        private EventHandler dataChanged;
        private string validationGroupName;
        private bool req;
        private string aliasColumn;

        /// <summary>
        /// The list order sets each column's position: All sits at index 0 and gets no column, so
        /// Show gets VisibleIndex 1 and WatchData gets 7.
        /// </summary>
        private List<ObjektPravoType> objektPravoTypes = new List<ObjektPravoType>() { ObjektPravoType.All, ObjektPravoType.Show, ObjektPravoType.New, ObjektPravoType.Edit, ObjektPravoType.Delete, ObjektPravoType.EditStructure, ObjektPravoType.EditAccess, ObjektPravoType.WatchData };

        /// <summary>
        /// When true, hides every column except the one named "Nazev".
        /// </summary>
        public bool ShowOnlyPrava { get; set; }

        /// <summary>
        /// An explicit add and remove keep the handlers in the private dataChanged field, which
        /// OnDataChanged raises.
        /// </summary>
        public event EventHandler DataChanged
        {
            add
            {
                dataChanged += value;
            }
            remove
            {
                dataChanged -= value;
            }
        }

        public List<ObjektPravoItem> DataSource { get; set; }
        public TreeListSettingsPager SettingsPager
        {
            get { return treePravoPristup.SettingsPager; }
        }
        /// <summary>
        /// Builds the columns and binds on every load, so DataSource must already be assigned by
        /// the host.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
            treePravoPristup.DataSource = DataSource;
            treePravoPristup.DataBind();
        }

        /// <summary>
        /// Lets the host rebind after it replaces DataSource, for example after a reload.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            treePravoPristup.DataSource = DataSource;
            treePravoPristup.DataBind();
        }

        private void CreateControl()
        {
            SetTreeViewProperties();
        }

        private void SetTreeViewProperties()
        {
            treePravoPristup.SettingsBehavior.DisablePartialUpdate = true;
            treePravoPristup.SettingsBehavior.AutoExpandAllNodes = true;
            // The pager shows all nodes, so the whole tree renders on one page.
            treePravoPristup.SettingsPager.Mode = TreeListPagerMode.ShowAllNodes;

            CreateColumns();
        }

        private void CreateColumns()
        {
            treePravoPristup.KeyFieldName = "IdRecord";
            treePravoPristup.ParentFieldName = "IdParent";

            // Removes every column after the first, so repeated loads do not add duplicate right
            // columns; the first column is kept.
            while (treePravoPristup.Columns.Count > 1)
            {
                treePravoPristup.Columns.RemoveAt(1); //ostrani
            }

            TreeListDataColumn col;
            foreach (ObjektPravoType opType in objektPravoTypes)
            {
                if (opType == ObjektPravoType.All)
                    continue;

                col = new TreeListDataColumn();
                LocalizeColumn(col, opType);

                // The field name is derived from the enum name, for example Edit gives
                // "OptionEdit" and the column name "colDirectOptionEdit".
                col.FieldName = string.Format("Option{0}", opType.ToString());
                col.Name = string.Format("colDirect{0}", col.FieldName);
                col.VisibleIndex = objektPravoTypes.IndexOf(opType);
                col.Width = Unit.Pixel(50);
                col.AllowSort = DevExpress.Web.ASPxClasses.DefaultBoolean.False;
                col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                col.CellStyle.VerticalAlign = VerticalAlign.Middle;
                col.EditCellStyle.HorizontalAlign = col.CellStyle.HorizontalAlign;
                col.EditCellStyle.VerticalAlign = col.CellStyle.VerticalAlign;

                // Each template keeps its right type, the current DataSource list and the EditAble
                // flag, and its DataChanged is routed into this control.
                col.DataCellTemplate = new TreeCellObjektPravoDefiniceTemplate(opType, DataSource, EditAble);
                (col.DataCellTemplate as TreeCellObjektPravoDefiniceTemplate).DataChanged += PristupPravoObjektStromCtrl_DataChanged;
                // The edit cell reuses the data cell template, so a cell renders the same way in
                // either mode.
                col.EditCellTemplate = col.DataCellTemplate;
                
                treePravoPristup.Columns.Add(col);
            }

            foreach (TreeListColumn tlCol in treePravoPristup.Columns)
            {
                // Every column, including the new right columns, follows ShowOnlyPrava; only a
                // column named "Nazev" is then forced visible again.
                tlCol.Visible = !ShowOnlyPrava;

                if (tlCol is TreeListDataColumn)
                {
                    col = (TreeListDataColumn)tlCol;
                    switch (tlCol.Name)
                    {
                        case "Nazev":
                            // The "Nazev" column gets its own template, is read-only and takes a
                            // localized caption.
                            col.DataCellTemplate = new TreeCellObjektPravoTemplate(col.Name); //konstrukce objektu Cell
                            col.EditCellTemplate = col.DataCellTemplate;
                            col.ReadOnly = true;
                            tlCol.Visible = true;
                            tlCol.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColNazev");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up each right type's caption in the resources; All has no caption.
        /// </summary>
        private void LocalizeColumn(TreeListColumn col, ObjektPravoType type)
        {
            switch (type)
            {
                case ObjektPravoType.Show:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColShow");
                    break;
                case ObjektPravoType.New:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColNew");
                    break;
                case ObjektPravoType.Edit:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColEdit");
                    break;
                case ObjektPravoType.Delete:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColDelete");
                    break;
                case ObjektPravoType.EditStructure:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColEditStructure");
                    break;
                case ObjektPravoType.EditAccess:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColEditAccess");
                    break;
                case ObjektPravoType.WatchData:
                    col.Caption = WebResourceManager.GetString("WebBase_ObjektPravo_ColWatchData");
                    break;
                case ObjektPravoType.All:
                    break;
            }
        }

        public static string PathOfASCXToLoad
        {
            // Manifest resource name of the control's markup; the edit page adds the App_Resource
            // prefix to load it.
            get { return "BRILAVIO.BriroVio.Client.BaseWeb.Controls.ObjektPravoStromCtrl.ascx"; }
        }

        #region IEditAble Members

        public string ValidationGroupName
        {
            get { return validationGroupName; }
            set { validationGroupName = value; }
        }

        public bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }

        public Unit Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public bool Required
        {
            get
            {
                return req;
            }
            set
            {
                req = value;
            }
        }

        public Control UserControl
        {
            get { return this; }
        }

        public object EditValue
        {
            get { return DataSource; }
            // The value is cast to List<ObjektPravoItem>, so a value of any other type throws
            // InvalidCastException.
            set { DataSource = (List<ObjektPravoItem>)value; }
        }

        public string AliasColumn
        {
            get
            {
                return aliasColumn;
            }
            set
            {
                aliasColumn = value;
            }
        }


        public bool ValidateControl()
        {
            // Always reports valid.
            return true;
        }
        #endregion

        /// <summary>
        /// Walks down from ppItem: each direct child is updated from its parent, and recursion
        /// continues only into children for which SetByParent returns true, so an unchanged branch
        /// stops the descent.
        /// </summary>
        private void SetChildItems(ObjektPravoItem ppItem)
        {
            List<ObjektPravoItem> childItems = GetChildItems(ppItem);

            foreach (ObjektPravoItem childItem in childItems)
            {
                if (childItem.SetByParent(ppItem))
                {
                    SetChildItems(childItem); //rekuerze dal podle novych info
                }
            }
        }

        private List<ObjektPravoItem> GetChildItems(ObjektPravoItem ppItem)
        {
            // Scans the whole DataSource on each call; rows whose IdParent is null (roots) never
            // match.
            List<ObjektPravoItem> rtList = new List<ObjektPravoItem>();
            foreach (ObjektPravoItem childItem in DataSource)
            {
                if (childItem.IdParent != null && childItem.IdParent == ppItem.IdRecord)
                    rtList.Add(childItem);
            }
            return rtList;
        }

        void PristupPravoObjektStromCtrl_DataChanged(object sender, ObjektPravoItemDataChangeArgs e)
        {
            // Descendants are updated first, so the host's DataChanged handler, which saves, sees
            // the propagated values.
            SetChildItems(e.Item);
            this.OnDataChanged(sender, e);
        }

        /// <summary>
        /// Forwards the original sender and ObjektPravoItemDataChangeArgs unchanged; nothing
        /// happens if no handler is attached.
        /// </summary>
        private void OnDataChanged(Object sender, EventArgs e)
        {
            // Jestliže příjemce není null, dojde k vyvolání metody.
            if (dataChanged != null)
                dataChanged(sender, e);
        }
    }

    /// <summary>
    /// Carries the changed item from a cell template to the tree control.
    /// </summary>
    public class ObjektPravoItemDataChangeArgs : EventArgs
    {
        private ObjektPravoItem ppItem;

        public ObjektPravoItem Item
        {
            get { return ppItem; }
        }

        public ObjektPravoItemDataChangeArgs(ObjektPravoItem item)
        {
            ppItem = item;
        }
    }
}
