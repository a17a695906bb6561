/*
 * Supplies the cell template for a tree-list column that shows a TransferEdit in each row.
 * InstantiateIn builds the editor with the column's field name as its ID and the agenda list given
 * to the constructor, and hooks its DataBinding. When the tree list binds the row, btn_DataBinding
 * reads the row's PristupPravoItem and, for the "ModPristupu" field only, loads its ModPristup
 * into the editor. GetParent searches the item list given to the constructor, matching one item's
 * IdRecord against another's IdParent.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxTreeList.Internal;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class TreeCellTransferEditTemplate : ITemplate
    {
        #region DataChanged
        /// <summary>
        /// Backing delegate for DataChanged; handlers are combined and removed through the explicit
        /// accessors.
        /// </summary>
        private EventHandler<PristupPravoItemDataChangeArgs> _dataChanged;
        public event EventHandler<PristupPravoItemDataChangeArgs> DataChanged
        {
            add { _dataChanged += value; }
            remove { _dataChanged -= value; }
        }
        #endregion

        List<Global.KodAgenda> _agendy;

        List<PristupPravoItem> _ppItems;

        private string fieldName;
        public TreeCellTransferEditTemplate(string fieldName, List<PristupPravoItem> ppItems, List<Global.KodAgenda> agendy)
        {
            _agendy = agendy;
            _ppItems = ppItems;
            this.fieldName = fieldName;
        }

        public void InstantiateIn(Control container)
        {
            TransferEdit transfer = new TransferEdit();
            transfer.ID = fieldName;
            transfer.EnableTheming = false;

            transfer.KodAgenda = _agendy;
            transfer.Required = false;

            // IdTransfer is the current tick count as a string, so it changes with the time of
            // creation rather than being fixed for the column.
            transfer.IdTransfer = DateTime.Now.Ticks.ToString();
            transfer.Width = Unit.Percentage(100);
            transfer.DataBinding += new EventHandler(btn_DataBinding);
            container.Controls.Add(transfer);



        }

        void btn_DataBinding(object sender, EventArgs e)
        {
            TransferEdit btn = (TransferEdit)sender;
            // The editor's naming container is the tree-list data cell container, whose DataItem
            // gives the bound row object; the casts hold only when the template is used in a
            // tree-list data cell.
            TreeListDataCellTemplateContainer container = (TreeListDataCellTemplateContainer)btn.NamingContainer;
            PristupPravoItem item = (PristupPravoItem)((TreeListDataItem)container.DataItem).GetDataObject();
            if (item == null)
                return;
            // Only the "ModPristupu" field sets a value; for any other field name the editor is
            // left without a bound value.
            switch ((fieldName))
            {
                case "ModPristupu":
                    btn.EditValue = item.ModPristup;
                    break;
            }
        }

        void OnDataChanged(PristupPravoItemDataChangeArgs item)
        {
            if (_dataChanged != null)
            {
                _dataChanged(this, item);
            }
        }

        /// <summary>
        /// dohleda polozku nadrazenou pro predanou polozku technologii
        /// </summary>
        /// <param name="item">Item pro kterou se hleda nadrazena tech. polozka</param>
        /// <returns>vraci nadrazenou tech polozku pokud existuje, jinak vraci null.</returns>
        protected PristupPravoItem GetParent(PristupPravoItem item)
        {
            // Linear search over the whole list: the first item whose IdRecord equals the IdParent
            // is returned, and null comes back for a root item or one whose parent is not in the
            // list.
            foreach (PristupPravoItem parentItem in _ppItems)
            {
                if (parentItem.IdRecord == item.IdParent)
                    return parentItem;

            }
            return null;
        }
    }
}
