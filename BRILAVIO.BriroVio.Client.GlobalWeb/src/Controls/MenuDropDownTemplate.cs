/*
 * Menu item template that shows a page-size combo box offering 10, 20, 40, 80 and 120 rows. A
 * change posts back, stores the new size in the session's user configuration and then raises
 * PageCountChanged so listeners can apply it.
 */
using System;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxMenu;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class MenuDropDownTemplate : System.Web.UI.ITemplate
    {
        #region ITemplate Member

        public void InstantiateIn(System.Web.UI.Control container)
        {
            container.Controls.Add(new System.Web.UI.LiteralControl("<table><tr><td>Záznamů na stránku</td><td>"));
            ASPxComboBox comboBox = new ASPxComboBox();
            container.Controls.Add(comboBox);
            comboBox.Width = 50;
            comboBox.DropDownWidth = 50;
            comboBox.Items.Add(new ListEditItem("10", 10));
            comboBox.Items.Add(new ListEditItem("20", 20));
            comboBox.Items.Add(new ListEditItem("40", 40));
            comboBox.Items.Add(new ListEditItem("80", 80));
            comboBox.Items.Add(new ListEditItem("120", 120));
            // With an Int32 value type, the selected value comes back as an int rather than a
            // string.
            comboBox.ValueType = Type.GetType("System.Int32");
            // Each selection posts back at once, so SelectedIndexChanged runs on the server.
            comboBox.AutoPostBack = true;
            // The menu item's DataItem must be a boxed int holding the current page size; any
            // other type makes this unboxing cast throw.
            comboBox.Value = (int)((MenuItemTemplateContainer)container).Item.DataItem;
            comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
            container.Controls.Add(new System.Web.UI.LiteralControl("</td></tr></table>"));
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox comboBox = (ASPxComboBox)sender;

            (comboBox.Page as BasePage).SessionHandler.UserConfig.GridPageSize = Convert.ToInt32(comboBox.Value);
            // The event fires only after the session setting is saved, so handlers can read the
            // new size from the user config.
            if (PageCountChanged != null)
            {
                PageCountChanged(comboBox, new EventArgs());
            }
        }

        public event EventHandler PageCountChanged;
        #endregion


    }

}
