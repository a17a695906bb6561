/*
 * Grid and tree list cell template that renders an icon link to the row's record in its agenda's
 * edit page. InstantiateIn creates the link for each cell and hooks DataBinding. The handler reads
 * the row object from whichever container hosts the cell, builds an encoded return URL to the
 * current page, and asks the agenda for the edit URL. The constructor flag decides whether the
 * link targets a new window and has closewnd=1 appended.
 */
using System;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class GridColumnControls : System.Web.UI.ITemplate
    {
        /// <summary>
        /// Set once in the constructor and read both when the link is created and when its URL is
        /// built.
        /// </summary>
        private bool openInNewWindow;

        public GridColumnControls()
            : this(false)
        {
        }

        public GridColumnControls(bool openInNewWindow)
        {
            this.openInNewWindow = openInNewWindow;
        }

        #region ITemplate Member

        public void InstantiateIn(System.Web.UI.Control container)
        {
            ASPxHyperLink hpEdit = new ASPxHyperLink();
            hpEdit.Target = openInNewWindow ? "_blank" : "";
            container.Controls.Add(hpEdit);
            hpEdit.ImageUrl = WebResourceManager.GetIconWithRelativeUrl(IconResource.IkonaZMenu);

            // The URL cannot be built yet, because it depends on the row, which is only available
            // during data binding.
            hpEdit.DataBinding += new EventHandler(hpEdit_DataBinding);
        }

        private void hpEdit_DataBinding(object sender, EventArgs e)
        {
            ASPxHyperLink hpEdit = (ASPxHyperLink)sender;

            object dataItem = null;
            string returnUrl = "";
            // A tree list cell exposes its row object directly, while a grid cell must fetch it by
            // visible index from its grid. In both cases the return URL is the app-relative page
            // path, a question mark and the current query string, URL-encoded as one value.
            if (hpEdit.NamingContainer is TreeListDataCellTemplateContainer)
            {
                TreeListDataCellTemplateContainer containerGrid = (TreeListDataCellTemplateContainer)hpEdit.NamingContainer;
                dataItem = containerGrid.DataItem;
                returnUrl = containerGrid.Page.Server.UrlEncode(containerGrid.Page.Request.AppRelativeCurrentExecutionFilePath + "?" + containerGrid.Page.Request.QueryString);
            }
            else if (hpEdit.NamingContainer is GridViewDataItemTemplateContainer)
            {
                GridViewDataItemTemplateContainer containerGrid = (GridViewDataItemTemplateContainer)hpEdit.NamingContainer;
                dataItem = containerGrid.Grid.GetRow(containerGrid.VisibleIndex);
                returnUrl = containerGrid.Page.Server.UrlEncode(containerGrid.Page.Request.AppRelativeCurrentExecutionFilePath + "?" + containerGrid.Page.Request.QueryString);
            }

            // For any other container or row type, NavigateUrl is left unset.
            if (dataItem is ListRecord)
            {
                ListRecord record = (ListRecord)dataItem;
                // The page must derive from BasePage, since its UserID goes into the edit URL; the
                // cast throws otherwise.
                hpEdit.NavigateUrl = record.Agenda().UrlShowEditRecord(record.IdRecord, returnUrl, ((BasePage)hpEdit.Page).UserID) + (openInNewWindow ? "&closewnd=1" : "");
            }
            else if (dataItem is BaseObjects.EditRecord)
            {
                BaseObjects.EditRecord record = (BaseObjects.EditRecord)dataItem;
                // An EditRecord holds only an agenda id, so the agenda object is looked up in the
                // module register by casting that id to KodAgenda.
                hpEdit.NavigateUrl = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)record.IdAgenda).UrlShowEditRecord(record.IdRecord, returnUrl, ((BasePage)hpEdit.Page).UserID) + (openInNewWindow ? "&closewnd=1" : "");
            }
        }

        #endregion
    }
}
