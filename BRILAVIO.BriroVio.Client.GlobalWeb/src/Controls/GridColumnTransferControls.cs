using System;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// Cell template whose link calls a Transfer function in the opener window, passing the record
    /// id and caption.
    /// </summary>
    public class GridColumnTransferControls : System.Web.UI.ITemplate
    {
        public GridColumnTransferControls()
            : this("")
        {
        }

        string idTransfer = "";

        public GridColumnTransferControls(string idTransfer)
        {
            this.idTransfer = idTransfer;
        }

        #region ITemplate Member

        public void InstantiateIn(System.Web.UI.Control container)
        {
            ASPxHyperLink hpEdit = new ASPxHyperLink();
            container.Controls.Add(hpEdit);
            hpEdit.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(IconResource.TransferIcon);

            hpEdit.DataBinding += new EventHandler(hpEdit_DataBinding);
        }

        private void hpEdit_DataBinding(object sender, EventArgs e)
        {
            ASPxHyperLink hpEdit = (ASPxHyperLink)sender;

            object dataItem = null;
            if (hpEdit.NamingContainer is TreeListDataCellTemplateContainer)
            {
                TreeListDataCellTemplateContainer containerGrid = (TreeListDataCellTemplateContainer)hpEdit.NamingContainer;
                dataItem = containerGrid.DataItem;
            }
            else if (hpEdit.NamingContainer is GridViewDataItemTemplateContainer)
            {
                GridViewDataItemTemplateContainer containerGrid = (GridViewDataItemTemplateContainer)hpEdit.NamingContainer;
                dataItem = containerGrid.Grid.GetRow(containerGrid.VisibleIndex);
            }

            // Only ListRecord rows get a link.
            if (dataItem is ListRecord)
            {
                ListRecord record = (ListRecord)dataItem;
                // Backslashes are escaped before quotes. Otherwise the backslash added in front of
                // a quote would be doubled again. Example: O'Neil becomes O\'Neil. A null caption
                // becomes an empty string.
                // Percent signs and line breaks become escape sequences so the URL decoding of the
                // link leaves the string literal intact.
                string caption = (record.Caption ?? "").Replace("\\", "\\\\").Replace("'", "\\'")
                    .Replace("%", "\\x25").Replace("\r", "\\r").Replace("\n", "\\n");
                // idTransfer is used both as the function-name suffix and as the first argument.
                // For "X" the link is window.opener.TransferX('X',...).
                hpEdit.NavigateUrl = string.Format("javascript:window.opener.Transfer{0}('{0}','{1}','{2}');", this.idTransfer, record.IdRecord.ToString(), caption);
            }
        }

        #endregion
    }
}
