/*
 * Shows a list of DavkaDefiniceItem rows in a grid, with add, open and remove toolbar buttons,
 * inside an EmbeddedControl. OnDataChange casts the base class's Data to a list and makes it the
 * BindingSource's DataSource, so the grid edits that same list in place. Add and open show
 * frmDialogDavkaDefinice and pass its result to RowAdd; remove goes to RowsRemove. Each of these
 * then refreshes the grid, recalculates button state and calls ThrowDataChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Client.BaseObjects;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    public partial class DefiniceControl : EmbeddedControl
    {
        private BindingSource bindingSource;
        private bool editable;

        private frmDialogDavkaDefinice dialogEdit;
        public event EventHandler DataChanged;

        protected override Type Type
        {
            get { return typeof(DefiniceControl); }
        }

        private frmDialogDavkaDefinice DialogEdit
        {
            get
            {
                if (dialogEdit == null)
                {
                    // Built on first use with one more than the current row count, so 3 rows give
                    // 4. Callers set dialogEdit back to null after each use, so the count is read
                    // again next time.
                    dialogEdit = new frmDialogDavkaDefinice(gdvList.RowCount+1);
                }

                return dialogEdit;
            }
        }

        private BindingSource BindingSource
        {
            get
            {
                if (bindingSource == null)
                {
                    // Created on first access and bound to the grid at that moment, so the first
                    // read of DataSource also binds the grid.
                    bindingSource = new BindingSource();
                    gdcList.DataSource = bindingSource;
                }

                return bindingSource;
            }
        }

        private List<DavkaDefiniceItem> DataSource
        {
            get { return (List<DavkaDefiniceItem>)BindingSource.DataSource; }
            set
            {
                BindingSource.DataSource = value;
                // ResetBindings makes the grid read the newly assigned list again. RefreshButtons
                // then matches the button state to the selection that results.
                BindingSource.ResetBindings(false);
                RefreshButtons();
            }
        }

        public DefiniceControl()
            : base()
        {
            InitializeComponent();

            // Set after InitializeComponent so that the buttons' ImageIndex values (120, 121, 2)
            // resolve against this shared image list.
            barManager.Images = ObjectRM.SmallImages;
        }

        private void RefreshButtons()
        {
            // Remove and open stay enabled only while at least one row is selected.
            bbiRemove.SetEnabledSystem(gdvList.SelectedRowsCount > 0);
            bbiOpen.SetEnabledSystem(gdvList.SelectedRowsCount > 0);
        }

        private void RowsRemove()
        {
            // Selected row handles are first turned into item objects, because removing items
            // shifts the grid's row handles. The selection is cleared before the list changes.
            int[] rows = gdvList.GetSelectedRows();

            List<DavkaDefiniceItem> selection = new List<DavkaDefiniceItem>();
            foreach (int index in rows)
            {
                selection.Add((DavkaDefiniceItem)gdvList.GetRow(index));
            }

            gdvList.ClearSelection();
            foreach (DavkaDefiniceItem item in selection)
            {
                DataSource.Remove(item);
            }

            gdvList.RefreshData();
            RefreshButtons();

            ThrowDataChangeEvent();
        }

        /// <summary>
        /// Add passes the dialog's result to RowAdd with open false. Open seeds a dialog with the
        /// first selected row and that row's Poradi, then passes the result with open true. The
        /// dialog is dropped after either path.
        /// </summary>
        private void Bar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item == bbiAdd)
            {
                if (DialogEdit.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RowAdd(DialogEdit.DavkaDefinice, false);
                }
                
                dialogEdit = null;
            }
            if (e.Item == bbiOpen)
            {
                DavkaDefiniceItem item = (DavkaDefiniceItem)gdvList.GetRow(gdvList.GetSelectedRows()[0]);
                dialogEdit = new frmDialogDavkaDefinice(item.Poradi);
                dialogEdit.DavkaDefinice = item;

                if (dialogEdit.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    RowAdd(DialogEdit.DavkaDefinice, true);
                }

                dialogEdit = null;
            }
            else if (e.Item == bbiRemove)
            {
                RowsRemove();
            }
        }

        private void gdvList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// With open true, the first selected row is replaced by a new item built from the dialog's
        /// values. With open false, the item is merged into an existing row or appended.
        /// </summary>
        private void RowAdd(DavkaDefiniceItem item, bool open)
        {
            if (open)
            {
                DavkaDefiniceItem selectedItem = (DavkaDefiniceItem)gdvList.GetRow(gdvList.GetSelectedRows()[0]);
                
                // If the order number changed, the first other row that holds the new number takes
                // the edited row's old number, so the two rows swap. Editing the order-2 row to 5
                // gives the former order-5 row order 2.
                if (item.Poradi != selectedItem.Poradi)
                {
                    foreach (DavkaDefiniceItem currentItem in DataSource)
                    {
                        if (currentItem.Poradi == item.Poradi && currentItem != item)
                        {
                            currentItem.Poradi = selectedItem.Poradi;
                            break;
                        }
                    }
                }

                // The edited row is replaced by the dialog's values, whether or not the order changed.
                DavkaDefiniceItem lastItem = null;
                for (int index = 0; index < gdvList.RowCount; index++)
                {
                    lastItem = (DavkaDefiniceItem)gdvList.GetRow(index);
                    if (lastItem == selectedItem)
                    {
                        // The list slot is found with IndexOf on the grid's row object, so the
                        // list and the grid must hold the same instances.
                        DataSource[DataSource.IndexOf(lastItem)] = new DavkaDefiniceItem(item.Definice, item.Smer, item.JeMaster, item.Poradi);
                        break;
                    }
                }
            }
            else
            {
                // A row matches when it has the same Definice.IdRecord and Smer. Exactly one match
                // is updated in place; any other count appends the item.
                List<DavkaDefiniceItem> listItem = DataSource.Where(currentItem => currentItem.Definice.IdRecord == item.Definice.IdRecord && currentItem.Smer == item.Smer)
                    .Select(currentItem => currentItem).ToList();
                if (listItem.Count == 1) ///změna definice už v seznamu je
                {
                    listItem[0].Definice = item.Definice;
                    listItem[0].JeMaster = item.JeMaster;
                    listItem[0].Smer = item.Smer;
                }
                else ///nová definice
                {
                    DataSource.Add(item);
                }
            }

            gdvList.RefreshData();
            RefreshButtons();

            ThrowDataChangeEvent();
        }

        protected override string GetPrvekAlias()
        {
            return "DpImpExpDefinice";
        }
        protected override void OnDataChange()
        {
            // Goes through the DataSource setter, so the grid rebinds and the buttons refresh.
            DataSource = (List<DavkaDefiniceItem>)Data;
        }
        protected override string GetCaption()
        {
            return ObjectRM.GetString("AgendaItemPrvek_ImpExpDavka_DpImpExpDefinice");
        }

        public override FormLayoutDefinition GetLayout()
        {
            // This control saves no layout, and SetLayout below ignores any layout given to it.
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            set
            {
                // Only stores the flag. No other member of this class reads it.
                if (value == editable) return;
                editable = value;
            }
            get
            {
                return editable;
            }
        }
    }
}
