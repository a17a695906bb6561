/*
 * Builds a drop-down Export entry for a DevExpress menu that writes the contents of either a grid
 * or a tree list to the HTTP response as PDF, XLS or RTF, and also CSV for grids. Each constructor
 * records which exporter it was given, subscribes to the menu's ItemClick event and fills the
 * submenu with child items named by the MIE_ prefix plus a format code. On a click, the handler
 * strips the prefix, reads the row or node mode from the hidden field, configures the exporter and
 * calls its matching write method.
 */
using System;
using System.Text;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxTreeList.Export;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxGridView;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class ExportMenuItem : DevExpress.Web.ASPxMenu.MenuItem
    {
        #region ----------<< Konstanty >>----------

        /// <summary>Prefix pro označení položek k exportu</summary>
        private const string MIE_ = "MIE_";
        
        #endregion ----------<< /Konstanty >>----------


        #region ----------<< Properties >>----------

        private DevExpress.Web.ASPxHiddenField.ASPxHiddenField hdnExport;

        private ASPxGridViewExporter gridExporter;

        private ASPxTreeListExporter treeExporter;

        private BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menu;

        private ASPxGridView grid;

        /// <summary>
        /// Exactly one of these two flags is set, by whichever constructor is used; they decide
        /// which format codes the submenu gets and which exporter a click drives.
        /// </summary>
        private bool isGridExport = false;

        private bool isTreeExport = false;

        #endregion ----------<< /Properties >>----------

        #region << Konstruktor >>

        /// <summary>
        /// Grid mode: the flag must be set before CreateChildrenItems, which reads isTreeExport to
        /// pick the format list, and menu must be non-null because CreateItem subscribes to its
        /// ItemClick event.
        /// </summary>
        public ExportMenuItem(BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menu, ASPxGridViewExporter exporter, ASPxHiddenField hidden)
        {
            isGridExport = true;
            this.menu = menu;
            this.gridExporter = exporter;
            this.hdnExport = hidden;
            CreateItem();
            CreateChildrenItems();
        }

        /// <summary>
        /// Tree-list mode, with the same ordering as the grid constructor; because isTreeExport is
        /// true, the submenu gets three formats and no CSV.
        /// </summary>
        public ExportMenuItem(BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menu, ASPxTreeListExporter exporter, ASPxHiddenField hidden)
        {
            isTreeExport = true;
            this.menu = menu;
            this.treeExporter = exporter;
            this.hdnExport = hidden;
            CreateItem();
            CreateChildrenItems();
        }

        #endregion << /Konstruktor >>

        #region << Metody >>

        /// <summary>Vytvoří vlastní položku menu</summary>
        private void CreateItem()
        {
            // The handler is attached to the whole menu, so it runs for every item click on that
            // menu, not only for this item's children; the prefix check in menu_ItemClick filters
            // out the rest.
            menu.ItemClick += new MenuItemEventHandler(menu_ItemClick);

            this.Image.Url = WebResourceManager.GetIconWithRelativeUrl(105);
            this.Name = "ExportGridMenu";
            this.Text = WebResourceManager.GetString("Web_WebPrint_Export"); 
            this.DropDownMode = true;
            // The parent item only opens its drop-down; the javascript no-op URL keeps a click on
            // it from navigating.
            this.NavigateUrl = "javascript:void(0);";
        }


        /// <summary>Handler kliknuti na polozku menu</summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void menu_ItemClick(object source, MenuItemEventArgs e)
        {
            // Clicks on items without the MIE_ prefix, including items of other menu entries, pass
            // through with no effect.
            if (e.Item.Name.StartsWith(MIE_))
            {
                if (this.isTreeExport)
                {
                    // Nodes are expanded in the export only when the hidden field's EXPORTTREEMODE
                    // value is exactly ALLEXP; any other string, or null, leaves ExpandAllNodes
                    // false. The setting is made before the write call so it applies to this
                    // export.
                    treeExporter.Settings.ExpandAllNodes = ((string)hdnExport.Get("EXPORTTREEMODE") == "ALLEXP");
                    // For item name MIE_RTF, Substring(4) yields RTF and the RTF writer runs; the
                    // code XSL selects the Excel writer.
                    switch (e.Item.Name.Substring(MIE_.Length))
                    {
                        case "PDF":
                            treeExporter.WritePdfToResponse();
                            break;
                        case "XSL":
                            treeExporter.WriteXlsToResponse();
                            break;
                        case "RTF":
                            treeExporter.WriteRtfToResponse();
                            break;
                    }
                }
                if (this.isGridExport)
                {
                    // An EXPORTMODE value equal to SEL exports only the selected rows; any other
                    // value, including null, exports all rows.
                    gridExporter.ExportedRowType = ((string)hdnExport.Get("EXPORTMODE") == "SEL") ? GridViewExportedRowType.Selected : GridViewExportedRowType.All;
                    switch (e.Item.Name.Substring(MIE_.Length))
                    {
                        case "PDF":
                            gridExporter.WritePdfToResponse();
                            break;
                        case "XSL":
                            gridExporter.WriteXlsToResponse();
                            break;
                        case "RTF":
                            gridExporter.WriteRtfToResponse();
                            break;
                        // CSV exists only in grid mode, matching the four-format list built for
                        // grids.
                        case "CSV":
                            gridExporter.WriteCsvToResponse();
                            break;
                    }
                }
            }
        }


        /// <summary>Vytvoří první úroveň podmenu</summary>
        private void CreateChildrenItems()
        {
            string[] items;
            if (this.isTreeExport)
            {
               // The codes in these arrays must match the case labels in menu_ItemClick, or
               // clicking the item does nothing.
               items = new string[] { "PDF", "XSL", "RTF" };
            }
            else
            {
               items = new string[] { "PDF", "XSL", "RTF", "CSV" };
            }
            int i = 0;
            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem menuItem;
            foreach (string type in items)
            {
                menuItem = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
                menuItem.Text = type;
                menuItem.Name = MIE_ + type;
                // Only the first child, where i is 0, begins a group.
                menuItem.BeginGroup = ((int)i == 0);
                // The plain code set as Text above is replaced by a localized caption and an icon
                // for each known code.
                switch (type)
                {
                    case "PDF":
                        menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(7);
                        menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiExportExportPdf");
                        break;
                    case "XSL":
                        menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(4);
                        menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiExportExportXls");
                        break;
                    case "RTF":
                        menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(156);
                        menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiExportExportRtf");
                        break;
                    case "CSV":
                        menuItem.Image.Url = WebResourceManager.GetIconWithRelativeUrl(151);
                        menuItem.Text = WebResourceManager.GetString("FormMenuItem_bbiExportExportCsv");
                        break;
                }
                this.Items.Add(menuItem);
                i++;
            }
            
        }
        #endregion
    }
}
