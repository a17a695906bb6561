/*
 * Grid and tree cell templates for editing agenda rights. The caption templates bind a literal to
 * the row's AgendaPravoItem through the cell's naming container and HTML-encode its caption. The
 * option template creates a postback drop-down in each cell, and its fieldName selects which pair
 * of result and inherit properties it reads and writes. At data binding it rebuilds the items from
 * the inherit value and selects the current result. On a selection change it writes the parsed
 * value back into the item and raises DataChanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    /// <summary>
    /// Změněná položka práv k agendám (volba práva, editace nebo zobrazení prvku).
    /// </summary>
    public class AgendaPravoItemDataChangeArgs : EventArgs
    {
        public AgendaPravoItemDataChangeArgs(AgendaPravoItem item)
        {
            Item = item;
        }

        /// <summary>
        /// Holds the item after the new value was already written into it.
        /// </summary>
        public AgendaPravoItem Item { get; private set; }
    }

    /// <summary>
    /// Buňka stromu agend s názvem skupiny nebo agendy.
    /// </summary>
    public class TreeCellAgendaPravoTemplate : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            Literal ltr = new Literal() { ID = "ltrCaption" };
            // Runs at data binding, when the naming container is the tree's cell container. The
            // double cast reaches the bound object and throws if the literal sits in another
            // container.
            ltr.DataBinding += delegate
            {
                AgendaPravoItem item = (AgendaPravoItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ltr.NamingContainer).DataItem).GetDataObject();
                ltr.Text = HttpUtility.HtmlEncode(item.GetCaption());
            };
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Buňka mřížky s názvem práva nebo prvku agendy.
    /// </summary>
    public class GridColAgendaPravoKeyFieldTemplate : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            Literal ltr = new Literal() { ID = "ltrCaption" };
            ltr.DataBinding += delegate
            {
                // Here the grid container's DataItem is the item itself, so no GetDataObject step
                // is needed as in the tree.
                AgendaPravoItem item = (AgendaPravoItem)((GridViewDataItemTemplateContainer)ltr.NamingContainer).DataItem;
                ltr.Text = HttpUtility.HtmlEncode(item.GetCaption());
            };
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Buňka jedné volby (OptionResult, EditableResult, VisibleResult): 0/1 přímo ne/ano, 2/3 dle rolí
    /// ne/ano, bez hodnoty dle rolí. Volba dle rolí zruší přímou hodnotu. Změna (postback) zapíše
    /// volbu do položky a ohlásí ji událostí DataChanged.
    /// </summary>
    public class GridColAgendaPravoOptionTemplate : ITemplate
    {
        private string fieldName;
        private bool editAble;

        public event EventHandler<AgendaPravoItemDataChangeArgs> DataChanged;

        public GridColAgendaPravoOptionTemplate(string fieldName, bool editAble)
        {
            this.fieldName = fieldName;
            this.editAble = editAble;
        }

        public void InstantiateIn(Control container)
        {
            // The ID is the field name, so each column's drop-down has a distinct ID within its
            // row. AutoPostBack sends every change to the server at once.
            DropDownList ddl = new DropDownList() { ID = fieldName, AutoPostBack = true, Enabled = editAble };
            ddl.DataBinding += ddl_DataBinding;
            ddl.SelectedIndexChanged += ddl_SelectedIndexChanged;
            container.Controls.Add(ddl);
        }

        private static AgendaPravoItem GetItem(Control ddl)
        {
            // Relies on the drop-down sitting directly in a grid data-item container.
            return (AgendaPravoItem)((GridViewDataItemTemplateContainer)ddl.NamingContainer).DataItem;
        }

        private int? GetOption(AgendaPravoItem item)
        {
            // Any field name other than EditableResult or VisibleResult falls through to the
            // Option properties.
            switch (fieldName)
            {
                case "EditableResult": return item.EditableResult;
                case "VisibleResult": return item.VisibleResult;
                default: return item.OptionResult;
            }
        }

        private bool? GetInherit(AgendaPravoItem item)
        {
            switch (fieldName)
            {
                case "EditableResult": return item.EditableInherit;
                case "VisibleResult": return item.VisibleInherit;
                default: return item.OptionInherit;
            }
        }

        private void SetOption(AgendaPravoItem item, int? value)
        {
            switch (fieldName)
            {
                case "EditableResult": item.EditableResult = value; break;
                case "VisibleResult": item.VisibleResult = value; break;
                default: item.OptionResult = value; break;
            }
        }

        private void ddl_DataBinding(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            AgendaPravoItem item = GetItem(ddl);
            bool? inherit = GetInherit(item);

            // Clearing first keeps repeated binding from stacking duplicate items.
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem(WebResourceManager.GetString("WebCore_AgendaPravoCtrl_Volba0"), "0"));
            ddl.Items.Add(new ListItem(WebResourceManager.GetString("WebCore_AgendaPravoCtrl_Volba1"), "1"));
            if (inherit.HasValue)
            {
                // True inherit gives 3 and false gives 2. The resource key is built from the same
                // number, for example WebCore_AgendaPravoCtrl_Volba3, so the item's value and text
                // match.
                int zdedeno = inherit.Value ? 3 : 2;
                ddl.Items.Add(new ListItem(WebResourceManager.GetString("WebCore_AgendaPravoCtrl_Volba" + zdedeno), zdedeno.ToString()));
            }
            else
            {
                // With no inherited value the third item has an empty value, which maps back to
                // null on change.
                ddl.Items.Add(new ListItem(WebResourceManager.GetString("WebCore_AgendaPravoCtrl_VolbaZadna"), ""));
            }
            int? option = GetOption(item);
            // A null result looks for the empty value. A stored number with no matching item, such
            // as 2 when inherit is true, finds nothing, so no item is marked selected.
            ListItem selected = ddl.Items.FindByValue(option.HasValue ? option.Value.ToString() : "");
            if (selected != null)
                selected.Selected = true;
        }

        private void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            AgendaPravoItem item = GetItem(ddl);
            // An empty selection becomes null and anything else is parsed, so only values written
            // in ddl_DataBinding reach the item.
            SetOption(item, ddl.SelectedValue == "" ? (int?)null : int.Parse(ddl.SelectedValue));
            // Raised only when a handler is attached, and always after the item was updated.
            if (DataChanged != null)
                DataChanged(this, new AgendaPravoItemDataChangeArgs(item));
        }
    }
}
