/*
 * Supplies the cell template for the Vstup and Vystup columns of the access-zone tree, where each
 * row gets a button whose icon shows whether the flag is set. A click toggles that flag on the
 * row's ZonaPristupItem, copies it down to every item under the row's StructNodeCode, and
 * recomputes it up the parent chain. For Vystup it also crosses the value over to the one other
 * item with the same address point, and then DataChanged is raised. All state lives in the shared
 * item list passed to the constructor, so the hierarchy is read from StructNodeCode prefixes and
 * IdParent links in that list, not from the tree control.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class TreeCellZonaPristupDefiniceTemplate : ITemplate
    {
        #region DataChanged
        private EventHandler _dataChanged;
        public event EventHandler DataChanged
        {
            add { _dataChanged += value; }
            remove { _dataChanged -= value; }
        }
        #endregion

        /// <summary>
        /// When false, buttons are bound disabled with a normal cursor, so clicks cannot toggle
        /// flags.
        /// </summary>
        private bool editable = true;
        private string fieldName;
        /// <summary>
        /// The same list object the tree is bound to; toggles change its items in place, and the
        /// parent and child searches read it.
        /// </summary>
        System.Collections.Generic.List<ZonaPristupItem> zpItems;

        public TreeCellZonaPristupDefiniceTemplate(string fieldName, System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Access.ZonaPristupItem> zpItems, bool editable)
        {
            this.editable = editable;
            this.zpItems = zpItems;
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            ASPxButton button = new ASPxButton();
            button.ID = fieldName;
            button.EnableTheming = false;
            button.EnableDefaultAppearance = false;
            // Icon and enabled state are set at bind time, because the row item is only known
            // then.
            button.DataBinding += new EventHandler(btn_DataBinding);
            button.Cursor = "pointer";
            button.Click += new EventHandler(btn_Click);

            container.Controls.Add(button);

        }

        private void btn_DataBinding(object sender, EventArgs e)
        {
            ASPxButton btn = (ASPxButton)sender;
            TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)btn.NamingContainer;
            ZonaPristupItem zonaPristupItem = (ZonaPristupItem)((TreeListDataItem)container.DataItem).GetDataObject();
            if (zonaPristupItem == null)
                return;
            switch ((fieldName))
            {
                case "Vstup":
                    // The icon index is 1 for a set flag and 0 for a cleared one.
                    btn.ImageUrl = GlobalWeb.WebResourceManager.GetAccessIconWithRelativeUrl(zonaPristupItem.Vstup ? 1 : 0);
                    btn.Cursor = editable ? "pointer" : "normal";
                    btn.Enabled = editable;
                    break;
                case "Vystup":
                    btn.ImageUrl = GlobalWeb.WebResourceManager.GetAccessIconWithRelativeUrl(zonaPristupItem.Vystup ? 1 : 0);
                    btn.Cursor = editable ? "pointer" : "normal";
                    btn.Enabled = editable;
                    break;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            ASPxButton btn = (ASPxButton)sender;
            TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)btn.NamingContainer;
            ZonaPristupItem zonaItem = (ZonaPristupItem)((TreeListDataItem)container.DataItem).GetDataObject();
            // Children take the new value first, then SetParentRows recomputes the clicked row and
            // its ancestors from the address points below them. For example, a node with no
            // address point under it gets a count of 0, so its flag is set back to false.
            if (fieldName == "Vstup")
            {
                zonaItem.Vstup = !zonaItem.Vstup;
                SetChildRows(zonaItem, fieldName);
                SetParentRows(zonaItem, fieldName);
                OnDataChanged(this, new EventArgs());
            }
            // Vystup also reaches the item sharing the same address point, whose Vstup takes this
            // Vystup value.
            if (fieldName == "Vystup")
            {
                zonaItem.Vystup = !zonaItem.Vystup;
                SetChildRows(zonaItem, fieldName);
                SetParentRows(zonaItem, fieldName);
                SetSpolecneDvere(zonaItem, fieldName);
                OnDataChanged(this, new EventArgs());
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_dataChanged != null)
            {
                _dataChanged(sender, e);
            }
        }

        protected ZonaPristupItem GetParent(ZonaPristupItem item)
        {
            foreach (ZonaPristupItem parentItem in zpItems)
            {
                if (parentItem.IdRecord == item.IdParent)
                    return parentItem;

            }
            return null;
        }

        /// <summary>
        /// An item's flag becomes true only when at least one address point lies under its
        /// StructNodeCode prefix (itself included) and all of them carry the flag. For example, 2
        /// of 3 checked gives false, 3 of 3 gives true, and 0 of 0 gives false. The method then
        /// recurses to the parent found by IdParent until it reaches the root.
        /// </summary>
        private void SetParentRows(ZonaPristupItem zonaPristupItem, string propertyName)
        {
            int count = GetItems(zonaPristupItem.StructNodeCode, true).Count;
            int checkedItems = GetAddressPoints(zonaPristupItem.StructNodeCode, propertyName).Count;
            if (propertyName == "Vstup")
                zonaPristupItem.Vstup = checkedItems != 0 && count == checkedItems;
            else if (propertyName == "Vystup")
                zonaPristupItem.Vystup = checkedItems != 0 && count == checkedItems;

            if (zonaPristupItem.IdParent != null)
            {
                // Takes the first item with a matching IdRecord; ToList()[0] throws
                // ArgumentOutOfRangeException if no item has that IdRecord.
                ZonaPristupItem parentItem = (from item in zpItems where item.IdRecord == zonaPristupItem.IdParent select item).ToList()[0];
                SetParentRows(parentItem, propertyName);
            }
        }

        private void SetChildRows(ZonaPristupItem zonaPristupItem, string propertyName)
        {
            // With false, GetItems returns every item whose StructNodeCode starts with this one's,
            // the item itself included, so descendants at all depths are set in one pass.
            var children = GetItems(zonaPristupItem.StructNodeCode, false);

            foreach (var child in children)
            {
                if (propertyName == "Vstup")
                    child.Vstup = zonaPristupItem.Vstup;

                if (propertyName == "Vystup")
                    child.Vystup = zonaPristupItem.Vystup;

                // Descendants marked SpolecneDvere also push the value to their shared-address
                // counterpart.
                if (child.SpolecneDvere)
                    SetSpolecneDvere(child, propertyName);
            }
        }

        /// <summary>
        /// Finds the other items with the same IdAdresovyBod and updates one only when exactly one
        /// exists. The flag is crossed over (Vstup into Vystup, Vystup into Vstup), and that item's
        /// ancestors are recomputed for the crossed flag. With zero or several matches nothing
        /// changes.
        /// </summary>
        private void SetSpolecneDvere(ZonaPristupItem zonaPristupItem, string propertyName)
        {
            var commUsedControlPoints = (from item in zpItems where item.IdAdresovyBod == zonaPristupItem.IdAdresovyBod && item.IdRecord != zonaPristupItem.IdRecord select item).ToList();
            if (commUsedControlPoints.Count != 1)
                return;
            if (propertyName == "Vstup")
                commUsedControlPoints[0].Vystup = zonaPristupItem.Vstup;
            else if (propertyName == "Vystup")
                commUsedControlPoints[0].Vstup = zonaPristupItem.Vystup;

            SetParentRows(commUsedControlPoints[0], propertyName == "Vstup" ? "Vystup" : "Vstup");

        }

        /// <summary>
        /// Prefix match through IndexOf == 0 on StructNodeCode; with onlyAddressPoints true, only
        /// items that carry an IdAdresovyBod are kept.
        /// </summary>
        private System.Collections.Generic.List<ZonaPristupItem> GetItems(string structNodeCode, bool onlyAddressPoints)
        {
            System.Collections.Generic.List<ZonaPristupItem> retList;
            if (onlyAddressPoints)
            {
                retList = (from item in zpItems
                           where item.StructNodeCode.IndexOf(structNodeCode) == 0 &&
                           item.IdAdresovyBod != null
                           select item).ToList();
            }
            else
            {
                retList = (from item in zpItems
                           where item.StructNodeCode.IndexOf(structNodeCode) == 0
                           select item).ToList();
            }
            return retList;
        }

        /// <summary>
        /// Uses the same prefix and address-point filter as GetItems and keeps only items with the
        /// named flag set; any other column name returns null.
        /// </summary>
        private System.Collections.Generic.List<ZonaPristupItem> GetAddressPoints(string structNodeCode, string trueColumnName)
        {
            System.Collections.Generic.List<ZonaPristupItem> retList = null;
            if (trueColumnName == "Vstup")
            {
                retList = (from item in zpItems
                           where item.StructNodeCode.IndexOf(structNodeCode) == 0 &&
                           item.IdAdresovyBod != null &&
                           item.Vstup
                           select item).ToList();
            }
            else if (trueColumnName == "Vystup")
            {
                retList = (from item in zpItems
                           where item.StructNodeCode.IndexOf(structNodeCode) == 0 &&
                           item.IdAdresovyBod != null &&
                           item.Vystup
                           select item).ToList();
            }
            return retList;
        }
    }
}
