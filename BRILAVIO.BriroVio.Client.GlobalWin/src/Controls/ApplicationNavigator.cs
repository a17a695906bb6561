/*
 * Builds a navigation bar whose groups hold tree lists of navigator items, and keeps those trees,
 * a recent-items list and a saved layout in step with a Navigator data source. Setting DataSource
 * builds the groups once, then fills every tree by filtering DataSource.Items by group id, item
 * type and tree index, and then applies the stored NavigatorConfig. Mouse, drag and context-menu
 * handlers add, copy, move, rename and remove items in DataSource.Items and then rebuild the
 * affected tree from that list, so the list, not the tree nodes, is the state the handlers share.
 * Clicking an openable item raises AgendaInvoked and records the click in a recent list that is
 * trimmed to a configured count. PropertiesFromNavigatorToDataSource writes node state and the
 * config back to DataSource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;

using DevExpress.XtraNavBar;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraLayout.Utils;

using DevExpress.XtraBars;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;


namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    /// <summary>
    /// Trees are kept in a dictionary keyed "IdGroup|IndexInGroup"; groups with IdGroup above 100
    /// get one tree at index 0, and other groups get three stacked trees at indexes 0, 1 and 2.
    /// </summary>
    public class ApplicationNavigator : BRILAVIO.Controls.DevExpr.XtraNavBar.NavBarControl
    {
        #region Privátní položky

        #region Objekty

        /// <summary>
        /// Created on the first read of Splitter; its visibility follows this control's visibility
        /// through the VisibleChanged handler.
        /// </summary>
        private SplitterControl splitter;

        #endregion

        #region Události

        #endregion

        #endregion

        #region Události

        /// <summary>
        /// Raised through AgendaInvokedEvent when an openable item is clicked with the left button;
        /// it is not raised when the agenda lookup returns null.
        /// </summary>
        public event AgendaInvokedEventHandler AgendaInvoked;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Only hooks VisibleChanged; groups and trees are built later, when DataSource is first
        /// set to a non-null value.
        /// </summary>
        public ApplicationNavigator()
        {
            List<Agenda> agendy = ModuleRegister.ModuleRegister.ObjectRegister.Agendy;
            VisibleChanged += ApplicationNavigator_VisibleChanged;
        }

        #endregion

        #region Event Handlery

        /// <summary>
        /// Subscribed once in InitNavigator. Group captions are read again from their
        /// NavigatorGroup, node texts are reapplied by Localize, and each tree is repainted.
        /// </summary>
        void AppManager_LanguageChanged(object sender, EventArgs e)
        {
            foreach (ApplicationNavBarGroup group in Groups)
            {
                group.Caption = group.Group.Caption();
            }

            Localize();

            foreach (KeyValuePair<string, ApplicationNavigatorTree> tree in Trees)
            {
                tree.Value.Refresh();
            }
        }

        /// <summary>
        /// Creates a Custom item of List type at the root of group 102, named after the layout and
        /// using the agenda's image, then rebuilds the tree keyed "102|0" so the item shows up;
        /// FindTree throws if that tree was never created.
        /// </summary>
        void FormManager_ListLayoutAddToCustomClick(FormManager sender, ListLayoutAddToCustomEventArgs e)
        {
            NavigatorItem item = new NavigatorItem(Guid.NewGuid().ToString(), null, e.LayoutInfo.LayoutForApplyId, AppManager.ObjectAM.IdUser, (int)e.LayoutInfo.Agenda.KodAgenda, null, 102, NavigatorItemViewType.List, e.LayoutName, e.LayoutInfo.Agenda.ImageIndex, false, 0, null, null, NavigatorItemType.Custom, false);
            DataSource.Items.Add(item);
            InitNavigatorTreeData(FindTree(102, 0));
        }

        /// <summary>
        /// Reading Splitter creates the splitter when needed, so the splitter always shares the
        /// navigator's visibility.
        /// </summary>
        void ApplicationNavigator_VisibleChanged(object sender, EventArgs e)
        {
            Splitter.Visible = Visible;
        }

        #region Tree

        /// <summary>
        /// Runs the command chosen on popupMenuTree; the switch relies on the item order fixed in
        /// PopupMenuItems (0 new folder, 1 new agenda, 2 rename, 3 add to, 4 remove, 5 move up, 6
        /// move down). hotTrackNode is the node that Tree_MouseUp stored when it opened the menu,
        /// and it is null when the click hit empty space.
        /// </summary>
        void PopupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // New folders and agendas go under the clicked node only in the tree of group 102 and
            // only when that node is not a Header; in every other case idParent stays null and the
            // new item becomes a root, because trees use null as RootValue.
            string idParent = null;
            if (hotTrackNode != null)
            {
                NavigatorItem item = popupMenuTree.GetNavigatorItemByNode(hotTrackNode);
                idParent = item != null && popupMenuTree.IdGroup == 102 && item.ViewType != NavigatorItemViewType.Header ? item.Id : null;
            }

            int index = PopupMenu.ItemLinks.IndexOf(e.Link);
            switch (index)
            {
                case 0:

                    // Asks for a folder name; a Folder item is added only when the dialog returns
                    // OK, and NavigatorItemAdd then rebuilds the tree.
                    string text = ResourceManager.ObjectRM.GetString("Global_ApplicationNavigator_DialogSlozkaText");
                    string label = ResourceManager.ObjectRM.GetString("Global_ApplicationNavigator_DialogSlozkaLabel");
                    frmDialogBox frmDialogBox = new frmDialogBox(new DialogBoxParams(DialogResult.OK, text, e.Link.Item.ImageIndex, label, String.Empty, 100));
                    if (frmDialogBox.ShowDialog() == DialogResult.OK)
                    {
                        NavigatorItemAdd(popupMenuTree, frmDialogBox.InputText, idParent);
                    }
                    break;
                case 1:

                    // Lets the user pick from BaseSystemItems; each selected node is copied with
                    // its subtree under idParent, and each copy rebuilds the tree because
                    // refreshDataSource is true.
                    frmDialogNavigatorAgenda frmDialogNavigatorAgenda = new frmDialogNavigatorAgenda(BaseSystemItems, (int)e.Link.Item.ImageIndex);
                    if (frmDialogNavigatorAgenda.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    foreach (TreeListNode node in frmDialogNavigatorAgenda.Selection)
                    {
                        NavigatorItemAdd(popupMenuTree, node, idParent, true);
                    }
                    break;
                case 2:
                    // Makes the tree editable and opens the in-place editor on the focused node,
                    // which Tree_MouseUp set to the clicked node; Tree_HiddenEditor turns editing
                    // off again when the editor closes.
                    popupMenuTree.OptionsBehavior.Editable = true;
                    popupMenuTree.ShowEditor();
                    return;
                case 3:

                    // The menu shows this command only for trees of groups 101 and 103 and for
                    // trees at index 1 or 2. From an index-0 tree the copy goes to the tree keyed
                    // "102|0"; from an index 1 or 2 tree it goes to index 0 of the same group.
                    // Example: a node in tree "5|2" is copied to the root of "5|0".
                    ApplicationNavigatorTree treeFrom = (ApplicationNavigatorTree)hotTrackNode.TreeList;
                    ApplicationNavigatorTree treeTo = (ApplicationNavigatorTree)hotTrackNode.TreeList;
                    if (treeTo.IndexInGroup == 0)
                    {
                        treeTo = Trees[String.Format("{0}|{1}", 102, 0)];
                    }
                    else
                    {
                        treeTo = Trees[String.Format("{0}|{1}", treeTo.IdGroup, 0)];
                    }

                    NavigatorItemAdd(treeTo, hotTrackNode, null, true);
                    InitNavigatorTreeData(treeFrom);
                    break;
                case 4:
                    // Removes the item and all its descendants from DataSource.Items and rebuilds
                    // the tree the node belonged to.
                    NavigatorItemRemove(hotTrackNode);
                    break;
                // Moves the node into the place of its previous or next sibling. The menu item is
                // disabled when no visible node exists in that direction.
                case 5:
                    if (hotTrackNode.PrevNode != null)
                    {
                        popupMenuTree.SetNodeIndex(hotTrackNode, popupMenuTree.GetNodeIndex(hotTrackNode.PrevNode));
                    }
                    break;
                case 6:
                    if (hotTrackNode.NextNode != null)
                    {
                        popupMenuTree.SetNodeIndex(hotTrackNode, popupMenuTree.GetNodeIndex(hotTrackNode.NextNode));
                    }
                    break;
            }
        }

        /// <summary>
        /// Tracks the node under the mouse for underlining and starts a drag from it each time the
        /// mouse moves onto a different node.
        /// </summary>
        void Tree_MouseMove(object sender, MouseEventArgs e)
        {
            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            TreeListHitInfo hitInfo = tree.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.HitInfoType == HitInfoType.Cell || hitInfo.HitInfoType == HitInfoType.Column)
            {
                if (hitInfo.Node != hotTrackNode)
                {
                    // hotTrackNode is cleared before the old node is invalidated so that, when it
                    // repaints, Tree_CustomDrawNodeCell no longer sees it as hot and draws it
                    // without the underline.
                    TreeListNode old = hotTrackNode;
                    hotTrackNode = null;
                    tree.InvalidateNode(old);
                    hotTrackNode = hitInfo.Node;
                    tree.InvalidateNode(hotTrackNode);

                    tree.DoDragDrop(tree.GetDataRecordByNode(hitInfo.Node), DragDropEffects.All);   // V režimu kopírování spustit řízení Drag & Drop - problém při rychlém pohybu myši
                }
            }

            // The hand cursor marks every cell or column hit as clickable; anywhere else the
            // default cursor returns.
            if (hitInfo.HitInfoType == HitInfoType.Cell || hitInfo.HitInfoType == HitInfoType.Column)
            {
                tree.Cursor = Cursors.Hand;
            }
            else
            {
                tree.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Underlines the hot-tracked node by wrapping its current font; every other node has the
        /// tree's row appearance assigned again, which takes the underline off a node that was hot
        /// before.
        /// </summary>
        void Tree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node == hotTrackNode)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
            }
            else
            {
                e.Appearance.Assign(((ApplicationNavigatorTree)sender).Appearance.Row);
            }
        }

        /// <summary>
        /// The right button opens the context menu for the clicked tree and node; the left button
        /// opens an item or expands and collapses it.
        /// </summary>
        void Tree_MouseUp(object sender, MouseEventArgs e)
        {
            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            TreeListHitInfo hitInfo = tree.CalcHitInfo(e.Location);

            if (e.Button == MouseButtons.Right)
            {
                // enabled is used only for the rename command. It needs a node, an editable tree
                // (group 102, or index 0 of a group below 100) and a node that is not a Header.
                // Example: a Folder node in tree "5|0" gives true, while the same node in "5|1"
                // gives false.
                bool enabled = hitInfo.Node == null ? false : (tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0));
                if (enabled)
                {
                    enabled = tree.GetNavigatorItemByNode(hitInfo.Node).ViewType != NavigatorItemViewType.Header;
                }

                // Folder, rename, remove and move commands show in the editable trees; new agenda
                // shows only in group 102; add-to shows only in groups 101 and 103 and in trees at
                // index 1 or 2.
                PopupMenu.ItemLinks[0].Visible = (tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0));
                PopupMenu.ItemLinks[1].Visible = tree.IdGroup == 102;
                PopupMenu.ItemLinks[2].Visible = (tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0));
                PopupMenu.ItemLinks[3].Visible = (tree.IdGroup == 101 || tree.IdGroup == 103 || tree.IndexInGroup > 0);
                PopupMenu.ItemLinks[4].Visible = tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0);
                PopupMenu.ItemLinks[5].Visible = tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0);
                PopupMenu.ItemLinks[6].Visible = tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0);

                // Commands that act on a node are enabled only when the click hit one; move up and
                // move down also need a visible neighbour in that direction.
                PopupMenu.ItemLinks[0].Item.Enabled = true;
                PopupMenu.ItemLinks[1].Item.Enabled = true;
                PopupMenu.ItemLinks[2].Item.Enabled = enabled;
                PopupMenu.ItemLinks[3].Item.Enabled = hitInfo.Node != null;
                PopupMenu.ItemLinks[4].Item.Enabled = hitInfo.Node != null;
                PopupMenu.ItemLinks[5].Item.Enabled = (hitInfo.Node != null) && tree.GetVisibleNodePrev(hitInfo.Node) != null;
                PopupMenu.ItemLinks[6].Item.Enabled = (hitInfo.Node != null) && tree.GetVisibleNodeNext(hitInfo.Node) != null;

                // Captions are reloaded from resources each time the menu opens, so they follow
                // the current language and replace the placeholders set in PopupMenuItems.
                PopupMenu.ItemLinks[0].Item.Caption = ResourceManager.ObjectRM.GetString("NavigatorMenuItem_NewFolder");                    // Nová složka
                PopupMenu.ItemLinks[1].Item.Caption = ResourceManager.ObjectRM.GetString("NavigatorMenuItem_NewAgenda");                    // Nová agenda
                PopupMenu.ItemLinks[2].Item.Caption = ResourceManager.ObjectRM.GetString("NavigatorMenuItem_Rename");                       // Přejmenovat
                PopupMenu.ItemLinks[3].Item.Caption = tree.IndexInGroup == 0 ? ResourceManager.ObjectRM.GetString("NavigatorMenuItem_AddToCustom") : ResourceManager.ObjectRM.GetString("NavigatorMenuItem_AddToCustomBest");       // Přidat do Vlastní | Nejčastější
                PopupMenu.ItemLinks[4].Item.Caption = tree.IdGroup == 102 ? ResourceManager.ObjectRM.GetString("NavigatorMenuItem_RemoveFromCustom") : ResourceManager.ObjectRM.GetString("NavigatorMenuItem_RemoveFromCustomBest");        // Odebrat z Vlastní | Nejčastější
                PopupMenu.ItemLinks[5].Item.Caption = ResourceManager.ObjectRM.GetString("NavigatorMenuItem_MoveUp");                        // Přesunout nahoru v seznamu
                PopupMenu.ItemLinks[6].Item.Caption = ResourceManager.ObjectRM.GetString("NavigatorMenuItem_MoveDown");                      // Přesunout dolu v seznamu

                // The clicked node and tree are kept in fields because PopupMenuItem_ItemClick
                // runs later and reads them; focusing the node also makes it the node the rename
                // editor opens on.
                hotTrackNode = hitInfo.Node;
                if (hitInfo.Node != null)
                {
                    hitInfo.Node.TreeList.FocusedNode = hitInfo.Node;
                }

                popupMenuTree = tree;
                PopupMenu.ShowPopup(MousePosition);
            }

            // A left click on empty space does nothing.
            if (e.Button == MouseButtons.Left)
            {
                if (hitInfo.Node == null)
                {
                    return;
                }

                NavigatorItem item = tree.GetNavigatorItemByNode(hitInfo.Node);
                // Decides whether the click opens the item. Inside a layout section only List
                // items open; elsewhere List and Header items open. Any other item only expands or
                // collapses.
                bool viewTypeIsMultiform = false;
                if (item.LayoutSection)
                {
                    viewTypeIsMultiform = item.ViewType == NavigatorItemViewType.List;
                }
                else
                {
                    viewTypeIsMultiform = item.ViewType == NavigatorItemViewType.List || item.ViewType == NavigatorItemViewType.Header;
                }

                if (viewTypeIsMultiform)
                {
                    // Raises AgendaInvoked with the agenda looked up from IdAgenda and the item's
                    // layout id, then records the click in the recent items.
                    AgendaInvokedEvent(ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)item.IdAgenda), item.IdListOrEditLayout);
                    NavigatorItemAdd(item);
                }
                else
                {
                    if (hitInfo.Node != null)
                    {
                        // In editable trees a single cell click goes to Tree_MouseDown, which
                        // makes Folder nodes editable, so toggling happens here only on a
                        // column-area hit on a non-Header node. Read-only trees toggle on either
                        // area.
                        if (tree.IdGroup == 102 || (tree.IdGroup < 100 && tree.IndexInGroup == 0))
                        {
                            if (hitInfo.HitInfoType == HitInfoType.Column && item.ViewType != NavigatorItemViewType.Header)   // Rozšířit/sbalit na kliknutí i text u polední úrovně
                            {
                                hitInfo.Node.Expanded = !hitInfo.Node.Expanded;
                            }
                        }
                        else
                        {
                            if (hitInfo.HitInfoType == HitInfoType.Column || hitInfo.HitInfoType == HitInfoType.Cell)   // Rozšířit/sbalit na kliknutí i text u polední úrovně
                            {
                                hitInfo.Node.Expanded = !hitInfo.Node.Expanded;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a single left click on a cell counts. The tree becomes editable only when the
        /// clicked item is a Folder, so other items cannot be renamed in place; the Nazev column is
        /// opened for focus and editing each time.
        /// </summary>
        void Tree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }

            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            TreeListHitInfo hitInfo = tree.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.Node != null && hitInfo.HitInfoType == HitInfoType.Cell)
            {
                NavigatorItem item = tree.GetNavigatorItemByNode(hitInfo.Node);
                tree.OptionsBehavior.Editable = item.ViewType == NavigatorItemViewType.Folder;
                tree.Columns["Nazev"].OptionsColumn.AllowFocus = true;
                tree.Columns["Nazev"].OptionsColumn.AllowEdit = true;
                tree.Columns["Nazev"].OptionsColumn.ReadOnly = false;
            }
        }

        /// <summary>
        /// Called when the in-place editor closes; back in read-only mode, the next edit again
        /// needs a Folder click or the rename command.
        /// </summary>
        void Tree_HiddenEditor(object sender, EventArgs e)
        {
            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            tree.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Restores the control's cursor when a drag leaves the tree without dropping.
        /// </summary>
        void Tree_DragLeave(object sender, EventArgs e)
        {
            SetDefaultCursor();
        }

        /// <summary>
        /// Applies a drop using the effect that Tree_DragOver set last, then rebuilds the tree from
        /// DataSource.Items.
        /// </summary>
        void Tree_DragDrop(object sender, DragEventArgs e)
        {
            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            // Drag coordinates arrive in screen units and are converted to the tree's client area
            // before hit testing.
            TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(new Point(e.X, e.Y)));
            TreeListNode dataNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));

            NavigatorItem item = null;
            NavigatorItem dataItem = null;
            if (hitInfo.Node != null)
            {
                item = (NavigatorItem)hitInfo.Node.TreeList.GetDataRecordByNode(hitInfo.Node);
            }
            if (dataNode != null)
            {
                dataItem = (NavigatorItem)dataNode.TreeList.GetDataRecordByNode(dataNode);
            }

            // Copy
            if (e.Effect == DragDropEffects.Copy)
            {
                // Copy: the dragged node and its subtree are added as Custom items under the
                // target item, or at the root when the drop hit empty space.
                NavigatorItemAdd(tree, dataNode, item == null ? null : item.Id, true);
            }

            // Move
            if (e.Effect == DragDropEffects.Move)
            {
                // Move: only the parent id changes; the item stays in DataSource.Items, and the
                // rebuild below shows it in its new place.
                dataItem.IdParent = item == null ? null : item.Id;
            }

            // The tree is rebuilt in every case, including when the effect was None.
            e.Effect = DragDropEffects.None;
            SetDefaultCursor();
            InitNavigatorTreeData(tree);
        }

        /// <summary>
        /// Chooses the drop effect and the matching cursor while something is dragged over one of
        /// the drag-enabled trees.
        /// </summary>
        void Tree_DragOver(object sender, DragEventArgs e)
        {
            ApplicationNavigatorTree tree = (ApplicationNavigatorTree)sender;
            TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(new Point(e.X, e.Y)));
            TreeListNode dataNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
            
            // Nothing can be dropped on a tree that does not report CustomItems, and no data
            // without a TreeListNode can be dropped.
            if (!tree.CustomItems || dataNode == null)
            {
                e.Effect = DragDropEffects.None;
                SetDragCursor(e.Effect);
                return;
            }

            // Over empty space, a node from another tree is copied. A node from the same tree is
            // moved to the root, unless the key state equals exactly 9, which gives Copy.
            if (hitInfo.Node == null)
            {
                if (dataNode.TreeList != tree)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = ((e.KeyState == 9) ? DragDropEffects.Copy : DragDropEffects.Move);
                }

                SetDragCursor(e.Effect);
                return;
            }

            // Items with a positive IdAgenda refuse drops, so nodes land only on items without an
            // agenda id or with an id of zero or below.
            NavigatorItem item = (NavigatorItem)hitInfo.Node.TreeList.GetDataRecordByNode(hitInfo.Node);
            if (item.IdAgenda != null)
            {
                if (item.IdAgenda.Value > 0)
                {
                    e.Effect = DragDropEffects.None;
                    SetDragCursor(e.Effect);
                    return;
                }
            }

            // Move
            if (dataNode.TreeList == tree)
            {
                // Within one tree a key state of exactly 9 copies. Otherwise the node moves,
                // unless the target is the dragged node itself or one of its descendants;
                // IsParentNode detects that case, which gives None.
                if (e.KeyState == 9)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = IsParentNode(hitInfo.Node, dataNode) ? DragDropEffects.None : DragDropEffects.Move;
                }
            }

            // Copy
            else
            {
                e.Effect = DragDropEffects.Copy;
            }

            SetDragCursor(e.Effect);
            DoDragDrop(e.Data, DragDropEffects.All);    // V návaznosti na změny v datech u parenta je nutné pro node pro pozici výsledků vyvlat akci 
        }

        void Tree_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }

        void Tree_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            e.ImageIndex = -1;
        }

        #endregion

        #endregion

        #region Výlastní operace

        #region Drag & Drop

        /// <summary>
        /// Walks from ChildNode up through its ancestors and returns true when it meets ParentNode;
        /// a node counts as its own parent. Example: for A &gt; B &gt; C, IsParentNode(C, A) and
        /// IsParentNode(A, A) are true, while IsParentNode(A, C) is false.
        /// </summary>
        bool IsParentNode(TreeListNode ChildNode, TreeListNode ParentNode)
        {
            TreeListNode x = ChildNode;
            while (x != null)
            {
                if (x == ParentNode)
                {
                    return true;
                }

                x = x.ParentNode;
            }
            return false;
        }

        /// <summary>
        /// Sets the cursor of the navigator control itself, not of the tree.
        /// </summary>
        void SetDefaultCursor()
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Move, Copy and None get the drag cursors from the resource manager; any other value,
        /// such as a combination of flags, falls back to the default cursor.
        /// </summary>
        void SetDragCursor(DragDropEffects dragDropEffect)
        {
            if (dragDropEffect == DragDropEffects.Move)
            {
                Cursor = ResourceManager.ObjectRM.CursorDragAndDropMove;
            }
            else if (dragDropEffect == DragDropEffects.Copy)
            {
                Cursor = ResourceManager.ObjectRM.CursorDragAndDropCopy;
            }
            else if (dragDropEffect == DragDropEffects.None)
            {
                Cursor = ResourceManager.ObjectRM.CursorDragAndDropNo;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region TreeItem

        /// <summary>
        /// Adds a Folder item with the given name to the tree's group under idParent (null makes it
        /// a root), rebuilds the tree and returns the new item's generated id.
        /// </summary>
        string NavigatorItemAdd(ApplicationNavigatorTree tree, string nazev, string idParent)
        {
            NavigatorItem item = new NavigatorItem(Guid.NewGuid().ToString(), idParent, null, AppManager.ObjectAM.IdUser, null, null, tree.IdGroup, NavigatorItemViewType.Folder, nazev, 94, false, 0, null, null, NavigatorItemType.Custom, false);
            DataSource.Items.Add(item);
            InitNavigatorTreeData(tree);
            return item.Id;
        }

        /// <summary>
        /// Records a click on item as an entry of the Last type, which group 103 shows.
        /// </summary>
        void NavigatorItemAdd(NavigatorItem item)
        {
            DateTime time;
            // Nothing is recorded when the system time cannot be obtained.
            if (!AppManager.ObjectAM.GetSystemTime(out time))
            {
                return;
            }

            // Looks for recent entries with the same agenda and layout. When exactly one exists,
            // its time and count are updated; for any other count, a new entry with count 1 is
            // added.
            List<NavigatorItem> navigatorItems = DataSource.Items.Where(foundItem => foundItem.Type == NavigatorItemType.Last && foundItem.IdAgenda == item.IdAgenda && foundItem.IdListOrEditLayout == item.IdListOrEditLayout).ToList();
            if (navigatorItems.Count == 1)
            {
                navigatorItems[0].ChangeTime = time;
                navigatorItems[0].Pocet = navigatorItems[0].Pocet + 1;
            }
            else
            {
                NavigatorItem navigatorItem = new NavigatorItem(Guid.NewGuid().ToString(), null, item.IdListOrEditLayout, AppManager.ObjectAM.IdUser, item.IdAgenda, null, 103, item.ViewType, item.Nazev(), item.ImageIndexBase, false, 0, time, 1, NavigatorItemType.Last, false);
                DataSource.Items.Add(navigatorItem);
            }

            // Trims the recent entries to NavigatorAgendaLastCount by removing the one with the
            // oldest ChangeTime on each pass. Example: with a limit of 5 and 6 entries, one pass
            // removes the oldest and leaves 5.
            navigatorItems = DataSource.Items.Where(foundItem => foundItem.Type == NavigatorItemType.Last).ToList();
            while (navigatorItems.Count > AppManager.ObjectAM.UserConfig.NavigatorAgendaLastCount)
            {
                IEnumerable<NavigatorItem> removedNavigatorItems = DataSource.Items.Where(foundItem => foundItem.Type == NavigatorItemType.Last).OrderBy(foundItem => foundItem.ChangeTime).Take(1);

                foreach (NavigatorItem removedNavigatorItem in removedNavigatorItems)
                {
                    DataSource.Items.Remove(removedNavigatorItem);
                }

                navigatorItems = DataSource.Items.Where(foundItem => foundItem.Type == NavigatorItemType.Last).ToList();
            }

            // Only the tree keyed "103|0" is rebuilt; the tree that was clicked is left as it is.
            InitNavigatorTreeData(FindTree(103, 0));
        }

        /// <summary>
        /// Copies the node and, by recursion, its children as Custom items in the target tree's
        /// group. A List node (an agenda) keeps its agenda and layout; other non-Header nodes become
        /// plain folders. Only the top call reloads the tree.
        /// </summary>
        string NavigatorItemAdd(ApplicationNavigatorTree tree, TreeListNode node, string idParent, bool refreshDataSource)
        {
            // Defaults: a Header stays a Header with its own image, anything else becomes a Folder
            // with image 94, and the agenda and layout ids are carried over.
            NavigatorItem nodeItem = (NavigatorItem)node.TreeList.GetDataRecordByNode(node);

            NavigatorItemViewType viewType = nodeItem.ViewType == NavigatorItemViewType.Header ? NavigatorItemViewType.Header : NavigatorItemViewType.Folder;
            int? imageIndexItem = nodeItem.ViewType == NavigatorItemViewType.Header ? nodeItem.ImageIndexBase : 94;
            int? idAgendaItem = nodeItem.IdAgenda;
            Guid? idListOrEditLayout = nodeItem.IdListOrEditLayout;

            // Inside a layout section, or for a List item, only a List keeps its type, image,
            // agenda and layout; anything else becomes a Folder without agenda or layout. Example:
            // a List item is copied as a List with the same agenda, while a Header inside a layout
            // section becomes a plain Folder.
            if (nodeItem.LayoutSection || nodeItem.ViewType == NavigatorItemViewType.List)
            {
                viewType = nodeItem.ViewType == NavigatorItemViewType.List ? NavigatorItemViewType.List : NavigatorItemViewType.Folder;
                imageIndexItem = nodeItem.ViewType == NavigatorItemViewType.List ? nodeItem.ImageIndexBase : 94;
                idAgendaItem = nodeItem.ViewType == NavigatorItemViewType.List ? nodeItem.IdAgenda : null;
                idListOrEditLayout = nodeItem.ViewType == NavigatorItemViewType.List ? nodeItem.IdListOrEditLayout : null;
            }

            // The copy gets a new id, the target tree's group and the Custom type, so the Custom
            // filters in InitNavigatorTreeData pick it up for that tree.
            NavigatorItem item = new NavigatorItem(Guid.NewGuid().ToString(), idParent, idListOrEditLayout, AppManager.ObjectAM.IdUser, idAgendaItem, null, tree.IdGroup, viewType, nodeItem.Nazev(), imageIndexItem, nodeItem.Expand, 0, null, null, NavigatorItemType.Custom, false);
            DataSource.Items.Add(item);

            // Each child is copied with the new item's id as its parent, so the copy keeps the
            // shape of the source subtree.
            foreach (TreeListNode nodeChild in node.Nodes)
            {
                NavigatorItemAdd(tree, nodeChild, item.Id, false);
            }

            if (refreshDataSource)
            {
                InitNavigatorTreeData(tree);
            }

            return item.Id;
        }

        /// <summary>
        /// The item and the tree are read from the node before removal, because the tree is rebuilt
        /// from DataSource.Items afterwards.
        /// </summary>
        void NavigatorItemRemove(TreeListNode node)
        {
            NavigatorItem nodeItem = (NavigatorItem)node.TreeList.GetDataRecordByNode(node);
            ApplicationNavigatorTree nodeTree = (ApplicationNavigatorTree)node.TreeList;
            NavigatorItemRemove(nodeItem);
            InitNavigatorTreeData(nodeTree);
        }

        /// <summary>
        /// Removes depth-first: every item whose IdParent equals this item's id goes, with its own
        /// descendants, before the item itself. The children are copied to a list first because the
        /// recursive removals change DataSource.Items.
        /// </summary>
        void NavigatorItemRemove(NavigatorItem item)
        {
            List<NavigatorItem> itemChildrens = DataSource.Items.Where(foundItem => foundItem.IdParent == item.Id).ToList();
            foreach (NavigatorItem itemChildren in itemChildrens)
            {
                NavigatorItemRemove(itemChildren);
            }
            DataSource.Items.Remove(item);
        }

        /// <summary>
        /// Removes every entry of the Last type and rebuilds the tree keyed "103|0".
        /// </summary>
        public void ClearLastItems()
        {
            int i = 0;
            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // item into position i. Example: for [Last, Last, Custom], index 0 is removed twice,
            // then i moves past the Custom item.
            while (i < DataSource.Items.Count)
            {
                if (DataSource.Items[i].Type == NavigatorItemType.Last)
                {
                    DataSource.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            InitNavigatorTreeData(FindTree(103, 0));
        }

        #endregion

        /// <summary>
        /// Keys join the group id and the index with "|", as in "102|0"; the Dictionary indexer
        /// throws KeyNotFoundException when no such tree was created.
        /// </summary>
        private ApplicationNavigatorTree FindTree(int idGroup, int indexInGroup)
        {
            string key = String.Format("{0}|{1}", idGroup, indexInGroup);
            return Trees[key];
        }

        #region DataSouce

        /// <summary>
        /// Serializes the config into memory with the shared XmlSerializer and decodes the bytes as
        /// UTF-8; GetConfigFromString reverses these steps.
        /// </summary>
        string GetStringFromConfig(NavigatorConfig config)
        {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            Serializer.Serialize(memoryStream, config);
            byte[] bytes = memoryStream.ToArray();
            string str = System.Text.Encoding.UTF8.GetString(bytes);
            return str;
        }

        /// <summary>
        /// Encodes the stored text as UTF-8 and deserializes it as a NavigatorConfig with the same
        /// serializer.
        /// </summary>
        NavigatorConfig GetConfigFromString(string sConfig)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sConfig);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(bytes);
            memoryStream.Position = 0;
            NavigatorConfig deserialized = (NavigatorConfig)Serializer.Deserialize(memoryStream);
            return deserialized;
        }

        /// <summary>
        /// Writes node state back into each tree's items first, then stores a NavigatorConfig built
        /// from this navigator as text in DataSource.
        /// </summary>
        public void PropertiesFromNavigatorToDataSource()
        {
            foreach (var tree in Trees)
            {
                tree.Value.PropertiesFromNodesToItems();
            }

            DataSource.SetConfig(GetStringFromConfig(new NavigatorConfig(this)));
        }

        /// <summary>
        /// Reloads every tree from DataSource.Items. When config text is stored, it is then applied
        /// to the navigator; with a null config the trees keep their defaults.
        /// </summary>
        void PropertiesFromDataSourceToNavigator()
        {
            foreach (var tree in Trees)
            {
                InitNavigatorTreeData(tree.Value);
            }

            if (DataSource.Config != null)
            {
                NavigatorConfig config = GetConfigFromString(DataSource.Config);
                config.ApplyToNavigator(this);
            }
        }

        #endregion

        /// <summary>
        /// Shows or hides each group by its Group.Option. In groups below 100, the index-2 tree's
        /// section, together with the splitter passed to that tree (the one above it), is hidden
        /// whenever the tree has no visible nodes.
        /// </summary>
        void RefreshVisibilityOfNavigatorGroups()
        {
            bool visible = false;

            // Skupiny
            foreach (NavBarGroup group in Groups)
            {
                group.Visible = ((ApplicationNavBarGroup)group).Group.Option;
            }

            // Stromy
            foreach (KeyValuePair<string, ApplicationNavigatorTree> tree in Trees)
            {
                if (tree.Value.IdGroup < 100 && tree.Value.IndexInGroup == 2)
                {
                    visible = tree.Value.VisibleNodesCount > 0;
                    tree.Value.LayoutControlGroup.Visibility = tree.Value.BottomSplitter.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null agenda or when no handler is attached.
        /// </summary>
        void AgendaInvokedEvent(Agenda agenda, Guid? idLayout)
        {
            if (agenda == null)
            {
                return;
            }

            if (AgendaInvoked != null)
            {
                AgendaInvoked(this, new AgendaInvokedEventArgs(agenda, idLayout));
            }
        }

        /// <summary>
        /// Runs on each change of DataSource: the control is built once, then the trees are
        /// refilled and group visibility is refreshed.
        /// </summary>
        void FillEnd()
        {
            InitControl();
            PropertiesFromDataSourceToNavigator();
            RefreshVisibilityOfNavigatorGroups();
        }

        /// <summary>
        /// Builds the groups only the first time a non-null DataSource is present; bInit is set
        /// after InitNavigator, so a later DataSource does not add groups or event subscriptions
        /// again.
        /// </summary>
        void InitControl()
        {
            if (bInit)
            {
                return;
            }

            if (DataSource == null)
            {
                return;
            }

            InitNavigator();
            bInit = true;
        }

        /// <summary>
        /// Subscribes to language changes and to the form manager's add-to-custom request, sets the
        /// image list and skin view, clears existing items and groups, and creates one group per
        /// NavigatorGroup in DataSource.Groups.
        /// </summary>
        void InitNavigator()
        {
            AppManager.ObjectAM.LanguageChanged += AppManager_LanguageChanged;

            SmallImages = ResourceManager.ObjectRM.SmallImages;
            PaintStyleKind = NavBarViewKind.NavigationPane;
            View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();

            Items.Clear();
            Groups.Clear();

            foreach (NavigatorGroup group in DataSource.Groups)
            {
                AddNavigatorGroup(group);
            }

            FormManager.ObjectFM.ListLayoutAddToCustomClick += FormManager_ListLayoutAddToCustomClick;
        }

        /// <summary>
        /// Wraps the given control in a new container-style group that it fills.
        /// </summary>
        void AddControl(System.Windows.Forms.Control control)
        {
            control.Dock = DockStyle.Fill;

            NavBarGroup group = new NavBarGroup();
            group.Expanded = true;
            group.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
            group.GroupClientHeight = 80;
            group.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            group.ControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            group.ControlContainer.SuspendLayout();
            group.ControlContainer.ResumeLayout(false);
            group.ControlContainer.Controls.Add(control);
            Controls.Add(group.ControlContainer);
            Groups.Add(group);
        }

        /// <summary>
        /// Groups with IdGroup above 100 get a single tree at index 0. All others, 100 included,
        /// get three trees in a layout control: custom folders at index 0, system folders at index
        /// 1 and lists at index 2, each in its own collapsible section.
        /// </summary>
        void AddNavigatorGroup(NavigatorGroup group)
        {
            if (group.IdGroup > 100)
            {
                ApplicationNavBarGroup navBarGroup = new ApplicationNavBarGroup(group);
                navBarGroup.Caption = group.Caption();
                navBarGroup.SmallImageIndex = group.ImageIndex;
                navBarGroup.Expanded = true;
                navBarGroup.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
                navBarGroup.GroupClientHeight = 80;
                navBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
                navBarGroup.ControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
                navBarGroup.ControlContainer.SuspendLayout();
                navBarGroup.ControlContainer.ResumeLayout(false);
                navBarGroup.ControlContainer.Controls.Add(CreateTree(group.IdGroup, 0, null, null));
                Controls.Add(navBarGroup.ControlContainer);
                Groups.Add(navBarGroup);
                return;
            }

            ApplicationNavBarGroup navigatorGroup = new ApplicationNavBarGroup(group);
            DevExpress.XtraNavBar.NavBarGroupControlContainer navigatorGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();

            DevExpress.XtraLayout.LayoutControl navigatorGroupLC = new DevExpress.XtraLayout.LayoutControl();
            DevExpress.XtraLayout.LayoutControlGroup navigatorGroupLCG = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlItem navigatorGroupHeader1LCI = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlItem navigatorGroupHeader2LCI = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlItem navigatorGroupListLCI = new DevExpress.XtraLayout.LayoutControlItem();
            DevExpress.XtraLayout.LayoutControlGroup navigatorGroupHeader1LCG = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlGroup navigatorGroupHeader2LCG = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlGroup navigatorGroupListLCG = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.SplitterItem navigatorGroupHeader1LCI_Splitter = new DevExpress.XtraLayout.SplitterItem();
            DevExpress.XtraLayout.SplitterItem navigatorGroupHeader2LCI_Splitter = new DevExpress.XtraLayout.SplitterItem();

            // Each tree gets the layout group it sits in and the splitter above it, which
            // RefreshVisibilityOfNavigatorGroups hides together with the group; the first tree has
            // no splitter above it.
            ApplicationNavigatorTree navigatorTreeHeader1 = CreateTree(group.IdGroup, 0, navigatorGroupHeader1LCG, null);
            ApplicationNavigatorTree navigatorTreeHeader2 = CreateTree(group.IdGroup, 1, navigatorGroupHeader2LCG, navigatorGroupHeader1LCI_Splitter);
            ApplicationNavigatorTree navigatorTreeList = CreateTree(group.IdGroup, 2, navigatorGroupListLCG, navigatorGroupHeader2LCI_Splitter);

            Controls.Add(navigatorGroupControlContainer);
            Groups.Add(navigatorGroup);

            navigatorGroup.Caption = group.Caption();
            navigatorGroup.ControlContainer = navigatorGroupControlContainer;
            navigatorGroup.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
            navigatorGroup.SmallImageIndex = group.ImageIndex;
            navigatorGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;

            navigatorGroupControlContainer.Controls.Add(navigatorGroupLC);
            navigatorGroupLC.Controls.Add(navigatorTreeList);
            navigatorGroupLC.Controls.Add(navigatorTreeHeader2);
            navigatorGroupLC.Controls.Add(navigatorTreeHeader1);
            navigatorGroupLC.Dock = DockStyle.Fill;
            navigatorGroupLC.Margin = new System.Windows.Forms.Padding(0);
            navigatorGroupLC.Root = navigatorGroupLCG;
            navigatorGroupLC.AllowCustomizationMenu = false;               // pokud je true, může uživatel pomocí ctrl + kliknutí narušit uspořádání přepínačů v rámci navigace

            navigatorGroupLCG.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupLCG.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupLCG.TextVisible = false;

            navigatorGroupHeader1LCI.Control = navigatorTreeHeader1;
            navigatorGroupHeader1LCI.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader1LCI.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader1LCI.TextVisible = false;

            navigatorGroupHeader2LCI.Control = navigatorTreeHeader2;
            navigatorGroupHeader2LCI.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader2LCI.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader2LCI.TextVisible = false;

            navigatorGroupListLCI.Control = navigatorTreeList;
            navigatorGroupListLCI.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupListLCI.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupListLCI.TextVisible = false;

            navigatorGroupHeader1LCG.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            navigatorGroupHeader1LCG.ExpandButtonVisible = true;
            navigatorGroupHeader1LCG.AddItem(navigatorGroupHeader1LCI);
            navigatorGroupHeader1LCG.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader1LCG.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader1LCG.Text = ResourceManager.ObjectRM.GetString("NavigatorGroupSection_CustomFolders");             // Vlastní složky

            navigatorGroupHeader2LCG.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            navigatorGroupHeader2LCG.ExpandButtonVisible = true;
            navigatorGroupHeader2LCG.AddItem(navigatorGroupHeader2LCI);
            navigatorGroupHeader2LCG.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader2LCG.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupHeader2LCG.Text = String.Format("{0} {1}", ResourceManager.ObjectRM.GetString("NavigatorGroupSection_SystemFolders"), group.Caption());    // SystémovéR : AgendaHeader - Agendy, Úvěry

            navigatorGroupListLCG.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            navigatorGroupListLCG.ExpandButtonVisible = true;
            navigatorGroupListLCG.AddItem(navigatorGroupListLCI);
            navigatorGroupListLCG.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupListLCG.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            navigatorGroupListLCG.Text = ResourceManager.ObjectRM.GetString("NavigatorGroupSection_Layouts");                      // Seznamy

            navigatorGroupHeader1LCI_Splitter.Size = new System.Drawing.Size(200, 6);
            navigatorGroupHeader2LCI_Splitter.Size = new System.Drawing.Size(200, 6);

            // The sections are stacked top to bottom in the order they are added: custom folders,
            // splitter, system folders, splitter, lists.
            navigatorGroupLCG.Add(navigatorGroupHeader1LCG);
            navigatorGroupLCG.Add(navigatorGroupHeader1LCI_Splitter);
            navigatorGroupLCG.Add(navigatorGroupHeader2LCG);
            navigatorGroupLCG.Add(navigatorGroupHeader2LCI_Splitter);
            navigatorGroupLCG.Add(navigatorGroupListLCG);
        }

        /// <summary>
        /// Creates a tree bound by Id and IdParent, wires its mouse handlers and registers it in
        /// Trees under its Identifier.
        /// </summary>
        ApplicationNavigatorTree CreateTree(int idGroup, int indexInGroup, DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup, DevExpress.XtraLayout.SplitterItem bottomSplitter)
        {
            ApplicationNavigatorTree tree = new ApplicationNavigatorTree(idGroup, indexInGroup, layoutControlGroup, bottomSplitter);
            tree.Dock = DockStyle.Fill;
            tree.SelectImageList = ResourceManager.ObjectRM.SmallImages;
            tree.Appearance.FocusedRow.BackColor = Color.Transparent;                       // Pro vyboarvení řádku definici z Disignu
            tree.Appearance.HideSelectionRow.BackColor = Color.Transparent;                 // Zrušit pozadí pro nezaostřený řádek

            // použití vnitřních objektů databáze - zjednodušení
            tree.RootValue = null;
            // With RootValue null, items whose IdParent is null become roots, and KeyFieldName and
            // ParentFieldName build the hierarchy from Id and IdParent.
            tree.KeyFieldName = "Id";
            tree.ParentFieldName = "IdParent";

            tree.OptionsBehavior.Editable = false;
            tree.OptionsBehavior.EnableFiltering = true;
            tree.OptionsView.ShowColumns = false;
            tree.OptionsView.ShowHorzLines = false;
            tree.OptionsView.ShowIndicator = false;
            tree.OptionsView.ShowVertLines = false;
            tree.TreeLineStyle = LineStyle.None;

            tree.MouseUp += Tree_MouseUp;
            tree.CustomDrawNodeCell += Tree_CustomDrawNodeCell;
            tree.MouseMove += Tree_MouseMove;

            // Only group 102 and groups below 100 accept drags and drops, and only they get the
            // mouse-down and editor handlers that allow renaming.
            if (idGroup == 102 || idGroup < 100)
            {
                tree.OptionsBehavior.AutoChangeParent = true;               // automaticky upravovat uzly v tomtéž stromu
                tree.OptionsBehavior.DragNodes = true;
                tree.AllowDrop = true;                                      // Povolit drag & drop
                tree.OptionsBehavior.CanCloneNodesOnDrop = false;           // kopie či nemění 
                tree.OptionsBehavior.ExpandNodeOnDrag = true;               // Při přemístění na kolobky rozbalit
                tree.DragNodesMode = TreeListDragNodesMode.Advanced;

                tree.MouseDown += Tree_MouseDown;
                tree.HiddenEditor += Tree_HiddenEditor;
                tree.DragOver += Tree_DragOver;
                tree.DragDrop += Tree_DragDrop;
                tree.DragLeave += Tree_DragLeave;
                tree.GiveFeedback += Tree_GiveFeedback;
                tree.CalcNodeDragImageIndex += Tree_CalcNodeDragImageIndex;
            }

            // The single visible column shows Nazev; it is editable only in group 102 and at index
            // 0 of groups up to 100.
            TreeListColumn column = new TreeListColumn();
            column.FieldName = "Nazev";
            column.VisibleIndex = 0;
            column.OptionsColumn.AllowEdit = idGroup == 102 || (idGroup <= 100 && indexInGroup == 0);
            column.OptionsColumn.AllowFocus = idGroup == 102 || (idGroup <= 100 && indexInGroup == 0);
            column.OptionsColumn.ReadOnly = !column.OptionsColumn.AllowEdit;

            tree.Columns.AddRange(new TreeListColumn[] { column });

            // Trees of group 101, and the index 1 and 2 trees of groups up to 100, get a hidden
            // Sort column in ascending order, which orders their nodes by the items' Sort value.
            if (idGroup == 101 || (idGroup <= 100 && indexInGroup > 0))
            {
                TreeListColumn columnSort = new TreeListColumn();
                columnSort.FieldName = "Sort";
                columnSort.VisibleIndex = -1;
                columnSort.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                tree.Columns.AddRange(new TreeListColumn[] { columnSort });
            }

            // FindTree and the menu handler look trees up by "IdGroup|IndexInGroup", so Identifier
            // has to give that same text for those lookups to find the tree.
            Trees.Add(tree.Identifier, tree);

            return tree;
        }

        /// <summary>
        /// Reapplies item properties to each root node of every tree; the language-change handler
        /// calls this.
        /// </summary>
        public void Localize()
        {
            foreach (ApplicationNavigatorTree tree in trees.Values)
            {
                for (int i = 0; i < tree.Nodes.Count; i++)
                {
                    tree.PropertiesFromItemToNode(tree.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Rebuilds one tree from DataSource.Items. Pending node state is saved into the items
        /// first, then the tree is bound to a filtered list, and node properties are restored from
        /// the items.
        /// </summary>
        void InitNavigatorTreeData(ApplicationNavigatorTree tree)
        {
            tree.PropertiesFromNodesToItems();

            List<NavigatorItem> data = null;
            // Group 101 shows System items, group 102 shows Custom items, and group 103 shows Last
            // items.
            if (tree.IdGroup == 101)
            {
                data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.System).ToList();
            }
            else if (tree.IdGroup == 102)
            {
                data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.Custom).ToList();
            }
            else if (tree.IdGroup == 103)
            {
                // The recent list is ordered by name, by newest change, or by count descending
                // then name, as the user config selects.
                switch (AppManager.ObjectAM.UserConfig.NavigatorAgendaLastSort)
                {
                    case NavigatorAgendaLastSortType.AlphaDown:
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.Last).OrderBy(item => item.Nazev()).ToList();
                        break;
                    case NavigatorAgendaLastSortType.TimeDown:
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.Last).OrderByDescending(item => item.ChangeTime).ToList();
                        break;
                    case NavigatorAgendaLastSortType.TimeAndAlphaDown:
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.Last).OrderByDescending(item => item.Pocet).ThenBy(item => item.Nazev()).ToList();
                        break;
                }

                // Delító se n-tý záznam nad limit
                int count = AppManager.ObjectAM.UserConfig.NavigatorAgendaLastCount;
                // Only the first NavigatorAgendaLastCount entries are shown. Example: with a limit
                // of 3 and 5 entries, RemoveRange(3, 2) drops the last two.
                if (data.Count > count)
                {
                    data.RemoveRange(count, data.Count - count);
                }
            }
            else
            {
                // Other groups pick items by tree index: Custom items for index 0, System items
                // outside layout sections for index 1, and every layout-section item for index 2.
                switch (tree.IndexInGroup)
                {
                    case 0:

                        // Pouze nejčastač/to, co je o úroveň níž
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.Custom).ToList();
                        break;
                    case 1:

                        // Všechny Hlavičky
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.Type == NavigatorItemType.System && !item.LayoutSection).ToList();
                        break;
                    case 2:

                        // Všechny ostatní
                        data = DataSource.Items.Where(item => item.IdGroup == tree.IdGroup && item.LayoutSection).ToList();
                        break;
                }
            }

            // ForceInitialize builds the nodes at once, so PropertiesFromItemsToNodes has nodes to
            // work on.
            tree.DataSource = data;
            tree.ForceInitialize();
            tree.PropertiesFromItemsToNodes();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set once the groups have been built, so InitControl runs InitNavigator only once.
        /// </summary>
        private bool bInit = false;

        #region Objekty

        /// <summary>
        /// Created on the first read of Serializer and shared by both config conversions.
        /// </summary>
        System.Xml.Serialization.XmlSerializer serializer = null;

        System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(NavigatorConfig));
                }

                return serializer;
            }
        }

        BRILAVIO.BriroVio.Client.Global.Navigator dataSource = null;

        /// <summary>
        /// Datavé informace a nastavení
        /// </summary>
        public BRILAVIO.BriroVio.Client.Global.Navigator DataSource
        {
            get
            {
                return dataSource;
            }
            // Assigning the same instance does nothing; any other assignment, null included, runs
            // FillEnd.
            set
            {
                if (dataSource == value)
                {
                    return;
                }

                dataSource = value;
                FillEnd();
            }
        }

        /// <summary>
        /// Kontrola šířky navigace
        /// </summary>
        public SplitterControl Splitter
        {
            get
            {
                if (splitter == null)
                {
                    splitter = new SplitterControl();
                }

                return splitter;
            }
        }

        /// <summary>
        /// Created on first read; holds every tree made by CreateTree, keyed
        /// "IdGroup|IndexInGroup".
        /// </summary>
        Dictionary<string, ApplicationNavigatorTree> trees = null;

        /// <summary>
        /// Stromy
        /// </summary>
        Dictionary<string, ApplicationNavigatorTree> Trees
        {
            get
            {
                if (trees == null)
                {
                    trees = new Dictionary<string, ApplicationNavigatorTree>();
                }

                return trees;
            }
        }

        /// <summary>
        /// Skupiny pro layout místo stromu
        /// </summary>
        List<DevExpress.XtraLayout.LayoutControlGroup> groups = null;

        /// <summary>
        /// Skupiny pro layout - vytvořit nové
        /// </summary>
        public List<DevExpress.XtraLayout.LayoutControlGroup> LayoutControlGroups
        {
            // Built once, on the first read, from the layout groups of trees in groups below 100;
            // trees created after that are not added.
            get
            {
                if (groups == null)
                {
                    groups = new List<DevExpress.XtraLayout.LayoutControlGroup>();
                    foreach (KeyValuePair<string, ApplicationNavigatorTree> tree in Trees)
                    {
                        if (tree.Value.IdGroup < 100)
                        {
                            groups.Add(tree.Value.LayoutControlGroup);
                        }
                    }
                }
                return groups;
            }
        }

        List<NavigatorItem> baseSystemItems = null;

        /// <summary>
        /// Systémové složky, které lze zobrazit v kontextovém menu
        /// </summary>
        public List<NavigatorItem> BaseSystemItems
        {
            // Filled on the first read with System items of group 101 outside layout sections and
            // kept after that; DataSource must be set before that read.
            get
            {
                if (baseSystemItems == null)
                {
                    baseSystemItems = DataSource.Items.Where(item => item.IdGroup == 101 && item.Type == NavigatorItemType.System && !item.LayoutSection).ToList();
                }

                return baseSystemItems;
            }
        }

        /// <summary>
        /// The node under the mouse, underlined while hovered; Tree_MouseUp sets it to the
        /// right-clicked node, and the menu commands act on it.
        /// </summary>
        TreeListNode hotTrackNode = null;

        /// <summary>
        /// The tree the context menu was last opened on; new items, rename and moves act within it.
        /// </summary>
        ApplicationNavigatorTree popupMenuTree = null;

        PopupMenu popupMenu = null;

        /// <summary>
        /// Kontextové menu navigátoru
        /// </summary>
        PopupMenu PopupMenu
        {
            // Built on first use from PopupMenuItems; the items at positions 3 and 5 begin a new
            // group, so separators come before add-to and move up.
            get
            {
                if (popupMenu == null)
                {
                    popupMenu = new PopupMenu(BarManager);
                    bool beginGroup = false;
                    foreach (BarButtonItem item in PopupMenuItems)
                    {
                        BarManager.Items.Add(item);
                        beginGroup = PopupMenuItems.IndexOf(item) == 3 || PopupMenuItems.IndexOf(item) == 5;
                        popupMenu.ItemLinks.Add(item).BeginGroup = beginGroup;
                    }
                }

                return popupMenu;
            }
        }

        List<BarButtonItem> popupMenuItems = null;

        /// <summary>
        /// Položky kontextového menu.
        /// </summary>
        List<BarButtonItem> PopupMenuItems
        {
            // The order of these seven items is the index that Tree_MouseUp and
            // PopupMenuItem_ItemClick use; these captions are replaced from resources each time
            // the menu opens.
            get
            {
                if (popupMenuItems == null)
                {
                    popupMenuItems = new List<BarButtonItem>();

                    BarButtonItem item = null;

                    item = new BarButtonItem();
                    item.Caption = "Nová složka";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 115;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Nová agenda";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 115;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Přejmenovat";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 116;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Přidat do";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 108;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Odebrat z";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 114;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Přesunout nahoru v seznamu";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 16;
                    popupMenuItems.Add(item);

                    item = new BarButtonItem();
                    item.Caption = "Přesunout dolu v seznamu";
                    item.Id = BarManager.GetNewItemId();
                    item.ImageIndex = 17;
                    popupMenuItems.Add(item);

                    foreach (BarButtonItem popupMenuItem in popupMenuItems)
                    {
                        popupMenuItem.ItemClick += PopupMenuItem_ItemClick;
                    }
                }

                return popupMenuItems;
            }
        }

        BarManager barManager = null;

        /// <summary>
        /// Správce baru pro kontextové menu
        /// </summary>
        BarManager BarManager
        {
            // Created on first use with the shared small images and attached to the form that
            // holds the control at that moment.
            get
            {
                if (barManager == null)
                {
                    barManager = new BarManager();
                    barManager.Images = ResourceManager.ObjectRM.SmallImages;
                    barManager.Form = FindForm();
                }

                return barManager;
            }
        }
        #endregion

        #endregion
    }
}
