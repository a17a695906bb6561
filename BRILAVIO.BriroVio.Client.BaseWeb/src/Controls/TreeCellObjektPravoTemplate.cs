/*
 * Cell templates for an ASPxTreeList of rights. TreeCellObjektPravoTemplate shows the item name as
 * encoded text, and TreeCellObjektPravoDefiniceTemplate puts a drop-down for one kind of right
 * into each row. Both reach their ObjektPravoItem during DataBinding through the cell's naming
 * container, so they work only inside a TreeListDataCellTemplateContainer. The drop-down is
 * rebuilt on every data binding from the item and its parent in the shared list. A user selection
 * posts back, writes the new option into the item and raises DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    /// <summary>
    /// Buňka stromu práv s názvem objektu (ObjektPravoItemExtension.Nazev).
    /// </summary>
    public class TreeCellObjektPravoTemplate : ITemplate
    {
        private string fieldName;

        public TreeCellObjektPravoTemplate(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            Literal ltr = new Literal() { ID = fieldName };
            ltr.DataBinding += delegate
            {
                // The cast chain expects the literal to sit directly in a tree list data cell. In
                // any other container the casts throw InvalidCastException.
                ObjektPravoItem item = (ObjektPravoItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ltr.NamingContainer).DataItem).GetDataObject();
                // HtmlEncode makes the name render as text even when it contains characters such
                // as < or &.
                ltr.Text = HttpUtility.HtmlEncode(item.Nazev());
            };
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Buňka jedné volby práva: 0 = ne, 1 = ano, 2/3 = zděděno od nadřízeného (ne/ano). Kořen nabízí jen 0 a 1,
    /// podřízený uzel navíc dědění s platnou hodnotou nadřízeného. Změna volby (postback) zapíše hodnotu
    /// do položky a ohlásí ji událostí DataChanged.
    /// </summary>
    public class TreeCellObjektPravoDefiniceTemplate : ITemplate
    {
        /// <summary>
        /// The array index equals the option value, so a stored option selects its own text.
        /// </summary>
        private static readonly string[] texty = { "Ne", "Ano", "Ne (zděděno)", "Ano (zděděno)" };

        private ObjektPravoType objektPravoType;
        /// <summary>
        /// Flat list of all tree items, searched by IdRecord to find a row's parent. When it is
        /// null, no inherited option is ever offered.
        /// </summary>
        private List<ObjektPravoItem> dataSource;
        private bool editAble;

        public event EventHandler<ObjektPravoItemDataChangeArgs> DataChanged;

        public TreeCellObjektPravoDefiniceTemplate(ObjektPravoType objektPravoType, List<ObjektPravoItem> dataSource, bool editAble)
        {
            this.objektPravoType = objektPravoType;
            this.dataSource = dataSource;
            this.editAble = editAble;
        }

        public void InstantiateIn(Control container)
        {
            // The ID embeds the right kind, e.g. "opShow", so drop-downs for different kinds in
            // the same row get distinct IDs. AutoPostBack posts back on each selection change.
            DropDownList ddl = new DropDownList() { ID = "op" + objektPravoType, AutoPostBack = true, Enabled = editAble };
            ddl.DataBinding += ddl_DataBinding;
            ddl.SelectedIndexChanged += ddl_SelectedIndexChanged;
            container.Controls.Add(ddl);
        }

        private ObjektPravoItem GetItem(Control ddl)
        {
            return (ObjektPravoItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ddl.NamingContainer).DataItem).GetDataObject();
        }

        private void ddl_DataBinding(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            ObjektPravoItem item = GetItem(ddl);
            // A row without IdParent, or whose parent is not in the list, is treated like the root
            // and gets only options 0 and 1.
            ObjektPravoItem parent = (dataSource == null || !item.IdParent.HasValue) ? null : dataSource.Find(i => i.IdRecord == item.IdParent.Value);

            ddl.Items.Clear();
            ddl.Items.Add(new ListItem(texty[0], "0"));
            ddl.Items.Add(new ListItem(texty[1], "1"));
            if (parent != null)
            {
                int rodic = GetOption(parent);
                // The parent's inherited values 2 and 3 are first folded back to 0 and 1, then 2
                // is added. A parent at 3 therefore yields option 3, and a parent at 0 yields
                // option 2, so a child only inherits the parent's effective value.
                int zdedeno = 2 + (rodic > 1 ? rodic - 2 : rodic);
                ddl.Items.Add(new ListItem(texty[zdedeno], zdedeno.ToString()));
            }
            // If the stored option is not among the offered items, e.g. 2 on the root, nothing is
            // marked selected and the list shows its first item.
            ListItem selected = ddl.Items.FindByValue(GetOption(item).ToString());
            if (selected != null)
                selected.Selected = true;
        }

        private void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            ObjektPravoItem item = GetItem(ddl);
            // SelectedValue is always one of the values added in ddl_DataBinding, "0" to "3", so
            // int.Parse succeeds. The option is written into the item before DataChanged is
            // raised, so handlers see the new value.
            SetOption(item, int.Parse(ddl.SelectedValue));
            if (DataChanged != null)
                DataChanged(this, new ObjektPravoItemDataChangeArgs(item));
        }

        private int GetOption(ObjektPravoItem item)
        {
            switch (objektPravoType)
            {
                case ObjektPravoType.Show: return item.OptionShow;
                case ObjektPravoType.New: return item.OptionNew;
                case ObjektPravoType.Edit: return item.OptionEdit;
                case ObjektPravoType.Delete: return item.OptionDelete;
                case ObjektPravoType.EditStructure: return item.OptionEditStructure;
                case ObjektPravoType.EditAccess: return item.OptionEditAccess;
                // Any kind not listed above, WatchData included, falls through to OptionWatchData.
                // SetOption uses the same mapping, so reads and writes always address the same
                // option.
                default: return item.OptionWatchData;
            }
        }

        private void SetOption(ObjektPravoItem item, int value)
        {
            switch (objektPravoType)
            {
                case ObjektPravoType.Show: item.OptionShow = value; break;
                case ObjektPravoType.New: item.OptionNew = value; break;
                case ObjektPravoType.Edit: item.OptionEdit = value; break;
                case ObjektPravoType.Delete: item.OptionDelete = value; break;
                case ObjektPravoType.EditStructure: item.OptionEditStructure = value; break;
                case ObjektPravoType.EditAccess: item.OptionEditAccess = value; break;
                default: item.OptionWatchData = value; break;
            }
        }
    }
}
