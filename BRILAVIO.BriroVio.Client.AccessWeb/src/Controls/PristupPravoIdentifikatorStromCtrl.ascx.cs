/*
 * Tree user control that shows access-right items in a DevExpress tree list, linking rows through
 * IdRecord and IdParent. On each load it rebuilds the columns and then binds DataSource. The first
 * column is kept, and one templated column is added for each name in pristupPravoHwTypes. When a
 * cell template reports a change, the changed item's setting is pushed down through its
 * descendants with SetByParent, and then DataChanged is raised to the host. EditAble and
 * DataSource must be set before Page_Load, because the column templates capture them when they are
 * built.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using BRILAVIO.BriroVio.Client.Access;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;

using System.Web.UI.WebControls;



namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoIdentifikatorStromCtrl : UserControl, IEditAble

    {
        /// <summary>
        /// Each name becomes one column; "Pristup" gives FieldName "OptionPristup" and Name
        /// "colDirectOptionPristup".
        /// </summary>
        private List<string> pristupPravoHwTypes = new List<string>() { "Pristup" };
        
        private bool editable;
        private Unit width;
        private EventHandler dataChanged;
        private string validationGroupName;
        private bool req;
        private string aliasColumn;

        protected ASPxTreeList treePravoPristup;

        #region props

        /// <summary>
        /// Handlers are combined into the private delegate that OnDataChanged invokes.
        /// </summary>
        public event EventHandler DataChanged
        {
            add { dataChanged = (EventHandler)Delegate.Combine(dataChanged, value); }
            remove { dataChanged = (EventHandler)Delegate.Remove(dataChanged, value); }
        }

        public List<PristupPravoItem> DataSource { get; set; }

        /// <summary>
        /// Exposed so the host can set the page size before this control loads.
        /// </summary>
        public TreeListSettingsPager SettingsPager => treePravoPristup.SettingsPager;
        
        #endregion
        
        protected void Page_Load(object sender, EventArgs e)
        {
            CreateControl();
            treePravoPristup.DataSource = DataSource;
            treePravoPristup.DataBind();
        }


        /// <summary>
        /// The base binding runs first, then the tree is rebound explicitly; the host calls this
        /// after reloading data.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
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
            treePravoPristup.SettingsPager.Mode = TreeListPagerMode.ShowPager;
            CreateColumns();
        }

        private void CreateColumns()
        {
            treePravoPristup.KeyFieldName = "IdRecord";
            treePravoPristup.ParentFieldName = "IdParent";

            // Deletes every column after the first, so the columns rebuilt on each postback do not
            // pile up.
            while (treePravoPristup.Columns.Count > 1)
            {
                treePravoPristup.Columns.RemoveAt(1);
            }

            TreeListDataColumn col;
            foreach (string colName in pristupPravoHwTypes)
            {
                col = new TreeListDataColumn();
                LocalizeColumn(col, colName);
                col.FieldName = $"Option{colName.ToString()}";
                col.Name = $"colDirect{col.FieldName}";
                // Position in pristupPravoHwTypes, so "Pristup" is at visible index 0.
                col.VisibleIndex = pristupPravoHwTypes.IndexOf(colName);
                col.Width = Unit.Pixel(50);
                col.AllowSort = DefaultBoolean.False;
                col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                col.CellStyle.VerticalAlign = VerticalAlign.Middle;
                col.EditCellStyle.HorizontalAlign = col.CellStyle.HorizontalAlign;
                col.EditCellStyle.VerticalAlign = col.CellStyle.VerticalAlign;
                // The template captures the column name, the current DataSource and EditAble; the
                // same instance serves as the edit template.
                col.DataCellTemplate = new TreeCellPravoPristupDefiniceTemplate(colName, DataSource, EditAble);
                ((TreeCellPravoPristupDefiniceTemplate)col.DataCellTemplate).DataChanged += (PristupPravoObjektStromCtrl_DataChanged);
                col.EditCellTemplate = col.DataCellTemplate;
                treePravoPristup.Columns.Add(col);
            }

            // Only a data column named "Nazev" is changed: it gets a read-only name template and a
            // localized caption.
            foreach (TreeListColumn col2 in treePravoPristup.Columns)
            {
                if (col2 is TreeListDataColumn)
                {
                    col = (TreeListDataColumn) col2;
                    switch (col2.Name)
                    {
                        case "Nazev":
                            col.DataCellTemplate = new TreeCellPravoPristupTemplate(col.Name);
                            col.EditCellTemplate = col.DataCellTemplate;
                            col.ReadOnly = true;
                            col2.Visible = true;
                            col2.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_ColNazev");
                            break;
                    }
                }
            }
        }

        private void LocalizeColumn(TreeListColumn col, string colName)
        {
            switch (colName)
            {
                case "Pristup":
                    col.Caption = WebResourceManager.GetString("WebAccess_PristupPravoHw_OptionEditAccess");
                    break;
            }
        }

        public static string PathOfASCXToLoad => "BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupPravoIdentifikatorStromCtrl.ascx";

        #region IEditAble Members

        public string ValidationGroupName
        {
            get { return validationGroupName; }
            set { validationGroupName = value; }
        }

        public bool EditAble
        {
            get { return editable; }

            set
            {
                editable = value;
            }
        }

        public Unit Width
        {
            get { return width; }

            set
            {
                width = value;
            }
        }

        public bool Required
        {
            get { return req; }

            set
            {
                req = value;
            }
        }

        public Control UserControl => this;

        /// <summary>
        /// Maps straight to DataSource; null is accepted, and any other non-list value throws
        /// InvalidCastException.
        /// </summary>
        public object EditValue
        {
            get
            {
                return DataSource;
            }
            set
            {
                DataSource = (List<PristupPravoItem>)value;
            }
        }

        public string AliasColumn
        {
            get { return aliasColumn; }
            set { aliasColumn = value; }
        }


        /// <summary>
        /// No validation is done; the control always reports itself valid.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Recursion goes deeper only where SetByParent returns true; for a chain A→B→C, a change
        /// of A updates B, and C only if B reports it changed.
        /// </summary>
        private void SetChildItems(PristupPravoItem ppItem)
        {
            var childs = GetChildItems(ppItem);

            foreach (var child in childs)
            {
                if (child.SetByParent(ppItem))
                {
                    SetChildItems(child);
                }
            }
        }

        /// <summary>
        /// Each call scans the whole DataSource; items with no IdParent are roots and never match.
        /// </summary>
        private List<PristupPravoItem> GetChildItems(PristupPravoItem ppItem)
        {
            List<PristupPravoItem> childs = new List<PristupPravoItem>();

            foreach (var item in DataSource)
            {
                if (item.IdParent.HasValue && item.IdParent.GetValueOrDefault() == ppItem.IdRecord)
                {
                    childs.Add(item);
                }
            }

            return childs;
        }

        /// <summary>
        /// Children are updated before DataChanged is raised, so the host saves the propagated
        /// state.
        /// </summary>
        private void PristupPravoObjektStromCtrl_DataChanged(object sender, PristupPravoItemDataChangeArgs e)
        {
            SetChildItems(e.Item);
            OnDataChanged(sender, e);
        }
        private void OnDataChanged(object sender, EventArgs e)
        {
            // With no subscribers the change is not passed on.
            if (dataChanged != null) dataChanged(sender, e);
        }
    }
}
