/*
 * Builds DevExpress tree-list cell templates for editing access rights. Read-only cells show an
 * item's name, and for access items also its icon; editable cells show a drop-down or a check box
 * bound to the row's PristupPravoItem or PristupPravoSkupinaSnimacItem. Each template creates its
 * controls in InstantiateIn and fills them in a DataBinding handler, which reads the row object
 * through the naming container's TreeListDataItem. Editable cells post back on change, write the
 * new value straight into the row object, then raise DataChanged so the page can react.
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
    /// Buňka stromu přístupových práv s názvem prvku a jeho ikonou.
    /// </summary>
    public class TreeCellPravoPristupTemplate : ITemplate
    {
        private string fieldName;

        public TreeCellPravoPristupTemplate(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            // The image ID is prefixed so it does not clash with the literal, which takes
            // fieldName itself as its ID in the same naming container.
            Image img = new Image() { ID = "img" + fieldName };
            Literal ltr = new Literal() { ID = fieldName };
            ltr.DataBinding += delegate
            {
                // This cast chain holds only when the template is used as a data cell template of
                // an ASPxTreeList bound to PristupPravoItem objects; any other container or row
                // type throws InvalidCastException during binding.
                PristupPravoItem item = (PristupPravoItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ltr.NamingContainer).DataItem).GetDataObject();
                img.ImageUrl = GlobalWeb.WebResourceManager.GetIconWithRelativeUrl(item.ImageIndex);
                // The name is HTML-encoded because a Literal renders its Text as given.
                ltr.Text = HttpUtility.HtmlEncode(item.Nazev);
            };
            container.Controls.Add(img);
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Buňka jedné volby přístupového práva podle jména sloupce: Pristup (OptionAccess), Dochazka
    /// (OptionAttendance), Vyroba (OptionProduction); hodnoty jako u práv k hardwaru (0/1 vlastní, 2/3 zděděné).
    /// Volbu, kterou prvek nepovoluje (Enabled...), nelze měnit.
    /// </summary>
    public class TreeCellPravoPristupDefiniceTemplate : ITemplate
    {
        private string columnName;
        private List<PristupPravoItem> dataSource;
        private bool editAble;

        public event EventHandler<PristupPravoItemDataChangeArgs> DataChanged;

        public TreeCellPravoPristupDefiniceTemplate(string columnName, List<PristupPravoItem> dataSource, bool editAble)
        {
            this.columnName = columnName;
            this.dataSource = dataSource;
            this.editAble = editAble;
        }

        public void InstantiateIn(Control container)
        {
            // AutoPostBack makes every selection change post back at once, so SelectedIndexChanged
            // fires for each change rather than on a later submit.
            DropDownList ddl = new DropDownList() { ID = "op" + columnName, AutoPostBack = true };
            ddl.DataBinding += delegate
            {
                PristupPravoItem item = GetItem(ddl);
                // The parent is looked up in dataSource by IdParent. With no list, no parent id or
                // no match, parent stays null and Fill gets no parent value. For example, an item
                // with IdParent 5 finds the entry whose IdRecord is 5.
                PristupPravoItem parent = (dataSource == null || !item.IdParent.HasValue) ? null : dataSource.Find(i => i.IdRecord == item.IdParent.Value);
                PravoVolba.Fill(ddl, GetOption(item), parent == null ? (int?)null : GetOption(parent));
                // Editing needs both the template-wide editAble flag and the item's own Enabled
                // flag for this column.
                ddl.Enabled = editAble && IsEnabled(item);
            };
            ddl.SelectedIndexChanged += delegate
            {
                PristupPravoItem item = GetItem(ddl);
                // SelectedValue is parsed as int. The column switch below must match GetOption and
                // IsEnabled, so the value lands in the same property it was read from.
                int value = int.Parse(ddl.SelectedValue);
                switch (columnName)
                {
                    case "Dochazka": item.OptionAttendance = value; break;
                    case "Vyroba": item.OptionProduction = value; break;
                    default: item.OptionAccess = value; break;
                }
                if (DataChanged != null)
                    DataChanged(this, new PristupPravoItemDataChangeArgs(item));
            };
            container.Controls.Add(ddl);
        }

        private PristupPravoItem GetItem(Control ddl)
        {
            // This uses the same cast chain as the name cell, so the control must sit directly in
            // a tree-list data cell.
            return (PristupPravoItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ddl.NamingContainer).DataItem).GetDataObject();
        }

        private int GetOption(PristupPravoItem item)
        {
            // Any column name other than "Dochazka" or "Vyroba", including "Pristup", reads
            // OptionAccess.
            switch (columnName)
            {
                case "Dochazka": return item.OptionAttendance;
                case "Vyroba": return item.OptionProduction;
                default: return item.OptionAccess;
            }
        }

        private bool IsEnabled(PristupPravoItem item)
        {
            switch (columnName)
            {
                case "Dochazka": return item.EnabledAttendance;
                case "Vyroba": return item.EnabledProduction;
                default: return item.EnabledAccess;
            }
        }
    }

    /// <summary>
    /// Buňka s názvem skupiny snímačů v právech do skupin snímačů.
    /// </summary>
    public class TreeCellPravoPristupSkOprTemplate : ITemplate
    {
        private string fieldName;

        public TreeCellPravoPristupSkOprTemplate(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            Literal ltr = new Literal() { ID = fieldName };
            ltr.DataBinding += delegate
            {
                PristupPravoSkupinaSnimacItem item = (PristupPravoSkupinaSnimacItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)ltr.NamingContainer).DataItem).GetDataObject();
                // The description is HTML-encoded because a Literal renders its Text as given.
                ltr.Text = HttpUtility.HtmlEncode(item.SkupinaSnimacuDescription);
            };
            container.Controls.Add(ltr);
        }
    }

    /// <summary>
    /// Zaškrtávací buňka přístupu do skupiny snímačů; změna (postback) zapíše Access do položky a ohlásí ji
    /// událostí DataChanged.
    /// </summary>
    public class TreeCellPravoPristupSkOprAccessTemplate : ITemplate
    {
        private string fieldName;
        private List<PristupPravoSkupinaSnimacItem> dataSource;
        private bool editAble;

        public event EventHandler DataChanged;

        public TreeCellPravoPristupSkOprAccessTemplate(string fieldName, List<PristupPravoSkupinaSnimacItem> dataSource, bool editAble)
        {
            this.fieldName = fieldName;
            this.dataSource = dataSource;
            this.editAble = editAble;
        }

        public void InstantiateIn(Control container)
        {
            // Enabled is fixed at creation from editAble alone; unlike the drop-down, no per-item
            // flag is checked.
            CheckBox chk = new CheckBox() { ID = "chk" + fieldName, AutoPostBack = true, Enabled = editAble };
            chk.DataBinding += delegate { chk.Checked = GetItem(chk).Access; };
            chk.CheckedChanged += delegate
            {
                // The new check state is written into the row object before DataChanged is raised,
                // so handlers already see the updated Access. The event carries only
                // EventArgs.Empty, not the item.
                GetItem(chk).Access = chk.Checked;
                if (DataChanged != null)
                    DataChanged(this, EventArgs.Empty);
            };
            container.Controls.Add(chk);
        }

        private PristupPravoSkupinaSnimacItem GetItem(Control chk)
        {
            return (PristupPravoSkupinaSnimacItem)((TreeListDataItem)((TreeListDataCellTemplateContainer)chk.NamingContainer).DataItem).GetDataObject();
        }
    }
}
