/*
 * Grid header template that renders a plain HTML checkbox. Its click calls SelectAllRowsOnPage on
 * the grid's client-side object, passing the checkbox's new checked state.
 */
using System;
using System.Text;
using System.Web;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class GridColumnHeadSelectAll : System.Web.UI.ITemplate
    {
        private string gridClientInstanceName = "";

        public GridColumnHeadSelectAll(string gridClientInstanceName)
        {
            this.gridClientInstanceName = gridClientInstanceName;
        }

        #region ITemplate Member

        public void InstantiateIn(System.Web.UI.Control container)
        {
            // Without a client instance name there is no script object to call, so the header cell
            // stays empty.
            if (!String.IsNullOrEmpty(gridClientInstanceName))
            {
                string stOdznacit = WebResourceManager.GetString("FormMenuItem_bbiUpravyVybratVse");
                // The tooltip text comes from the resources, and the instance name is written into
                // the onclick script as given.
                string line = String.Format("<input type=\"checkbox\" onclick=\"{0}.SelectAllRowsOnPage(this.checked);\" style=\"vertical-align:middle;\" title=\"{1}\"></input>", this.gridClientInstanceName, stOdznacit);
                container.Controls.Add(new System.Web.UI.LiteralControl(line));
            }
        }

        #endregion
    }
}
