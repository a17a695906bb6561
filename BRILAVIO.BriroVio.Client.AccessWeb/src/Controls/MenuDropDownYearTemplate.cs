/*
 * Supplies a menu item template that fills each item with an 80-pixel combo box of years,
 * preselects the year held in the item's data, and raises PageCountChanged from the combo's
 * selection handler. Because the combo posts back on every change, the handler runs on the server,
 * and a parent subscribed to PageCountChanged receives the combo box as the sender.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxTreeList;
using System.Web.UI.WebControls.WebParts;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class MenuDropDownYearTemplate : ITemplate
    {
        private const int yearoffset = 10;

        public void InstantiateIn(System.Web.UI.Control container)
        {
            ASPxComboBox comboBox = new ASPxComboBox();
            container.Controls.Add(comboBox);
            comboBox.Width = 80;
            comboBox.DropDownWidth = 80;

            // Populate the combo box with a list of years.  
            for (int i = DateTime.Now.Year; i < DateTime.Now.Year + yearoffset; i++)
            {
                comboBox.Items.Add(new ListEditItem(i.ToString(), i));
            }

            comboBox.ValueType = System.Type.GetType("Int32");
            comboBox.AutoPostBack = true;
            // The container must be a menu item template container whose item's DataItem is a
            // boxed int; any other container, or a null or non-int DataItem, makes this cast
            // throw.
            comboBox.Value = (int)((DevExpress.Web.ASPxMenu.MenuItemTemplateContainer)container).Item.DataItem;
            comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// The selected year goes to the parent only; the user's grid page size stays as it is.
        /// </summary>
        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox comboBox = (ASPxComboBox)sender;
            // Fire event to notify parent.  
            if (PageCountChanged != null)
            {
                PageCountChanged((object)comboBox, new EventArgs());
            }
        }

        public event EventHandler PageCountChanged;
    }  
}
