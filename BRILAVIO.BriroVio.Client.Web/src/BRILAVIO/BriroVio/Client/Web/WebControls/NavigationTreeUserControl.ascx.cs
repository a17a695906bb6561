/*
 * Builds a two-level tree from the Navigator: each group with IdGroup of 100 or less becomes a
 * root node, and its user-view items become child nodes, each with an icon index and caption.
 */
#region Using

using System;
using DevExpress.Web.ASPxTreeList;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;

#endregion

namespace BRILAVIO.BriroVio.Client.Web.WebControls
{
    public class NavigationTreeUserControl : System.Web.UI.UserControl
    {
        protected ASPxTreeList treeList;

        public Navigator Navigator { get; set; }

        /// <summary>
        /// Navigator must be assigned before the page loads, since its Groups and Items are read
        /// here without a null check.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            foreach (NavigatorGroup group in this.Navigator.Groups)
            {
                if (group.IdGroup <= 100)
                {
                    var node = this.treeList.AppendNode(group.IdGroup);
                    node["IconName"] = group.ImageIndex.ToString();
                    node["Caption"] = group.Caption();
                    // Items are rescanned for every kept group, so items of skipped groups never
                    // appear.
                    foreach (NavigatorItem item in this.Navigator.Items)
                    {
                        if (item.ViewType == NavigatorItemViewType.User && item.IdGroup == group.IdGroup)
                        {
                            // The child node is keyed by item.Id and nested under the group's
                            // node.
                            var itemNode = this.treeList.AppendNode(item.Id, node);
                            itemNode["IconName"] = item.ImageIndexBase.ToString();
                            itemNode["Caption"] = item.Nazev();
                        }
                    }
                }
            }
        }
    }
}
