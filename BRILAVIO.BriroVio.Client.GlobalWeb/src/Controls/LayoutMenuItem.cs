/*
 * Builds a drop-down menu item for choosing, saving and deleting grid layouts, kept in sync with a
 * shared layout configuration object. The constructor stores the owning menu, user and
 * configuration, then builds the fixed Save and Delete children followed by one child per layout.
 * One ItemClick handler on the whole owning menu tells children apart by their Name prefix.
 * Deleting or switching a layout updates the configuration, rebuilds the layout children through
 * Refresh and raises ActiveLayoutChanged so listeners can reapply the grid.
 */
using System;
using System.Text;
using BRILAVIO.WebControls.DevExpr.ASPxMenu;
using BRILAVIO.BriroVio.Client.WebDataService;
using DevExpress.Web.ASPxMenu;
using BRILAVIO.BriroVio.Client.Global;
using MenuItem = BRILAVIO.WebControls.DevExpr.ASPxMenu.MenuItem;
using ASPxMenu = BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class LayoutMenuItem: MenuItem
    {
        /// <summary>
        /// Every layout child's Name is this prefix followed by the layout GUID, so the click
        /// handler can recover the GUID from the name alone.
        /// </summary>
        private const string MIL_ = "MIL_";
        private const string MIL_SAVE = "MIL_SAVE";
        private const string MIL_DEL = "MIL_DEL";

        /// <summary>
        /// Holds the Save child; its DataItem is set once, at construction, to the active layout
        /// id, and Refresh does not update it.
        /// </summary>
        private MenuItem miSave;
        private ASPxMenu menu;
        private Guid userId;
        private KodAgenda kodAgenda;
        /// <summary>
        /// The shared layout state that the click handler reads and changes: the layout list, the
        /// active layout and the save flag.
        /// </summary>
        private GridLayoutWebConfig layoutConfig;

        public event EventHandler<WebGridLayoutEventAgrs> ActiveLayoutChanged;


        public LayoutMenuItem(ASPxMenu menu, KodAgenda kodAgenda, Guid IdUser, GridLayoutWebConfig layoutConfig)
        {
            this.menu = menu;
            this.kodAgenda = kodAgenda;
            this.userId = IdUser;
            this.layoutConfig = layoutConfig;
            // A script no-op keeps a click on the top item from navigating, so it only opens its
            // drop-down.
            NavigateUrl = @"javascript:void(0);";

            this.CreateItem();
            this.CreateChildrenItems();
        }


        private void CreateItem()
        {
            // The handler is attached to the whole owning menu, so it also receives clicks on
            // unrelated items; those fall through every name test and are ignored.
            this.menu.ItemClick += new DevExpress.Web.ASPxMenu.MenuItemEventHandler(menu_ItemClick);
            Image.Url = WebResourceManager.GetIconWithRelativeUrl((int)BrilavioAllIcons.GridMenu);
            Name = "GRIDMENU";
            Text = WebResourceManager.GetString("Web_WebLayout_Settings");
            DropDownMode = true;
            
        }

        private void menu_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // The Save and Delete checks must run before the generic prefix test, because both
            // names also start with the layout prefix.
            if (e.Item.Name == MIL_SAVE)
            {
                // Only raises a flag on the configuration; nothing is written here.
                this.layoutConfig.SaveChanges = true;
                return;
            }
            if (e.Item.Name == MIL_DEL)
            {
                // After the active layout is deleted, the default becomes active, the layout
                // children are rebuilt so the removed entry disappears, and listeners are told the
                // new active layout.
                this.layoutConfig.DeleteLayout(this.layoutConfig.LayoutAcitveId);
                this.layoutConfig.SetDefaultAsActive();
                this.Refresh();
                this.OnActiveLayoutChanged(this, new WebGridLayoutEventAgrs(this.layoutConfig.LayoutActive));
                return;
            }

            if (e.Item.Name.StartsWith(MIL_))
            {
                // Strips the prefix, e.g. "MIL_" plus a GUID string yields just the GUID string.
                string tempGuid = e.Item.Name.Substring(MIL_.Length);
                Guid idGuid;
                // A name that is not a valid GUID makes the constructor throw, and the click is
                // silently ignored.
                try
                {
                    idGuid = new Guid(tempGuid);
                }
                catch
                {
                    return;
                }

                foreach (WebGridLayout layout in this.layoutConfig.Layouts)
                {
                    if (layout.IdLayout == idGuid)
                    {
                        // Clicking the layout that is already active changes nothing and raises no
                        // event.
                        if (layout.IdLayout == this.layoutConfig.LayoutActive.IdLayout)
                        {
                            return;
                        }
                        // The new choice is persisted, listeners are notified, and the children
                        // are rebuilt so the check mark moves to this layout.
                        this.layoutConfig.LayoutActive = layout;
                        this.layoutConfig.SaveActiveLayout();
                        this.OnActiveLayoutChanged(this, new WebGridLayoutEventAgrs(layout));
                        this.Refresh();
                    }
                }
            }
        }


        private void CreateChildrenItems()
        {
            MenuItem mi = new MenuItem();
            mi.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((int)BrilavioAllIcons.Save);
            mi.ToolTip = WebResourceManager.GetString("Web_GridLayout_Save");
            mi.Text = mi.ToolTip;
            mi.Name = MIL_SAVE;
            miSave = mi;
            this.miSave.DataItem = this.layoutConfig.LayoutAcitveId;
            this.Items.Add(mi);

            mi = new MenuItem();
            mi.Image.Url = "~/support/images/icons/Small/" + WebResourceManager.GetIconUrl((int)BrilavioAllIcons.Clear);
            mi.ToolTip = WebResourceManager.GetString("Web_GridLayout_Clear");
            mi.Text = mi.ToolTip;
            mi.Name = MIL_DEL;
            this.Items.Add(mi);

            // Layout entries come after Save and Delete; Refresh relies on those two staying at
            // indexes 0 and 1.
            this.CreateLayoutItems();

        }

        private void CreateLayoutItems()
        {
            int index = 0;
            MenuItem miForLayout;
            foreach (WebGridLayout ly in this.layoutConfig.Layouts)
            {
                miForLayout = new MenuItem();
                miForLayout.Text = ly.Name;
                // Suffixes stack: a layout shared and default for all reads "Name (Shared -
                // Default)", and if it is also this user's own default another "(Default)" is
                // appended.
                if (ly.IsVisibleForAll)
                {
                    if (ly.IsDefaultForAll)
                    {
                        miForLayout.Text += " (" + WebResourceManager.GetString("Web_WebLayout_Shared") + " - " + WebResourceManager.GetString("Web_WebLayout_Default") + @")";
                    }
                    else
                    {
                        miForLayout.Text += " (" + WebResourceManager.GetString("Web_WebLayout_Shared") + @")";
                    }
                }
                if (ly.IsDefault && (ly.IdUser == this.userId))
                {
                    miForLayout.Text += " (" + WebResourceManager.GetString("Web_WebLayout_Default") + @")";
                }
                miForLayout.Name = MIL_ + ly.IdLayout.ToString();
                miForLayout.DataItem = ly.IdLayout;
                // Only the first layout child starts a group, which places a separator between the
                // Save/Delete pair and the layout list.
                miForLayout.BeginGroup = index == 0;

                // Marks the currently active layout in the list.
                miForLayout.Checked = (ly.IdLayout == this.layoutConfig.LayoutAcitveId);

                this.Items.Add(miForLayout);
                index++;
            }

        }

        private void OnActiveLayoutChanged(object sender, WebGridLayoutEventAgrs e)
        {
            if (this.ActiveLayoutChanged != null)
            {
                this.ActiveLayoutChanged(sender, e);
            }
        }


        public void Refresh()
        {
            // Removes everything after the first two children, i.e. all layout entries, before
            // rebuilding them from the current configuration.
            while (Items.Count > 2)
            {
                Items.RemoveAt(2);
            }
            this.CreateLayoutItems();
        }

    }
}
