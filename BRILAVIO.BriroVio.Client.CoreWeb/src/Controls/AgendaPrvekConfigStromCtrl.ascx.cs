/*
 * Shows a list of AgendaPrvekConfig items as a DevExpress tree, linked through the KeyField and
 * ParentField values, and passes cell edits up to the page that hosts it. Each Page_Load sets up
 * the tree, rebuilds the column templates and binds whatever DataSource holds at that moment, so
 * the host must set DataSource and EditAble before the control loads. The templates in the
 * RequireCustom and CheckDuplicity columns raise their own DataChanged event. The control forwards
 * that event through its own DataChanged event, with itself as the sender, so the host can save
 * and rebind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Core;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.GlobalWeb.ControlsDevExpr;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxClasses;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    public partial class AgendaPrvekConfigStromCtrl : System.Web.UI.UserControl, IEditAble
    {

        #region IEditRequired
        private string validationGroupName;
        private bool editable;
        private bool req;
        private Unit width;
        /// <summary>
        /// Backing delegate for the DataChanged event, filled by the custom add and remove
        /// accessors and called by OnDataChanged.
        /// </summary>
        private EventHandler w;
        private string aliasColumn;

        /// <summary>
        /// When true, CreateColumns hides every column except Nazev, RequireCustom and
        /// CheckDuplicity, which are always made visible again.
        /// </summary>
        public bool ShowOnlyPrava { get; set; }

        public event EventHandler DataChanged
        {

            add
            {
                w += value;
            }
            remove
            {
                w -= value;
            }
        }
        /// <summary>
        /// The host passes this list in. The same reference goes to the tree and to each
        /// RequireCustom and CheckDuplicity template, so the tree and the templates work on one
        /// shared list.
        /// </summary>
        public List<AgendaPrvekConfig> DataSource { get; set; }

        /// <summary>
        /// Gives the host the tree's own pager settings, so a page size it sets (for example the
        /// user's GridPageSize) applies directly to the tree.
        /// </summary>
        public TreeListSettingsPager SettingsPager
        {
            get
            {
                return this.treeAgendaPrvekConfig.SettingsPager;
            }
        }

        #endregion

        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Columns and templates are rebuilt on every request, postbacks included, because the
            // tree needs the cell templates and event hooks before it binds.
            CreateControl();
            treeAgendaPrvekConfig.DataSource = DataSource;
            treeAgendaPrvekConfig.DataBind();
            // The tree is collapsed to its first level only on the first plain GET. Postbacks and
            // callbacks keep the expand state the user left.
            if (!IsPostBack && !(Page.IsCallback))
            {
                treeAgendaPrvekConfig.CollapseAll();
                treeAgendaPrvekConfig.ExpandToLevel(1);
            }
        }

        /// <summary>
        /// Rebinds the tree after the base bind, so a host can push a reloaded DataSource into the
        /// visible tree, as it does after a save.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            treeAgendaPrvekConfig.DataBind();
        }
        #endregion

        #region Methods
        private void CreateControl()
        {
            SetTreeViewProperties();
        }


        /// <summary>
        /// Turns on tree lines, full grid lines and the pager, and disables partial updates, before
        /// the columns are set up.
        /// </summary>
        private void SetTreeViewProperties()
        {  
            this.treeAgendaPrvekConfig.Settings.ShowTreeLines = true;
            this.treeAgendaPrvekConfig.Settings.GridLines = GridLines.Both;
            this.treeAgendaPrvekConfig.SettingsBehavior.DisablePartialUpdate = true;
            this.treeAgendaPrvekConfig.SettingsBehavior.AutoExpandAllNodes = true;
            this.treeAgendaPrvekConfig.SettingsPager.Mode = TreeListPagerMode.ShowPager;
            CreateColumns();
        }

        /// <summary>
        /// Rebuilt each request: fresh template objects are created every time, so the DataChanged
        /// handler is hooked once per template and never piles up across postbacks.
        /// </summary>
        private void CreateColumns()
        {
            // These two names tell the tree which property of each AgendaPrvekConfig item
            // identifies a node and which names its parent.
            treeAgendaPrvekConfig.KeyFieldName = "KeyField";
            treeAgendaPrvekConfig.ParentFieldName = "ParentField";
            foreach (TreeListColumn col in treeAgendaPrvekConfig.Columns)
            {
                LocalizeColumn(col);
                // Sets the default visibility first; the cases below then force their own columns
                // back on. For example, with ShowOnlyPrava true a column with any other name stays
                // hidden.
                col.Visible = !ShowOnlyPrava;
                if (col is TreeListDataColumn)
                {
                    TreeListDataColumn dataCol = (TreeListDataColumn)col;
                    switch (col.Name)
                    {
                        case "Nazev":
                            // The name column uses a read-only custom template for both display
                            // and edit cells, so the tree never shows its own editor for it.
                            dataCol.DataCellTemplate = new TreeCellAgendaPrvekConfigTemplate(dataCol.Name);
                            dataCol.EditCellTemplate = dataCol.DataCellTemplate;
                            dataCol.ReadOnly = true;
                            col.Visible = true;
                            break;
                        case "RequireCustom":
                        case "CheckDuplicity":
                            col.Visible = true;
                            dataCol.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                            dataCol.CellStyle.VerticalAlign = VerticalAlign.Middle;
                            dataCol.EditCellStyle.HorizontalAlign = dataCol.CellStyle.HorizontalAlign;
                            dataCol.EditCellStyle.VerticalAlign = dataCol.CellStyle.VerticalAlign;
                            // The template gets DataSource and EditAble as they are at this
                            // moment, so changing either later in the same request doesn't reach
                            // it.
                            dataCol.DataCellTemplate = new TreeCellAgendaPrvekConfigDefiniceTemplate(dataCol.Name, DataSource, EditAble);
                            (dataCol.DataCellTemplate as TreeCellAgendaPrvekConfigDefiniceTemplate).DataChanged +=
                                new EventHandler<AgendaPrvekConfigDataChangeArgs>(AgendaPrvekConfigStromCtrl_DataChanged);
                            dataCol.EditCellTemplate = dataCol.DataCellTemplate;
                            dataCol.Width = Unit.Pixel(50);
                            break;
                        
                    }
                }              
            }
        }

        /// <summary>
        /// Only the three known column names get a localized caption from the resources; any other
        /// column keeps the caption set in markup.
        /// </summary>
        void LocalizeColumn(TreeListColumn col)
        {
            switch (col.Name)
            {
                case "Nazev":
                    col.Caption = WebResourceManager.GetString("WebCore_AgendaPrvek_Nazev");
                    break;
                case "RequireCustom":
                    col.Caption = WebResourceManager.GetString("WebCore_AgendaPrvek_RequireCustom");
                    break;
                case "CheckDuplicity":
                    col.Caption = WebResourceManager.GetString("WebCore_AgendaPrvek_CheckDuplicity");
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Name of the embedded resource for the .ascx markup. The host adds the
        /// "~/App_Resource/CoreWeb.dll/" prefix before calling LoadControl.
        /// </summary>
        public static string PathOfASCXToLoad
        {
            get
            {
                return "BRILAVIO.BriroVio.Client.CoreWeb.Controls.AgendaPrvekConfigStromCtrl.ascx";
            }
        }

        #region IEditAble

        public string ValidationGroupName
        {
            get
            {
                return this.validationGroupName;
            }
            set
            {
                this.validationGroupName = value;
            }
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
            get
            {
                return this;
            }
        }

        public Object EditValue
        {
            get
            {
                return DataSource;
            }
            set
            {
                // A value that isn't a List<AgendaPrvekConfig> throws InvalidCastException here;
                // null is accepted and simply clears DataSource.
                DataSource = (List<AgendaPrvekConfig>)value;
            }
        }

        public String AliasColumn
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
            return true;
        }

        #endregion


        private void AgendaPrvekConfigStromCtrl_DataChanged(object sender, AgendaPrvekConfigDataChangeArgs e)
        {
            OnDataChanged(sender, e);
        }

        /// <summary>
        /// Raises DataChanged with this control as the sender and the template's change arguments.
        /// Nothing happens when no handler is attached.
        /// </summary>
        private void OnDataChanged(object sender, AgendaPrvekConfigDataChangeArgs item)
        {
            if (w != null)
            {
                w(this, item);
            }
        }

    }
}
