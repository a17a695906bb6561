/*
 * Builds a drop-down Print entry for a menu; its children are the print reports that the form
 * manager service lists for a given agenda and user. For each report, it stores a URL to the
 * PrintReport dialog in the master page's universal hidden field, keyed by the child item's name.
 * A click handler on the menu recognises items by the MIP_ prefix and parses the report id back
 * out of the name. The constructor needs a menu that is already on a page whose master is
 * MainMaster.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Web.ASPxMenu;
using Global = BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
   
    public class PrintMenuItem : BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem
    {
        #region ----------<< Konstanty >>----------
    
        /// <summary>Prefix pro označení položek k tisku</summary>
        private const string MIP_ = "MIP_";

        #endregion ----------<< /Konstanty >>----------


        #region ----------<< Properties >>----------

        /// <summary>Odkaz na menu</summary>
        private BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menu;

        /// <summary>
        /// User id passed to the service when the print reports are listed.
        /// </summary>
        private Guid userId;
       
        /// <summary>IdAgendy, ktera spravovana dany formular - predavan pro sestaveni menu k tisku</summary>
        private Global.KodAgenda kodAgenda;

        /// <summary>
        /// Reports returned by the service; this is not null after CreateChildrenItems, because a
        /// failed call or a null result leaves an empty list.
        /// </summary>
        private List<Global.PrintItem> printItems;


        #endregion ----------<< /Properties >>----------

        #region << Konstruktor >>

        /// <summary>Konstruktor nabídky</summary>
        /// <param name="menu"></param>
        public PrintMenuItem(BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menu, Global.KodAgenda kodAgenda, Guid IdUser)
        {
            this.menu = menu;
            this.kodAgenda = kodAgenda;
            userId = IdUser;
           
            CreateItem();
            CreateChildrenItems();
        }

        #endregion << /Konstruktor >>

        #region << Metody >>

        /// <summary>Vytvoří vlastní položku menu</summary>
        private void CreateItem()
        {
            // Subscribes to the whole menu, so the handler sees clicks on every item and filters
            // them by prefix.
            menu.ItemClick += new MenuItemEventHandler(menu_ItemClick);

            this.Image.Url =  WebResourceManager.GetIconWithRelativeUrl(9);
            this.Name = "PrintGirdMenu";
            this.Text = WebResourceManager.GetString("Web_WebPrint_Print"); 
            this.DropDownMode = true;
            this.NavigateUrl = "javascript:void(0);";
        }



        /// <summary>Handler kliknuti na polozku menu</summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void menu_ItemClick(object source, MenuItemEventArgs e)
        {
            if (e.Item.Name.StartsWith(MIP_))
            {
                // The remainder is in the 32-digit form that the Guid constructor accepts; a name
                // that does not parse throws, and the empty catch absorbs the exception.
                string parametr = e.Item.Name.Substring(MIP_.Length);

                try
                {
                    Guid idpreview = new Guid(parametr );
                }
                catch
                {
                }
            }
        }

        /// <summary>Vytvoří první úroveň podmenu</summary>
        private void CreateChildrenItems()
        {
            int i = 0;
            BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem menuItem;
            printItems = null;
            try
            {
                // The service is converted to FormManagerClient and asked for reports by the
                // numeric agenda code and the user id.
                printItems = ((Global.FormManagerClient)new FormManagerService()).GetListPrintItems((int)kodAgenda, userId);
            }
            catch (Exception err)
            {
                // A service error is shown to the user and building continues, which yields a
                // Print entry with no children.
                WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + err.Message);
            }
            if (printItems == null)
            {
                printItems = new List<Global.PrintItem>();
            }
            // Requires menu to be on a page already; the dialog path is resolved relative to that
            // page.
            string path =  this.menu.Page.ResolveClientUrl("~/dialogs/PrintReport.aspx");
            string arg;
            foreach (Global.PrintItem item in printItems)
            {

                menuItem = new BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem();
                menuItem.Text = item.Name;
                // Dashes are removed here, but the URL built below uses the default dashed form of
                // the same Guid.
                menuItem.Name = MIP_ + item.IdTiskovaSestava.ToString().Replace("-", "");
                menuItem.DataItem = item.IdTiskovaSestava;
                // Only the first report item begins a group.
                menuItem.BeginGroup = ((int)i == 0);

                // Example: agenda code 5 gives the resolved path followed by ?ida=5&idpr= and the
                // dashed Guid. The next line casts the master with as, so a master that is not
                // MainMaster yields null and throws NullReferenceException.
                arg = string.Format("{0}?ida={1}&idpr={2}", path, (int) this.kodAgenda, item.IdTiskovaSestava);
                (this.menu.Page.Master as MainMaster).HdnUniversal.Set(menuItem.Name, arg);
                this.Items.Add(menuItem);
                i++;
                
            }
        }
        #endregion



     

       
    }
}
