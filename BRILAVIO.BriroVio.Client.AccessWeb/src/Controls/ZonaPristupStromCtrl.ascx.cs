/*
 * Wraps the tree list that shows ZonaPristupItem rows as a hierarchy keyed by IdRecord and
 * IdParent, with its columns defined in the markup and configured here. On Page_Load it sets tree
 * behaviour, localizes captions, attaches cell templates and binds DataSource. Nazev gets the name
 * template, while Vstup and Vystup get the toggle template that shares the DataSource list.
 * Toggles change that list in place and are forwarded as this control's DataChanged event, so a
 * host reads the edited items back through EditValue. DataSource and EditAble must be set before
 * Page_Load, because the templates capture them when the columns are set up.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.AccessWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// TreeView pro zonu pristupu
    /// </summary>
    public class ZonaPristupStromCtrl : System.Web.UI.UserControl, IEditAble
    {
        protected DevExpress.Web.ASPxTreeList.ASPxTreeList treeZonaPristup;

        #region PROPERTIES

        /// <summary>
        /// When true, every column except Nazev, Vstup and Vystup is hidden.
        /// </summary>
        public bool ShowOnlyPrava { get; set; }


        #region DataChanged
        private EventHandler _dataChanged;
        public event EventHandler DataChanged
        {
            add { _dataChanged += value; }
            remove { _dataChanged -= value; }
        }
        #endregion

        /// <summary>
        /// The same list object is returned as EditValue and handed to the toggle templates.
        /// </summary>
        public List<ZonaPristupItem> DataSource { get; set; }

        /// <summary>
        /// Exposes the tree's pager settings so a host can change paging.
        /// </summary>
        public DevExpress.Web.ASPxTreeList.TreeListSettingsPager SettingsPager
        {
            get
            {
                return this.treeZonaPristup.SettingsPager;
            }
        }
        #endregion

        #region #region CONTROL CONTROL CONTROL
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
            // Binding runs after the templates are attached, so every cell is instantiated with
            // its template.
            this.treeZonaPristup.DataSource = DataSource;
            this.treeZonaPristup.DataBind();
        }

        /// <summary>
        /// Rebinding the tree after the base call reruns each template's DataBinding, which
        /// refreshes icons and names.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            this.treeZonaPristup.DataBind();
        }
        #endregion

        #region METHODS METHODS

        private void CreateControl()
        {
            this.SetTreeViewProperties();
        }

        /// <summary>
        /// TreeView vlstnosti
        /// </summary>
        private void SetTreeViewProperties()
        {
            // Partial updates are disabled and all nodes are expanded, so every row and its toggle
            // buttons are rendered.
            this.treeZonaPristup.SettingsBehavior.DisablePartialUpdate = true;
            this.treeZonaPristup.SettingsBehavior.AutoExpandAllNodes = true;
            this.treeZonaPristup.Settings.GridLines = System.Web.UI.WebControls.GridLines.Both;
            this.CreateColumns();
        }

        /// <summary>
        /// vytvoreni sloupcu v strome
        /// </summary>
        private void CreateColumns()
        {
            // These names match ZonaPristupItem members, giving the same IdParent hierarchy that
            // the toggle template walks.
            this.treeZonaPristup.KeyFieldName = "IdRecord";
            this.treeZonaPristup.ParentFieldName = "IdParent";

            foreach (TreeListColumn col in this.treeZonaPristup.Columns)
            {
                this.LocalizeColumn(col);
                // Default visibility comes from ShowOnlyPrava; the Nazev, Vstup and Vystup cases
                // below turn themselves back on.
                col.Visible = this.ShowOnlyPrava ? false : true;

                if (col is TreeListDataColumn)
                {
                    TreeListDataColumn colData = (TreeListDataColumn)col;
                    switch (col.Name)
                    {
                        case "Nazev":
                            colData.DataCellTemplate = new TreeCellZonaPristupTemplate(colData.Name);
                            // The same template instance serves both display and edit cells.
                            colData.EditCellTemplate = colData.DataCellTemplate;

                            colData.ReadOnly = true;
                            col.Visible = true;
                            break;

                        case "Vstup":
                        case "Vystup":
                            col.Visible = true;
                            colData.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                            colData.CellStyle.VerticalAlign = VerticalAlign.Middle;
                            colData.EditCellStyle.HorizontalAlign = colData.CellStyle.HorizontalAlign;
                            colData.EditCellStyle.VerticalAlign = colData.CellStyle.VerticalAlign;
                            // Each of the two columns gets its own template holding the DataSource
                            // list and the current EditAble value; its DataChanged is relayed
                            // through this control.
                            colData.DataCellTemplate = new TreeCellZonaPristupDefiniceTemplate(colData.Name, this.DataSource, EditAble);
                            ((TreeCellZonaPristupDefiniceTemplate)(colData.DataCellTemplate)).DataChanged += new EventHandler(ZonaPristupStromCtrl_DataChanged);
                            colData.EditCellTemplate = colData.DataCellTemplate;
                            colData.Width = Unit.Pixel(50);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// preklad sloupcu
        /// </summary>
        private void LocalizeColumn(TreeListColumn col)
        {
            // Columns not listed keep the caption given in the markup.
            switch (col.Name)
            {
                case "Nazev":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColNazev");
                    break;
                case "Vstup":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColVstup");
                    break;
                case "Vystup":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColVystup");
                    break;
                case "Pristup":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColPristup");
                    break;
                case "Dochazka":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColDochazka");
                    break;
                case "Vyroba":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColVyroba");
                    break;
                case "ModPristupu":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColModPristup");
                    break;
                case "PlatiOd":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostOd");
                    break;
                case "PlatiDo":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColPlatnostDo");
                    break;
                case "RezimOtisku":
                    col.Caption = GlobalWeb.WebResourceManager.GetString("WebAccess_Pristup_ColRezim");
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region IEditAble Members

        public static string PathOfASCXToLoad
        {
            get { return "BRILAVIO.BriroVio.Client.AccessWeb.Controls.ZonaPristupStromCtrl.ascx"; }
        }

        private string validationGroupName;
        public string ValidationGroupName
        {
            get { return this.validationGroupName; }
            set { this.validationGroupName = value; }
        }

        bool editable;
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

        private Unit width;
        public Unit Width
        {
            get { return width; }
            set { width = value; }
        }

        bool req;
        public bool Required
        {
            get
            {
                return this.req;
            }
            set
            {
                this.req = value;
            }
        }

        public Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Getting returns the live DataSource list, including any toggles made by the cell
        /// templates; setting needs a List&lt;ZonaPristupItem&gt;, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public object EditValue
        {
            get { return this.DataSource; }
            set
            {
                this.DataSource = (List<ZonaPristupItem>)value;
            }
        }

        public string AliasColumn
        {
            get
            {
                return this.aliasColumn;
            }
            set
            {
                this.aliasColumn = value;
            }
        }

        private string aliasColumn;

        /// <summary>
        /// Always valid; Required is stored but not checked here.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }

        private void ZonaPristupStromCtrl_DataChanged(object sender, EventArgs e)
        {
            OnDataChanged(sender, e);
        }

        /// <summary>
        /// The sender is replaced by this control, so handlers see ZonaPristupStromCtrl rather than
        /// the template, while the EventArgs pass through unchanged.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs item)
        {
            if (_dataChanged != null)
            {
                _dataChanged(this, item);
            }
        }
        #endregion
    }
}
