/*
 * Builds the cells of a DevExpress tree list of hardware access rights: one template shows an
 * item's icon and encoded name, the other shows a drop-down for one right option. Both templates
 * get the row's PristupPravoHwItem through the cell's naming container during data binding. The
 * option template reads and writes the item property named by optionName through reflection. It
 * also looks up the parent item in the shared data source so that PravoVolba can offer an
 * inherited choice. A post-back choice is written into the item and raised through DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    /// <summary>
    /// Buňka stromu práv k hardwaru s názvem prvku a jeho ikonou.
    /// </summary>
    public class TreeCellPristupPravoHwTemplate : ITemplate
    {
        /// <summary>
        /// Column key; it also makes the control IDs unique within the row.
        /// </summary>
        private string fieldName;

        public TreeCellPristupPravoHwTemplate(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            // The image and the literal are both filled in the literal's DataBinding handler, so
            // the image gets its URL only when the literal is data-bound.
            Image img = new Image() { ID = "img" + fieldName };
            Literal ltr = new Literal() { ID = fieldName };
            ltr.DataBinding += delegate
            {
                // The literal sits directly in the cell's template container, whose DataItem wraps
                // the bound PristupPravoHwItem.
                PristupPravoHwItem item = (PristupPravoHwItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ltr.NamingContainer).DataItem).GetDataObject();
                img.ImageUrl = GlobalWeb.WebResourceManager.GetIconWithRelativeUrl(item.ImageIndex);
                // The name is HTML-encoded so that markup characters in it show as text.
                ltr.Text = HttpUtility.HtmlEncode(item.Nazev);
            };
            container.Controls.Add(img);
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Buňka jedné volby práva k hardwaru (OptionWatchData, OptionEditAccess, OptionDirectControl): 0 = ne,
    /// 1 = ano, 2/3 = zděděno od nadřízeného (ne/ano). Kořen nabízí jen 0 a 1. Změna volby (postback) zapíše
    /// hodnotu do položky a ohlásí ji událostí DataChanged.
    /// </summary>
    public class TreeCellPristupPravoHwDefiniceTemplate : ITemplate
    {
        /// <summary>
        /// Must name a public int property of PristupPravoHwItem, because GetOption and the change
        /// handler cast and set it through reflection.
        /// </summary>
        private string optionName;
        /// <summary>
        /// List used to find the parent of a row by IdParent; when it is null, every row is treated
        /// as a root.
        /// </summary>
        private List<PristupPravoHwItem> dataSource;
        private bool editAble;

        public event EventHandler<PristupPravoHwItemDataChangeArgs> DataChanged;

        public TreeCellPristupPravoHwDefiniceTemplate(string optionName, List<PristupPravoHwItem> dataSource, bool editAble)
        {
            this.optionName = optionName;
            this.dataSource = dataSource;
            this.editAble = editAble;
        }

        public void InstantiateIn(Control container)
        {
            // AutoPostBack posts the page as soon as the choice changes, which raises
            // SelectedIndexChanged on the server.
            DropDownList ddl = new DropDownList() { ID = "op" + optionName, AutoPostBack = true, Enabled = editAble };
            ddl.DataBinding += delegate
            {
                PristupPravoHwItem item = GetItem(ddl);
                // A row counts as a root when it has no IdParent or no item has that IdRecord; a
                // root gets only the choices 0 and 1.
                PristupPravoHwItem parent = (dataSource == null || !item.IdParent.HasValue) ? null : dataSource.Find(i => i.IdRecord == item.IdParent.Value);
                PravoVolba.Fill(ddl, GetOption(item), parent == null ? (int?)null : GetOption(parent));
            };
            ddl.SelectedIndexChanged += delegate
            {
                PristupPravoHwItem item = GetItem(ddl);
                // The selected value is one of the item values "0" to "3" written by
                // PravoVolba.Fill, so int.Parse gets a plain number.
                typeof(PristupPravoHwItem).GetProperty(optionName).SetValue(item, int.Parse(ddl.SelectedValue), null);
                if (DataChanged != null)
                    DataChanged(this, new PristupPravoHwItemDataChangeArgs(item));
            };
            container.Controls.Add(ddl);
        }

        /// <summary>
        /// Walks from the drop-down to its cell template container, then to the bound data object
        /// of the row.
        /// </summary>
        private PristupPravoHwItem GetItem(Control ddl)
        {
            return (PristupPravoHwItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ddl.NamingContainer).DataItem).GetDataObject();
        }

        private int GetOption(PristupPravoHwItem item)
        {
            return (int)typeof(PristupPravoHwItem).GetProperty(optionName).GetValue(item, null);
        }
    }

    /// <summary>
    /// Volby práva v rozbalovacím seznamu: ne, ano a u podřízeného uzlu dědění s platnou hodnotou nadřízeného.
    /// </summary>
    internal static class PravoVolba
    {
        /// <summary>
        /// Indexes match the option values: 0 = no, 1 = yes, 2 = inherited no, 3 = inherited yes.
        /// </summary>
        private static readonly string[] texty = { "Ne", "Ano", "Ne (zděděno)", "Ano (zděděno)" };

        /// <summary>
        /// The list is rebuilt from scratch on every bind, so choices from an earlier bind never
        /// pile up.
        /// </summary>
        public static void Fill(DropDownList ddl, int value, int? parentValue)
        {
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem(texty[0], "0"));
            ddl.Items.Add(new ListItem(texty[1], "1"));
            if (parentValue.HasValue)
            {
                // Maps the parent's value to its effective no/yes and then to the inherited entry.
                // Example: parent 3 gives 2 + (3 - 2) = 3, "Ano (zděděno)"; parent 0 gives 2, "Ne
                // (zděděno)".
                int zdedeno = 2 + (parentValue.Value > 1 ? parentValue.Value - 2 : parentValue.Value);
                ddl.Items.Add(new ListItem(texty[zdedeno], zdedeno.ToString()));
            }
            // A value with no matching entry leaves no item marked selected. Example: value 2
            // while the parent is effectively yes, so only entry 3 exists.
            ListItem selected = ddl.Items.FindByValue(value.ToString());
            if (selected != null)
                selected.Selected = true;
        }
    }
}
