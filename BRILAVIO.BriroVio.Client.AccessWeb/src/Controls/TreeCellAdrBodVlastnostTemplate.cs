/*
 * Renders the name cell of an address-point property row: InstantiateIn adds one Literal per cell,
 * and when the literal binds, its text is set from the row's AdresovyBodVlastnost.Nazev(). If the
 * row's data object is of another type, the literal keeps its empty text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using System.Web.UI.WebControls.WebParts;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class TreeCellAdrBodVlastnostTemplate: ITemplate
    {
        public TreeCellAdrBodVlastnostTemplate()
        {
        }

        public void InstantiateIn(Control container)
        {
            Literal ltrName = new Literal() { ID = "ltrName" };
            ltrName.DataBinding += new EventHandler(btn_DataBinding);
            container.Controls.Add(ltrName);
        }

        private void btn_DataBinding(object sender, EventArgs e)
        {
            Literal ltrName = (Literal)sender;
            // The literal was added directly to the cell container in InstantiateIn, and this cast
            // expects that container to be its naming container; the row is then read through it.
            TreeListDataCellTemplateContainer templateContainer = (TreeListDataCellTemplateContainer)ltrName.NamingContainer;

            AdresovyBodVlastnost vlastnost = ((TreeListDataItem)templateContainer.DataItem).GetDataObject() as AdresovyBodVlastnost;
            if (vlastnost!=null)
            {
                ltrName.Text = vlastnost.Nazev();
            }
        }
    }
}
