/*
 * Supplies the display cell template for the access-zone tree. For the Nazev field it wraps an
 * icon image and a literal in a one-row HTML table; for any other field it adds only the literal.
 * On data binding the literal receives the HTML-encoded item name, and the image, found again by
 * its "img" + field name ID, gets the icon for the item's ImageIndex.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class TreeCellZonaPristupTemplate : ITemplate
    {
        /// <summary>
        /// Holds only the last image created; binding looks the image up in its own container
        /// instead, since one template instance serves every row.
        /// </summary>
        private Image img;
        private string fieldName;

        public TreeCellZonaPristupTemplate(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            // Only Nazev gets the image cell, which is why ltr_DataBinding looks for the image
            // only in that case.
            if (this.fieldName == "Nazev")
            {
                container.Controls.Add(new LiteralControl("<table><tr><td style=\"padding-right:1px\">"));

                img = new Image();
                img.ID = "img" + this.fieldName;
                container.Controls.Add(img);

                container.Controls.Add(new LiteralControl("</td><td>"));
            }

            Literal l = new Literal();
            l.ID = this.fieldName;
            l.DataBinding += new EventHandler(ltr_DataBinding);
            container.Controls.Add(l);

            if (this.fieldName == "Nazev")
                container.Controls.Add(new LiteralControl("</td></tr></table>"));
        }

        private void ltr_DataBinding(object sender, EventArgs e)
        {
            Literal l = (Literal)sender;
            TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)l.NamingContainer;
            ZonaPristupItem item = (ZonaPristupItem)((TreeListDataItem)container.DataItem).GetDataObject();
            if (item == null)
                return;
            switch ((fieldName))
            {
                case "Nazev":
                    // Encoding keeps markup contained in the name from being rendered as HTML by
                    // the literal.
                    l.Text = System.Web.HttpUtility.HtmlEncode(item.Nazev);
                    ((Image)container.FindControl("img" + this.fieldName)).ImageUrl = GlobalWeb.WebResourceManager.GetIconWithRelativeUrl(item.ImageIndex);
                    break;
            }
        }
    }
}
